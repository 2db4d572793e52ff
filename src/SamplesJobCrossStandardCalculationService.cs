/*
 * Maps SamplesJobCrossStandardCalculation records between the service object (SO) used by callers
 * and the business entity used by the data layer, and exposes get, insert, update, delete and
 * search calls over them. Each public method builds a new
 * SamplesJobCrossStandardCalculationDataController for that call, converts its input with one of
 * the two private translators, calls the controller and converts any result back. The class keeps
 * no fields, so calls share no state and need no particular order. Every public method wraps its
 * work in a try block that logs any exception through BVLogger and then rethrows it unchanged.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Has no fields, so an instance carries nothing between calls; each method gets a fresh data
    /// controller instead of reusing one.
    /// </summary>
    public class SamplesJobCrossStandardCalculationService
    {
       /// <summary>
       ///  GetSamplesJobCrossStandardCalculationBySamplesJobCrossStandardCalculationID
       /// </summary>
        public SamplesJobCrossStandardCalculationSO GetSamplesJobCrossStandardCalculationBySamplesJobCrossStandardCalculationID(long id)
        {
            // Created before the try so it exists even if GetOne returns null; in that case the
            // translator skips copying and the caller gets an SO with default values rather than
            // null.
            var _objSO = new SamplesJobCrossStandardCalculationSO();
            try
            {
                var _objBE = new SamplesJobCrossStandardCalculationDataController().GetOne(id);
                TranslateSamplesJobCrossStandardCalculationBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SamplesJobCrossStandardCalculationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the original exception with its stack trace, so logging
                // here does not hide the failure from the caller.
                throw;
            }
            return _objSO;
        }
        
        /// <summary>
        /// The id list goes straight to GetMany; the result's size and order follow whatever
        /// GetMany returns, and an empty result gives an empty list.
        /// </summary>
        public List<SamplesJobCrossStandardCalculationSO> GetManySamplesJobCrossStandardCalculation(List<long> id)
        {
            var _lstSO = new List<SamplesJobCrossStandardCalculationSO>();
            try
            {
                var _lstBE = new SamplesJobCrossStandardCalculationDataController().GetMany(id);
                // A null entry in the returned list still adds an SO with default values, because
                // the translator skips a null entity but the new SO is added anyway.
                foreach (var _objBE in _lstBE)
                {
                    var _objSO = new SamplesJobCrossStandardCalculationSO();
                    TranslateSamplesJobCrossStandardCalculationBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _lstSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SamplesJobCrossStandardCalculationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _lstSO;
        }

        /// <summary>
        /// Same conversion loop as GetManySamplesJobCrossStandardCalculation, but with no filter;
        /// everything GetAll returns is converted.
        /// </summary>
        public List<SamplesJobCrossStandardCalculationSO> GetAllSamplesJobCrossStandardCalculation()
        {
            var _lstSO = new List<SamplesJobCrossStandardCalculationSO>();
            try
            {
                var _lstBE = new SamplesJobCrossStandardCalculationDataController().GetAll();
                foreach (var _objBE in _lstBE)
                {
                    var _objSO = new SamplesJobCrossStandardCalculationSO();
                    TranslateSamplesJobCrossStandardCalculationBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _lstSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SamplesJobCrossStandardCalculationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _lstSO;
        }

        /// <summary>
        ///  InsertSamplesJobCrossStandardCalculation
        /// </summary>
        public SamplesJobCrossStandardCalculationSO InsertSamplesJobCrossStandardCalculation(SamplesJobCrossStandardCalculationSO SamplesJobCrossStandardCalculation)
        {
            try
            {
                var _objBE = new DAL.BusinessEntities.SamplesJobCrossStandardCalculation();
                // The translator also copies the ID and audit fields from the caller's object, so
                // whatever values they hold reach InsertOne.
                TranslateSamplesJobCrossStandardCalculationServiceObjectToBusinessEntity(SamplesJobCrossStandardCalculation, ref _objBE);
                // The local is replaced by the entity InsertOne returns; if that is null, the next
                // line throws a NullReferenceException, which is logged and rethrown.
                _objBE = new SamplesJobCrossStandardCalculationDataController().InsertOne(_objBE);
                // Only CreatedBy, CreatedOn and the ID are copied back onto the caller's object;
                // its other fields, including LastUpdatedBy and LastUpdatedOn, keep the values the
                // caller sent.
                SamplesJobCrossStandardCalculation.CreatedBy = _objBE.CreatedBy;
                SamplesJobCrossStandardCalculation.CreatedOn = _objBE.CreatedOn;
                SamplesJobCrossStandardCalculation.SamplesJobCrossStandardCalculationID = _objBE.SamplesJobCrossStandardCalculationID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SamplesJobCrossStandardCalculationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // Returns the same object that was passed in, now changed in place, not a new SO.
            return SamplesJobCrossStandardCalculation;
        }

        /// <summary>
        ///  InsertManySamplesJobCrossStandardCalculation
        /// </summary>
        public List<SamplesJobCrossStandardCalculationSO> InsertManySamplesJobCrossStandardCalculation(List<SamplesJobCrossStandardCalculationSO> SamplesJobCrossStandardCalculation)
        {
            // Unlike the single insert, this builds new SO objects from the entities InsertManyXML
            // returns, so the caller's input objects are not changed.
            var _lstSO = new List<SamplesJobCrossStandardCalculationSO>();
            try
            {
                var _lstBE = new List<DAL.BusinessEntities.SamplesJobCrossStandardCalculation>();
                // A null input list makes foreach throw a NullReferenceException, which the catch
                // logs and rethrows; an empty list still reaches InsertManyXML.
                foreach(var _objSO in SamplesJobCrossStandardCalculation)
                {
                    var _objBE = new DAL.BusinessEntities.SamplesJobCrossStandardCalculation();
                    TranslateSamplesJobCrossStandardCalculationServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _lstBE.Add(_objBE);
                }
                // The output is built from this returned list, so its count and order follow
                // InsertManyXML rather than the input; for example, three inputs give three
                // outputs only if three entities come back.
                _lstBE = new SamplesJobCrossStandardCalculationDataController().InsertManyXML(_lstBE);

                foreach (var _objBE in _lstBE)
                {
                    var _objSO = new SamplesJobCrossStandardCalculationSO();
                    TranslateSamplesJobCrossStandardCalculationBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _lstSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SamplesJobCrossStandardCalculationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _lstSO;
        }

        /// <summary>
        ///  UpdateSamplesJobCrossStandardCalculation
        /// </summary>
        public void UpdateSamplesJobCrossStandardCalculation(SamplesJobCrossStandardCalculationSO SamplesJobCrossStandardCalculation)
        {
            try
            {
                var _objBE = new DAL.BusinessEntities.SamplesJobCrossStandardCalculation();
                // All eleven fields, including CreatedBy and CreatedOn, are taken from the
                // caller's object, so UpdateOne receives whatever the caller holds for them.
                TranslateSamplesJobCrossStandardCalculationServiceObjectToBusinessEntity(SamplesJobCrossStandardCalculation, ref _objBE);
                new SamplesJobCrossStandardCalculationDataController().UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SamplesJobCrossStandardCalculationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return;
        }

        /// <summary>
        ///  UpdateManySamplesJobCrossStandardCalculation
        /// </summary>
        public void UpdateManySamplesJobCrossStandardCalculation(List<SamplesJobCrossStandardCalculationSO> SamplesJobCrossStandardCalculation)
        {
            try
            {
                var _lstBE = new List<DAL.BusinessEntities.SamplesJobCrossStandardCalculation>();
                // Each SO becomes a new entity in the same order; a null SO yields an entity left
                // at default values because the translator skips it.
                foreach (var _objSO in SamplesJobCrossStandardCalculation)
                {
                    var _objBE = new DAL.BusinessEntities.SamplesJobCrossStandardCalculation();
                    TranslateSamplesJobCrossStandardCalculationServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _lstBE.Add(_objBE);
                }
                // Any value UpdateManyXML returns is not used, and nothing is copied back to the
                // caller's objects.
                new SamplesJobCrossStandardCalculationDataController().UpdateManyXML(_lstBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SamplesJobCrossStandardCalculationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return;
        }

        /// <summary>
        ///  DeleteSamplesJobCrossStandardCalculation
        /// </summary>
        public void DeleteSamplesJobCrossStandardCalculation(SamplesJobCrossStandardCalculationSO SamplesJobCrossStandardCalculation)
        {
            try
            {
                var _objBE = new DAL.BusinessEntities.SamplesJobCrossStandardCalculation();
                // The whole object is translated, not just its ID, so DeleteOne receives every
                // field the caller set.
                TranslateSamplesJobCrossStandardCalculationServiceObjectToBusinessEntity(SamplesJobCrossStandardCalculation, ref _objBE);
                new SamplesJobCrossStandardCalculationDataController().DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SamplesJobCrossStandardCalculationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return;
        }

        /// <summary>
        ///  DeleteManySamplesJobCrossStandardCalculation
        /// </summary>
        public void DeleteManySamplesJobCrossStandardCalculation(List<SamplesJobCrossStandardCalculationSO> SamplesJobCrossStandardCalculation)
        {
            try
            {
                var _lstBE = new List<DAL.BusinessEntities.SamplesJobCrossStandardCalculation>();
                foreach (var _objSO in SamplesJobCrossStandardCalculation)
                {
                    var _objBE = new DAL.BusinessEntities.SamplesJobCrossStandardCalculation();
                    TranslateSamplesJobCrossStandardCalculationServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _lstBE.Add(_objBE);
                }
                // The list is passed as built, in input order; an empty input list still reaches
                // DeleteMany.
                new SamplesJobCrossStandardCalculationDataController().DeleteMany(_lstBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SamplesJobCrossStandardCalculationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The search parameter is passed through unchanged; the return sits inside the try, so a
        /// failure while converting the results is logged like a failure in Search itself.
        /// </summary>
        public List<SamplesJobCrossStandardCalculationSO> SamplesJobCrossStandardCalculationSearch(WCFSearchParameter parameter)
        {
            try
            {
                var _lstSO = new List<SamplesJobCrossStandardCalculationSO>();
                var _lstBE = new SamplesJobCrossStandardCalculationDataController().Search(parameter);
                foreach (var _objBE in _lstBE)
                {
                    var _objSO = new SamplesJobCrossStandardCalculationSO();
                    TranslateSamplesJobCrossStandardCalculationBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _lstSO.Add(_objSO);
                }
                return _lstSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SamplesJobCrossStandardCalculationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// TranslateSamplesJobCrossStandardCalculationBusinessEntityToServiceObject
        /// </summary>
        private void TranslateSamplesJobCrossStandardCalculationBusinessEntityToServiceObject(DAL.BusinessEntities.SamplesJobCrossStandardCalculation _objBE, ref SamplesJobCrossStandardCalculationSO _objSO)
        {
            // If either side is null, nothing is copied and no error is raised; the callers above
            // depend on this when a lookup returns null.
            if ((_objBE != null) && (_objSO != null))
            {
                // RCount is copied along with the stored columns.
                _objSO.RCount = _objBE.RCount;
                _objSO.SamplesJobCrossStandardCalculationID = _objBE.SamplesJobCrossStandardCalculationID;
                _objSO.CrossStandardCalculationTemplateID = _objBE.CrossStandardCalculationTemplateID;
                _objSO.JobID = _objBE.JobID;
                _objSO.SampleID = _objBE.SampleID;
                _objSO.Flags = _objBE.Flags;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            }
        }

        /// <summary>
        /// TranslateSamplesJobCrossStandardCalculationServiceObjectToBusinessEntity
        /// </summary>
        private void TranslateSamplesJobCrossStandardCalculationServiceObjectToBusinessEntity(SamplesJobCrossStandardCalculationSO _objSO, ref DAL.BusinessEntities.SamplesJobCrossStandardCalculation _objBE)
        {
            // Although passed by ref, the entity is never reassigned here; its fields are set in
            // place, and a null SO leaves it at default values.
            if ((_objBE != null) && (_objSO != null))
            {
                // Copies the same eleven fields as the reverse translator, so a round trip keeps
                // each field that both types share.
                _objBE.RCount = _objSO.RCount;
                _objBE.SamplesJobCrossStandardCalculationID = _objSO.SamplesJobCrossStandardCalculationID;
                _objBE.CrossStandardCalculationTemplateID = _objSO.CrossStandardCalculationTemplateID;
                _objBE.JobID = _objSO.JobID;
                _objBE.SampleID = _objSO.SampleID;
                _objBE.Flags = _objSO.Flags;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            }
        }

    }
}
