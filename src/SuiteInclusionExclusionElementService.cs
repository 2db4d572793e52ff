/*
 * Moves suite inclusion/exclusion element records between the service-object shape that callers
 * use and the business-entity shape that the data controller uses. Each public method builds a
 * fresh data controller and converts any inputs with the service-object-to-entity translator. It
 * then makes one controller call and converts any returned entities back with the
 * entity-to-service-object translator. The class holds no fields, so calls share no state and need
 * no particular order. Every method logs a caught exception with the same message and rethrows it,
 * so callers still receive the original failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Stateless wrapper: no constructor or fields, and every method creates its own controller, so
    /// one instance can serve any number of calls.
    /// </summary>
    public class SuiteInclusionExclusionElementService
    {
        /// <summary>
        /// Never returns null. If GetOne yields null, the translator's null check skips all
        /// copying, and the caller gets a default-valued service object that cannot be told apart
        /// from an empty record.
        /// </summary>
        public SuiteInclusionExclusionElementSO GetSuiteInclusionExclusionElementBySuiteInclusionExclusionElementID(int id)
        {
            // Created before the try so the return statement can reach it; it is filled only if
            // the lookup and translation both succeed.
            SuiteInclusionExclusionElementSO objSO = new SuiteInclusionExclusionElementSO();
            try
            {
                SuiteInclusionExclusionElement objBE = new SuiteInclusionExclusionElementDataController().GetOne(id);
                TranslateSuiteInclusionExclusionElementBusinessEntityToServiceObject(objBE, ref objSO);
            }
            catch (Exception ex)
            {
                // Message text is identical in every method of the class, so the logged
                // exception's stack trace is the only way to tell which operation failed.
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SuiteInclusionExclusionElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the same exception object with its original stack trace,
                // so logging here does not hide where the failure started.
                throw;
            }
            return objSO;
        }

        /// <summary>
        /// Output order and length follow whatever list GetMany returns; nothing here matches
        /// results back to the requested ids or reports ids that found no record.
        /// </summary>
        public List<SuiteInclusionExclusionElementSO> GetManySuiteInclusionExclusionElement(List<int> id)
        {
            List<SuiteInclusionExclusionElementSO> listSO = new List<SuiteInclusionExclusionElementSO>();
            try
            {
                List<SuiteInclusionExclusionElement> listBE = new SuiteInclusionExclusionElementDataController().GetMany(id);
                foreach (SuiteInclusionExclusionElement objBE in listBE)
                {
                    // A new service object per entity is required because the translator writes
                    // into the instance it is given; reusing one object would make every list
                    // entry the same reference holding the last record's values.
                    SuiteInclusionExclusionElementSO objSO = new SuiteInclusionExclusionElementSO();
                    TranslateSuiteInclusionExclusionElementBusinessEntityToServiceObject(objBE, ref objSO);
                    listSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SuiteInclusionExclusionElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listSO;
        }

        /// <summary>
        /// Loads and translates every stored record in one pass with no paging, so the cost grows
        /// with the whole table.
        /// </summary>
        public List<SuiteInclusionExclusionElementSO> GetAllSuiteInclusionExclusionElement()
        {
            List<SuiteInclusionExclusionElementSO> listSO = new List<SuiteInclusionExclusionElementSO>();
            try
            {
                List<SuiteInclusionExclusionElement> listBE = new SuiteInclusionExclusionElementDataController().GetAll();
                foreach (SuiteInclusionExclusionElement objBE in listBE)
                {
                    SuiteInclusionExclusionElementSO objSO = new SuiteInclusionExclusionElementSO();
                    TranslateSuiteInclusionExclusionElementBusinessEntityToServiceObject(objBE, ref objSO);
                    listSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SuiteInclusionExclusionElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listSO;
        }

        /// <summary>
        /// Duplicate job IDs are removed before the query, so {5, 5, 7} reaches the controller as
        /// {5, 7}. A null ids argument makes Distinct throw ArgumentNullException, which is logged
        /// and rethrown like any other failure.
        /// </summary>
        public List<SuiteInclusionExclusionElementSO> GetSuiteInclusionExclusionElementByJobIDs(IEnumerable<long> ids)
        {
            List<SuiteInclusionExclusionElementSO> listSO = new List<SuiteInclusionExclusionElementSO>();
            try
            {
                // Distinct is lazy, so the sequence is enumerated inside the controller call; the
                // null second argument is passed exactly as written.
                List<SuiteInclusionExclusionElement> listBE = new SuiteInclusionExclusionElementDataController().GetSuiteInclusionExclusionElementByJobIDs(ids.Distinct(), null);
                foreach (SuiteInclusionExclusionElement objBE in listBE)
                {
                    SuiteInclusionExclusionElementSO objSO = new SuiteInclusionExclusionElementSO();
                    TranslateSuiteInclusionExclusionElementBusinessEntityToServiceObject(objBE, ref objSO);
                    listSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SuiteInclusionExclusionElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listSO;
        }

        /// <summary>
        /// Mutates and returns the caller's own service object instead of building a new one. Only
        /// the creator, creation time and ID are refreshed from the inserted entity; every other
        /// field keeps the value the caller supplied.
        /// </summary>
        public SuiteInclusionExclusionElementSO InsertSuiteInclusionExclusionElement(SuiteInclusionExclusionElementSO SuiteInclusionExclusionElement)
        {
            try
            {
                SuiteInclusionExclusionElement objBE = new SuiteInclusionExclusionElement();
                TranslateSuiteInclusionExclusionElementServiceObjectToBusinessEntity(SuiteInclusionExclusionElement, ref objBE);
                // The entity that InsertOne returns, not objBE, is the source of the generated
                // values copied below.
                SuiteInclusionExclusionElement newObjBE = new SuiteInclusionExclusionElementDataController().InsertOne(objBE);

                // Copying these three values back lets the caller use the new key and creation
                // stamp without reloading the record.
                SuiteInclusionExclusionElement.CreatedBy = newObjBE.CreatedBy;
                SuiteInclusionExclusionElement.CreatedOn = newObjBE.CreatedOn;
                SuiteInclusionExclusionElement.SuiteInclusionExclusionElementID = newObjBE.SuiteInclusionExclusionElementID;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SuiteInclusionExclusionElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return SuiteInclusionExclusionElement;
        }

        /// <summary>
        /// Unlike the single insert, returns newly built service objects translated in full from
        /// what InsertMany returns; the input objects are left unchanged, and the result order
        /// follows the controller's list.
        /// </summary>
        public List<SuiteInclusionExclusionElementSO> InsertManySuiteInclusionExclusionElement(List<SuiteInclusionExclusionElementSO> SuiteInclusionExclusionElement)
        {
            List<SuiteInclusionExclusionElementSO> listSO = new List<SuiteInclusionExclusionElementSO>();
            try
            {
                // Every entity is translated before the single InsertMany call, so the controller
                // receives the whole batch at once.
                List<SuiteInclusionExclusionElement> listBE = new List<SuiteInclusionExclusionElement>();
                foreach (SuiteInclusionExclusionElementSO objSO in SuiteInclusionExclusionElement)
                {
                    SuiteInclusionExclusionElement objBE = new SuiteInclusionExclusionElement();
                    TranslateSuiteInclusionExclusionElementServiceObjectToBusinessEntity(objSO, ref objBE);
                    listBE.Add(objBE);
                }

                foreach (SuiteInclusionExclusionElement newObjBE in new SuiteInclusionExclusionElementDataController().InsertMany(listBE))
                {
                    SuiteInclusionExclusionElementSO newObjSO = new SuiteInclusionExclusionElementSO();
                    TranslateSuiteInclusionExclusionElementBusinessEntityToServiceObject(newObjBE, ref newObjSO);
                    listSO.Add(newObjSO);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SuiteInclusionExclusionElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listSO;
        }

        /// <summary>
        /// The whole service object is copied, including its creation and modification fields as
        /// the caller set them. Nothing comes back, so the caller's object is not refreshed with
        /// any values the store may assign.
        /// </summary>
        public void UpdateSuiteInclusionExclusionElement(SuiteInclusionExclusionElementSO SuiteInclusionExclusionElement)
        {
            try
            {
                SuiteInclusionExclusionElement objBE = new SuiteInclusionExclusionElement();
                TranslateSuiteInclusionExclusionElementServiceObjectToBusinessEntity(SuiteInclusionExclusionElement, ref objBE);
                // Receives a freshly built entity rather than a loaded one, so its contents are
                // exactly what the translator copied from the service object.
                new SuiteInclusionExclusionElementDataController().UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SuiteInclusionExclusionElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Same conversion as the single update, applied to every item, followed by one UpdateMany
        /// call for the whole list.
        /// </summary>
        public void UpdateManySuiteInclusionExclusionElement(List<SuiteInclusionExclusionElementSO> SuiteInclusionExclusionElement)
        {
            try
            {
                List<SuiteInclusionExclusionElement> listBE = new List<SuiteInclusionExclusionElement>();
                foreach (SuiteInclusionExclusionElementSO objSO in SuiteInclusionExclusionElement)
                {
                    SuiteInclusionExclusionElement objBE = new SuiteInclusionExclusionElement();
                    TranslateSuiteInclusionExclusionElementServiceObjectToBusinessEntity(objSO, ref objBE);
                    listBE.Add(objBE);
                }
                new SuiteInclusionExclusionElementDataController().UpdateMany(listBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SuiteInclusionExclusionElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Builds a complete entity from every field of the service object rather than passing only
        /// the ID; the controller decides which of these fields identify the row.
        /// </summary>
        public void DeleteSuiteInclusionExclusionElement(SuiteInclusionExclusionElementSO SuiteInclusionExclusionElement)
        {
            try
            {
                SuiteInclusionExclusionElement objBE = new SuiteInclusionExclusionElement();
                TranslateSuiteInclusionExclusionElementServiceObjectToBusinessEntity(SuiteInclusionExclusionElement, ref objBE);
                new SuiteInclusionExclusionElementDataController().DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SuiteInclusionExclusionElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates each item in input order and hands the controller a single list, so the batch
        /// reaches the data layer in one call.
        /// </summary>
        public void DeleteManySuiteInclusionExclusionElement(List<SuiteInclusionExclusionElementSO> SuiteInclusionExclusionElement)
        {
            try
            {
                List<SuiteInclusionExclusionElement> listBE = new List<SuiteInclusionExclusionElement>();
                foreach (SuiteInclusionExclusionElementSO objSO in SuiteInclusionExclusionElement)
                {
                    SuiteInclusionExclusionElement objBE = new SuiteInclusionExclusionElement();
                    TranslateSuiteInclusionExclusionElementServiceObjectToBusinessEntity(objSO, ref objBE);
                    listBE.Add(objBE);
                }
                new SuiteInclusionExclusionElementDataController().DeleteMany(listBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SuiteInclusionExclusionElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The search parameter is passed through untouched; any filtering, sorting or paging it
        /// describes is applied by the controller, and this method only translates the resulting
        /// rows.
        /// </summary>
        public List<SuiteInclusionExclusionElementSO> SuiteInclusionExclusionElementSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<SuiteInclusionExclusionElementSO> listSO = new List<SuiteInclusionExclusionElementSO>();
                List<SuiteInclusionExclusionElement> listBE = new SuiteInclusionExclusionElementDataController().Search(parameter);
                foreach (SuiteInclusionExclusionElement objBE in listBE)
                {
                    SuiteInclusionExclusionElementSO objSO = new SuiteInclusionExclusionElementSO();
                    TranslateSuiteInclusionExclusionElementBusinessEntityToServiceObject(objBE, ref objSO);
                    listSO.Add(objSO);
                }
                // Returns from inside the try because listSO is declared there; a failure exits
                // through the catch and rethrow instead.
                return listSO;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SuiteInclusionExclusionElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The ids string goes to the controller unchanged: unlike the job-ID overload, nothing
        /// here splits it or removes duplicates, so its format must be whatever
        /// GetSuiteInclusionExclusionElementFromManyJobID expects.
        /// </summary>
        public List<SuiteInclusionExclusionElementSO> GetSuiteInclusionExclusionElementByManyJobIDs(string ids)
        {
            List<SuiteInclusionExclusionElementSO> listSO = new List<SuiteInclusionExclusionElementSO>();
            try
            {
                List<SuiteInclusionExclusionElement> listBE = new SuiteInclusionExclusionElementDataController().GetSuiteInclusionExclusionElementFromManyJobID(ids);
                foreach (SuiteInclusionExclusionElement objBE in listBE)
                {
                    SuiteInclusionExclusionElementSO objSO = new SuiteInclusionExclusionElementSO();
                    TranslateSuiteInclusionExclusionElementBusinessEntityToServiceObject(objBE, ref objSO);
                    listSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SuiteInclusionExclusionElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listSO;
        }

        #region * Private Functions

        /// <summary>
        /// Copies 26 properties one by one, including RCount and the audit fields. If either
        /// argument is null, the target is left untouched. The ref parameter is never reassigned,
        /// so the caller's instance is filled in place. A property added to both types must be
        /// added here and in the reverse translator, or its value is silently dropped.
        /// </summary>
        private void TranslateSuiteInclusionExclusionElementBusinessEntityToServiceObject(SuiteInclusionExclusionElement _objBE, ref SuiteInclusionExclusionElementSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.SuiteInclusionExclusionElementID = _objBE.SuiteInclusionExclusionElementID;
                _objSO.SchemeID = _objBE.SchemeID;
                _objSO.JobID = _objBE.JobID;
                _objSO.SpecType = _objBE.SpecType;
                _objSO.ElementSymbol = _objBE.ElementSymbol;
                _objSO.DetectionLimit = _objBE.DetectionLimit;
                _objSO.ResultIncrement = _objBE.ResultIncrement;
                _objSO.SignificantFigure = _objBE.SignificantFigure;
                _objSO.UnitID = _objBE.UnitID;
                _objSO.ReportedName = _objBE.ReportedName;
                _objSO.Reported = _objBE.Reported;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.ModifiedOn = _objBE.ModifiedOn;
                _objSO.ModifiedBy = _objBE.ModifiedBy;
                _objSO.DisplayFormat = _objBE.DisplayFormat;
                _objSO.ReportedDisplayFormat = _objBE.ReportedDisplayFormat;
                _objSO.MinDLDisplay = _objBE.MinDLDisplay;
                _objSO.MaxDLDisplay = _objBE.MaxDLDisplay;
                _objSO.ReportedUnitID = _objBE.ReportedUnitID;
                _objSO.MinDL = _objBE.MinDL;
                _objSO.MaxDL = _objBE.MaxDL;
                _objSO.PrintWorkSheet = _objBE.PrintWorkSheet;
                _objSO.ReportOrder = _objBE.ReportOrder;
            }
        }

        /// <summary>
        /// Mirror of the entity-to-service-object translator, copying the same 26 properties in
        /// reverse, so a round trip through both keeps every mapped field. A null source leaves the
        /// freshly constructed entity at its defaults, and that entity still reaches the
        /// controller.
        /// </summary>
        private void TranslateSuiteInclusionExclusionElementServiceObjectToBusinessEntity(SuiteInclusionExclusionElementSO _objSO, ref SuiteInclusionExclusionElement _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.SuiteInclusionExclusionElementID = _objSO.SuiteInclusionExclusionElementID;
                _objBE.SchemeID = _objSO.SchemeID;
                _objBE.JobID = _objSO.JobID;
                _objBE.SpecType = _objSO.SpecType;
                _objBE.ElementSymbol = _objSO.ElementSymbol;
                _objBE.DetectionLimit = _objSO.DetectionLimit;
                _objBE.ResultIncrement = _objSO.ResultIncrement;
                _objBE.SignificantFigure = _objSO.SignificantFigure;
                _objBE.UnitID = _objSO.UnitID;
                _objBE.ReportedName = _objSO.ReportedName;
                _objBE.Reported = _objSO.Reported;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.ModifiedOn = _objSO.ModifiedOn;
                _objBE.ModifiedBy = _objSO.ModifiedBy;
                _objBE.DisplayFormat = _objSO.DisplayFormat;
                _objBE.ReportedDisplayFormat = _objSO.ReportedDisplayFormat;
                _objBE.MinDLDisplay = _objSO.MinDLDisplay;
                _objBE.MaxDLDisplay = _objSO.MaxDLDisplay;
                _objBE.ReportedUnitID = _objSO.ReportedUnitID;
                _objBE.MinDL = _objSO.MinDL;
                _objBE.MaxDL = _objSO.MaxDL;
                _objBE.PrintWorkSheet = _objSO.PrintWorkSheet;
                _objBE.ReportOrder = _objSO.ReportOrder;
            }
        }
        #endregion
    }
}
