using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System.ServiceModel;
using System.Data.Common;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class SampleToSpecService
    {



        /// <summary>
        /// To retrive record by specified Id
        /// </summary>
        /// <param name="id">Unique Id of the record</param>
        /// <returns>SampleToSpec record in the form of SampleToSpec-SO</returns>
        public SampleToSpecSO GetSampleToSpecBySpecID(int id)
        {
            // Created before the lookup so that a missing record yields a blank object, not null.
            SampleToSpecSO _objSO = new SampleToSpecSO();
            try
            {
                SampleToSpecDataController obj = new SampleToSpecDataController();
                // The id is passed to GetOne as-is; whether it matches the spec id or the record
                // key is decided by the controller, not by the method name.
                SampleToSpec _objBE = obj.GetOne(id);
                TranslateSampleToSpecBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                // Every method logs with the same message and rethrows with throw; so the original
                // stack trace is kept for callers.
                BVLogger.LogException("Error in OblavanServiceLibrary SampleToSpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }


        /// <summary>
        /// To retrive many records
        /// </summary>
        /// <param name="id">List of unique Ids</param>
        /// <returns>List of SampleToSpec records in the form of SampleToSpec-SO list</returns>
        public List<SampleToSpecSO> GetManySampleToSpec(List<int> id)
        {
            List<SampleToSpecSO> _lstObjSO = new List<SampleToSpecSO>();
            try
            {
                SampleToSpecDataController obj = new SampleToSpecDataController();
                // Records come back in the order the controller gives, not necessarily the order
                // of the ids passed in; ids with no record are simply absent.
                List<SampleToSpec> _lstObjBE = obj.GetMany(id);

                foreach (SampleToSpec _objBE in _lstObjBE)
                {
                    SampleToSpecSO _objSO = new SampleToSpecSO();
                    TranslateSampleToSpecBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _lstObjSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleToSpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _lstObjSO;
        }


        /// <summary>
        /// To retrive all records
        /// </summary>
        /// <returns>List of SampleToSpec records in the form of SampleToSpec-SO list</returns>
        public List<SampleToSpecSO> GetAllSampleToSpec()
        {
            List<SampleToSpecSO> _lstObjSO = new List<SampleToSpecSO>();
            try
            {
                SampleToSpecDataController obj = new SampleToSpecDataController();
                List<SampleToSpec> _lstObjBE = obj.GetAll();

                foreach (SampleToSpec _objBE in _lstObjBE)
                {
                    SampleToSpecSO _objSO = new SampleToSpecSO();
                    TranslateSampleToSpecBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _lstObjSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleToSpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _lstObjSO;
        }


        /// <summary>
        /// To insert record
        /// </summary>
        /// <param name="SampleToSpec">SampleToSpec record in the form of SampleToSpec-SO that is to be inserted</param>
        /// <returns>SampleToSpec record in the form of SampleToSpec-SO after insertion</returns>
        public SampleToSpecSO InsertSampleToSpec(SampleToSpecSO SampleToSpec)
        {
            try
            {
                SampleToSpec _objBE = new SampleToSpec();
                TranslateSampleToSpecServiceObjectToBusinessEntity(SampleToSpec, ref _objBE);
                SampleToSpecDataController obj = new SampleToSpecDataController();

                SampleToSpec _objInsertedBE = obj.InsertOne(_objBE);
                // Only CreatedBy and CreatedOn are copied back from the stored record. Every other
                // field returned is the caller's own input, and the same instance passed in is
                // returned.
                SampleToSpec.CreatedBy = _objInsertedBE.CreatedBy;
                SampleToSpec.CreatedOn = _objInsertedBE.CreatedOn;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleToSpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return SampleToSpec;

        }


        /// <summary>
        /// To insert multiple records
        /// </summary>
        /// <param name="SampleToSpec">List of SampleToSpec records in the form of SampleToSpec-SO that is to be inserted</param>
        /// <returns>List of SampleToSpec records in the form of SampleToSpec-SO after insertion</returns>
        public List<SampleToSpecSO> InsertManySampleToSpec(List<SampleToSpecSO> SampleToSpec, DbTransaction dbTransaction = null)
        {
            List<SampleToSpecSO> _lstObjSO = new List<SampleToSpecSO>();
            try
            {
                List<SampleToSpec> _lstObjBE = new List<SampleToSpec>();
                foreach (SampleToSpecSO _objSO in SampleToSpec)
                {
                    SampleToSpec _objBE = new SampleToSpec();
                    TranslateSampleToSpecServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _lstObjBE.Add(_objBE);
                }
                SampleToSpecDataController obj = new SampleToSpecDataController();
                // The returned list is rebuilt from the controller's result, so values filled in
                // on storage are reflected here, unlike the single insert.
                List<SampleToSpec> _lstObjInsertedBE = obj.InsertMany(_lstObjBE, dbTransaction);

                foreach (SampleToSpec _objInsertedBE in _lstObjInsertedBE)
                {
                    SampleToSpecSO _objSO = new SampleToSpecSO();
                    TranslateSampleToSpecBusinessEntityToServiceObject(_objInsertedBE, ref _objSO);
                    _lstObjSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleToSpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _lstObjSO;
        }

        /// <summary>
        /// To insert/update multiple records
        /// </summary>
        /// <param name="SampleToSpec">List of SampleToSpec records in the form of SampleToSpec-SO that is to be inserted</param>
        /// <param name="sampleIds">Ids of the samples whose existing records are replaced</param>
        /// <returns>List of SampleToSpec records in the form of SampleToSpec-SO after insertion</returns>
		public List<SampleToSpecSO> InsertOrUpdateManySampleToSpec(List<SampleToSpecSO> SampleToSpec, List<long> sampleIds)
        {
            // Returns only what InsertMany hands back; a failure anywhere is logged and rethrown,
            // so callers never get a partial list.
            List<SampleToSpecSO> _lstObjSO = new List<SampleToSpecSO>();
            try
            {
                List<SampleToSpec> _lstObjBE = new List<SampleToSpec>();
                foreach (SampleToSpecSO _objSO in SampleToSpec)
                {
                    SampleToSpec _objBE = new SampleToSpec();
                    TranslateSampleToSpecServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _lstObjBE.Add(_objBE);
                }

                SampleToSpecDataController obj = new SampleToSpecDataController();

                // sampleIds are joined into one comma-separated string, so a list of 101 and 102
                // becomes "101,102"; an empty list gives an empty string, and what the controller
                // matches for it is decided there, not here.
                List<SampleToSpec> lstExistingSamples = obj.GetSampleToSpecsBySampleIDs(string.Join(",", sampleIds), null);
                // Existing links are removed before the new ones are inserted, so every link for
                // these samples is replaced, not merged. The delete and the insert share one
                // transaction, so if the insert fails the old links are kept.
                List<SampleToSpec> _lstObjInsertedBE = DatabaseTransactionDataController.Execute(null, (data, transaction) =>
                {
                    obj.DeleteMany(lstExistingSamples, transaction);

                    // Items in SampleToSpec are inserted whether or not their SampleID is in
                    // sampleIds, and links for a sample that is in sampleIds but has no item are
                    // removed and not put back.
                    return obj.InsertMany(_lstObjBE, transaction);
                });

                foreach (SampleToSpec _objInsertedBE in _lstObjInsertedBE)
                {
                    SampleToSpecSO _objSO = new SampleToSpecSO();
                    TranslateSampleToSpecBusinessEntityToServiceObject(_objInsertedBE, ref _objSO);
                    _lstObjSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleToSpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _lstObjSO;
        }

        /// <summary>
        /// To Update Record
        /// </summary>
        /// <param name="SampleToSpec">SampleToSpec record in the form of SampleToSpec-SO that is to be updated</param>
        public void UpdateSampleToSpec(SampleToSpecSO SampleToSpec)
        {
            try
            {
                SampleToSpec _objBE = new SampleToSpec();
                TranslateSampleToSpecServiceObjectToBusinessEntity(SampleToSpec, ref _objBE);
                SampleToSpecDataController obj = new SampleToSpecDataController();
                // The whole record is sent, including CreatedOn and CreatedBy, so callers should
                // pass back the values they read.
                obj.UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleToSpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// To Update Multiple Records
        /// </summary>
        /// <param name="SampleToSpec">List of SampleToSpec record in the form of SampleToSpec-SO that is to be updated</param>
        public void UpdateManySampleToSpec(List<SampleToSpecSO> SampleToSpec)
        {
            try
            {
                List<SampleToSpec> _lstObjBE = new List<SampleToSpec>();
                foreach (SampleToSpecSO obj in SampleToSpec)
                {
                    SampleToSpec _objBE = new SampleToSpec();
                    TranslateSampleToSpecServiceObjectToBusinessEntity(obj, ref _objBE);
                    _lstObjBE.Add(_objBE);
                }
                SampleToSpecDataController _objController = new SampleToSpecDataController();
                // All records go to the controller in one call; a null list throws in the loop
                // above before the controller is reached.
                _objController.UpdateMany(_lstObjBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleToSpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// TO delete Single SampleToSpec Record
        /// </summary>
        /// <param name="SampleToSpec">SampleToSpec record in the form of SampleToSpec-SO that is to be deleted</param>
        public void DeleteSampleToSpec(SampleToSpecSO SampleToSpec)
        {
            try
            {
                SampleToSpec _objBE = new SampleToSpec();
                TranslateSampleToSpecServiceObjectToBusinessEntity(SampleToSpec, ref _objBE);
                SampleToSpecDataController obj = new SampleToSpecDataController();
                // Only the mapped fields are sent; which of them identify the row is decided by
                // the controller.
                obj.DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleToSpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }


        /// <summary>
        /// TO delete Multiple SampleToSpec record
        /// </summary>
        /// <param name="SampleToSpec">List of SampleToSpec record in the form of SampleToSpec-SO that is to be deleted</param>
        public void DeleteManySampleToSpec(List<SampleToSpecSO> SampleToSpec)
        {
            try
            {
                List<SampleToSpec> _lstObjBE = new List<SampleToSpec>();
                foreach (SampleToSpecSO _objSO in SampleToSpec)
                {
                    SampleToSpec _objBE = new SampleToSpec();
                    TranslateSampleToSpecServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _lstObjBE.Add(_objBE);
                }
                SampleToSpecDataController _objController = new SampleToSpecDataController();
                _objController.DeleteMany(_lstObjBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleToSpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }



        /// <summary>
        /// Returns matches for the search parameter in the controller's order; an empty result
        /// gives an empty list, never null.
        /// </summary>
        public List<SampleToSpecSO> SampleToSpecSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<SampleToSpecSO> _lstObjSO = new List<SampleToSpecSO>();
                SampleToSpecDataController obj = new SampleToSpecDataController();
                // The parameter is passed through without any check here.
                List<SampleToSpec> _lstObjBE = obj.Search(parameter);

                foreach (SampleToSpec _objBE in _lstObjBE)
                {
                    SampleToSpecSO _objSO = new SampleToSpecSO();
                    TranslateSampleToSpecBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _lstObjSO.Add(_objSO);
                }
                return _lstObjSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleToSpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }




        /// <summary>
        /// To insert/update/delete multiple records through a xml string
        /// </summary>
        /// <param name="items">List of SampleToSpec records in the form of SampleToSpec-SO that is to be inserted</param>
        /// <param name="dbTransaction">Optional transaction to run in</param>
        /// <returns>List of SampleToSpec records in the form of SampleToSpec-SO after insertion</returns>
        public List<SampleToSpecSO> ProcessManySampleToSpecXML(List<SampleToSpecSO> items, DbTransaction dbTransaction = null)
        {
            List<SampleToSpecSO> _lstObjSO = new List<SampleToSpecSO>();
            try
            {
                List<SampleToSpec> _lstObjBE = new List<SampleToSpec>();
                foreach (SampleToSpecSO _objSO in items)
                {
                    SampleToSpec _objBE = new SampleToSpec();
                    TranslateSampleToSpecServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _lstObjBE.Add(_objBE);
                }
                SampleToSpecDataController obj = new SampleToSpecDataController();
                // The optional transaction is passed through unchanged, so when it is null the
                // controller decides how the batch is committed.
                List<SampleToSpec> _lstObjInsertedBE = obj.ProcessManySampleToSpecXML(_lstObjBE, dbTransaction);

                foreach (SampleToSpec _objInsertedBE in _lstObjInsertedBE)
                {
                    SampleToSpecSO _objSO = new SampleToSpecSO();
                    TranslateSampleToSpecBusinessEntityToServiceObject(_objInsertedBE, ref _objSO);
                    _lstObjSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleToSpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _lstObjSO;
        }


        /// <summary>
        /// Returns the links for the given samples with the full spec attached to each where it can
        /// be found.
        /// </summary>
        public List<SampleToSpecSO> GetSampleToSpecsBySampleIDs(List<long> sampleIDs)
        {
            try
            {
                List<SampleToSpecSO> retVal = new List<SampleToSpecSO>();
                SampleToSpecDataController s2sCtrlr = new SampleToSpecDataController();
                // Null is passed for the second argument here too, the same as in the replace
                // path, so both read links for samples the same way.
                var s2sEntities = s2sCtrlr.GetSampleToSpecsBySampleIDs(String.Join(",", sampleIDs), null);

                SpecDataController specController = new SpecDataController();
                // Spec details are loaded once for the distinct SpecIDs and keyed by SpecID, so a
                // spec shared by many links is read a single time. ToDictionary throws if the
                // controller returns two entities with the same SpecID.
                var specEntities = specController.GetMany(s2sEntities.Select(x => x.SpecID).Distinct().ToList()).ToDictionary(x => x.SpecID);
                SpecService specService = new SpecService();


                foreach (var entity in s2sEntities)
                {
                    SampleToSpecSO so = new SampleToSpecSO();
                    TranslateSampleToSpecBusinessEntityToServiceObject(entity, ref so);

                    BraveNor.LIMS.DAL.BusinessEntities.Spec specEntity;
                    // A link whose spec is not returned is still added to the result, with Spec
                    // left unset rather than raising an error.
                    if (specEntities.TryGetValue(so.SpecID, out specEntity))
                    {
                        SpecSO specso = new SpecSO();
                        specService.TranslateSpecBusinessEntityToServiceObject(specEntity, ref specso);
                        so.Spec = specso;
                    }

                    retVal.Add(so);
                }
                return retVal;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleToSpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }


        /// <summary>
        /// to translate from BE to SO
        /// </summary>
        /// <param name="_objBE">BE which is to be translated</param>
        /// <param name="_objSO">SO in which BE is to be translated</param>
        public void TranslateSampleToSpecBusinessEntityToServiceObject(SampleToSpec _objBE, ref SampleToSpecSO _objSO)
        {
            // If either side is null the call does nothing and no error is raised. A lookup that
            // finds no record therefore returns an empty service object rather than null.
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.SpecID = _objBE.SpecID;
                _objSO.SampleID = _objBE.SampleID;
                _objSO.JobID = _objBE.JobID;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.SpecName = _objBE.SpecName;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }
        /// <summary>
        /// to Tranlate from SO to BE
        /// </summary>
        /// <param name="_objSO">SO from which we are to translate</param>
        /// <param name="_objBE">BE in which we are to translate</param>
        void TranslateSampleToSpecServiceObjectToBusinessEntity(SampleToSpecSO _objSO, ref SampleToSpec _objBE)
        {
            // Same null rule as the mapping the other way; the two methods copy the same eleven
            // fields, so a field added to one must be added to the other or it will be lost on a
            // round trip.
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.SpecID = _objSO.SpecID;
                _objBE.SampleID = _objSO.SampleID;
                _objBE.JobID = _objSO.JobID;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.SpecName = _objSO.SpecName;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
    }
}
