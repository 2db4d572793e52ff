/*
 * Exposes JobToOven records at the service layer. Service objects are mapped to business entities,
 * handed to a new JobToOvenDataController, and whatever entities come back are mapped into fresh
 * service objects. Each public method that reaches the data layer creates its own controller, so
 * the class keeps no state between calls. Reads go through
 * TranslateJobToOvenBusinessEntityToServiceObject and writes through
 * TranslateJobToOvenServiceObjectToBusinessEntity; both copy the same twelve fields, so a field
 * added to one must be added to the other. Any exception is logged through BVLogger and then
 * rethrown unchanged to the caller.
 */
using System;
using System.Collections.Generic;
using BusinessEntity = BraveNor.LIMS.DAL.BusinessEntities;
using ServiceObject = BraveNor.LIMS.ServiceObjects;
using Utilities = BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    // Inside the namespace, so that it is found before the namespace BraveNor.LIMS.BusinessLogic.
    using BusinessLogic = BraveNor.LIMS.DAL.BusinessLogic;

    /// <summary>
    /// Holds no fields, so one instance can be used for any number of calls; each call builds its
    /// own controller and entities.
    /// </summary>
    public class JobToOvenService
    {
        /// <summary>
        /// GetJobToOvenByJobToOvenID
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ServiceObject.JobToOvenSO GetJobToOvenByJobToOvenID(int id)
        {
            // retval is created before the lookup. If GetOne gives null, the translator's null
            // check skips the copy, and the caller receives a new JobToOvenSO with default field
            // values instead of null or an exception.
            var retval = new ServiceObject.JobToOvenSO(); 
            
            try
            {

                var _objCtrl = new BusinessLogic.JobToOvenDataController();

                var _objBE = _objCtrl.GetOne(id);

                // The translator fills retval in place, copying all twelve fields from the entity.
                TranslateJobToOvenBusinessEntityToServiceObject(_objBE, ref retval);
   
                
            }

            catch (Exception ex)
            {
                // The error is logged and then rethrown with a bare throw, which keeps the
                // original stack trace. The return below is then never reached, so callers see the
                // failure rather than an empty object.
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobToOvenService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return retval;
        }

        /// <summary>
        /// GetManyJobToOven
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public List<ServiceObject.JobToOvenSO> GetManyJobToOven(List<int> id)
        {
            // The result mirrors GetMany's output one for one. Its length and order are set by
            // what the controller returns, not by the id list passed in.
            var retval = new List<ServiceObject.JobToOvenSO>();
            
            try
            {
                var _objCtrl = new BusinessLogic.JobToOvenDataController();

                var listBE = _objCtrl.GetMany(id);

                foreach (BusinessEntity.JobToOven be in listBE)
                {
                    // A fresh object per entity means no two list entries share a reference, so a
                    // caller may change one without affecting the others.
                    ServiceObject.JobToOvenSO so = new ServiceObject.JobToOvenSO();

                    TranslateJobToOvenBusinessEntityToServiceObject(be, ref so);
                    retval.Add(so);
                }
                
            }

            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobToOvenService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return retval;
        }






        #region Standard CRUD

        /// <summary>
        /// GetAll
        /// </summary>
        /// <returns></returns>
        public List<ServiceObject.JobToOvenSO> GetAllJobToOven()
        {
            // The same shape as GetManyJobToOven, without a filter. An empty table yields an empty
            // list, not null.
            var retval = new List<ServiceObject.JobToOvenSO>();

            try
            {
                var _objCtrl = new BusinessLogic.JobToOvenDataController();

                var listBE = _objCtrl.GetAll();

                foreach (BusinessEntity.JobToOven be in listBE)
                {
                    ServiceObject.JobToOvenSO so = new ServiceObject.JobToOvenSO();

                    TranslateJobToOvenBusinessEntityToServiceObject(be, ref so);
                    retval.Add(so);
                }

            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobToOvenService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return retval;
        }

        /// <summary>
        /// Insert
        /// </summary>
        /// <param name="JobToOven"></param>
        /// <returns></returns>
        public ServiceObject.JobToOvenSO InsertJobToOven(ServiceObject.JobToOvenSO JobToOven)
        {
            try
            {
                var _objCtrl = new BusinessLogic.JobToOvenDataController();
                // The entity starts blank and takes every field from the caller's object,
                // including whatever JobToOvenID it already carries.
                var _objBE = new BusinessEntity.JobToOven();
                //mapping
                TranslateJobToOvenServiceObjectToBusinessEntity(JobToOven, ref _objBE);
                // insert
                var insertedjobToOven = _objCtrl.InsertOne(_objBE);
                // Only JobToOvenID is copied back from the inserted entity; any other value the
                // data layer sets is not reflected. The caller's own object is modified and
                // returned, so the argument and the return value are the same instance.
                JobToOven.JobToOvenID = insertedjobToOven.JobToOvenID;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobToOvenService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return JobToOven; // to return the ID after insert
        }

        /// <summary>
        /// Insert Many
        /// </summary>
        /// <param name="JobToOven"></param>
        /// <returns></returns>
        public List<ServiceObject.JobToOvenSO> InsertManyJobToOven(List<ServiceObject.JobToOvenSO> JobToOven)
        {
            // Unlike the single insert, this builds a new list of fresh objects from InsertMany's
            // entities. The caller's items are left unchanged, and every field of the result comes
            // from what the data layer returned.
            var retval = new List<ServiceObject.JobToOvenSO>();

            try               
            {
                var _objCtrl = new BusinessLogic.JobToOvenDataController();

                // Entities are added in the same order as the input items; an empty input passes
                // an empty list to InsertMany.
                List<BusinessEntity.JobToOven> listBE = new List<BusinessEntity.JobToOven>();

                // mapping TO BE

                foreach (var item in JobToOven)
                {
                    BusinessEntity.JobToOven entity = new BusinessEntity.JobToOven();

                    //mapping
                    TranslateJobToOvenServiceObjectToBusinessEntity(item, ref entity);
                    listBE.Add(entity);
                }

                var insertedEntities = _objCtrl.InsertMany(listBE);

                foreach (BusinessEntity.JobToOven insertedItem in insertedEntities)
                {
                    ServiceObject.JobToOvenSO so = new ServiceObject.JobToOvenSO();

                    TranslateJobToOvenBusinessEntityToServiceObject(insertedItem, ref so);
                    retval.Add(so);
                }

            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobToOvenService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return retval;
        }

        /// <summary>
        /// Update
        /// </summary>
        /// <param name="JobToOven"></param>
        public void UpdateJobToOven(ServiceObject.JobToOvenSO JobToOven)
        {
            try
            {
                var _objCtrl = new BusinessLogic.JobToOvenDataController();

                // The entity is built wholly from the caller's object. Fields the caller left at
                // default values are passed on to UpdateOne as those defaults.
                var _objBE = new BusinessEntity.JobToOven();

                //mapping
                TranslateJobToOvenServiceObjectToBusinessEntity(JobToOven, ref _objBE);

                //update
                _objCtrl.UpdateOne(_objBE);

            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobToOvenService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Update Many
        /// </summary>
        /// <param name="JobToOven"></param>
        public void UpdateManyJobToOven(List<ServiceObject.JobToOvenSO> JobToOven)
        {
            try
            {

                var _objCtrl = new BusinessLogic.JobToOvenDataController();

                // One entity per input item, in input order. Nothing is returned, so callers that
                // need stored values must read them back.
                List<BusinessEntity.JobToOven> listBE = new List<BusinessEntity.JobToOven>();

                foreach (var item in JobToOven)
                {
                    BusinessEntity.JobToOven entity = new BusinessEntity.JobToOven();

                    //mapping
                    TranslateJobToOvenServiceObjectToBusinessEntity(item, ref entity);
                    listBE.Add(entity);
                }

                _objCtrl.UpdateMany(listBE);

            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobToOvenService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Delete
        /// </summary>
        /// <param name="JobToOven"></param>
        public void DeleteJobToOven(ServiceObject.JobToOvenSO JobToOven)
        {
            try
            {
                var _objCtrl = new BusinessLogic.JobToOvenDataController();

                // The whole object is mapped, not just its ID, so DeleteOne receives every field
                // the caller supplied.
                var _objBE = new BusinessEntity.JobToOven();

                //mapping
                TranslateJobToOvenServiceObjectToBusinessEntity(JobToOven, ref _objBE);

                //delete
                _objCtrl.DeleteOne(_objBE);

            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobToOvenService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Delete Many
        /// </summary>
        /// <param name="JobToOven"></param>
        public void DeleteManyJobToOven(List<ServiceObject.JobToOvenSO> JobToOven)
        {
            try
            {
                var _objCtrl = new BusinessLogic.JobToOvenDataController();

                // Built the same way as the batch update list. An empty input reaches DeleteMany
                // as an empty list.
                List<BusinessEntity.JobToOven> listBE = new List<BusinessEntity.JobToOven>();

                foreach (var item in JobToOven)
                {
                    BusinessEntity.JobToOven entity = new BusinessEntity.JobToOven();

                    //mapping
                    TranslateJobToOvenServiceObjectToBusinessEntity(item, ref entity);
                    listBE.Add(entity);
                }

                _objCtrl.DeleteMany(listBE);

            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobToOvenService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion






        /// <summary>
        /// Search based on the WCFSearchParameter; currently returns an empty list
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public List<ServiceObject.JobToOvenSO> JobToOvenSearch(ServiceObject.WCFSearchParameter parameter)
        {
            try
            {
                return new List<ServiceObject.JobToOvenSO>();


            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobToOvenService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }


        }



        /// <summary>
        /// Pass many JobToOven records to the data controller for processing
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public List<ServiceObject.JobToOvenSO> ProcessManyJobToOvenXML(List<ServiceObject.JobToOvenSO> items)
        {
            // Follows the same map-in, map-out shape as InsertManyJobToOven. What happens to the
            // entities is decided by the controller's ProcessManyJobToOvenXML.
            var retval = new List<ServiceObject.JobToOvenSO>();
            try
            {
                var _objCtrl = new BusinessLogic.JobToOvenDataController();
                List<BusinessEntity.JobToOven> entities = new List<BusinessEntity.JobToOven>();

                // mapping TO BE
                foreach (var item in items)
                {
                    BusinessEntity.JobToOven entity = new BusinessEntity.JobToOven();

                    //mapping
                    TranslateJobToOvenServiceObjectToBusinessEntity(item, ref entity);
                    entities.Add(entity);
                }

                var returnedJobToOven = _objCtrl.ProcessManyJobToOvenXML(entities);

                // The result is built only from what the controller returns, so its count may
                // differ from the number of items sent in.
                foreach (BusinessEntity.JobToOven entity in returnedJobToOven)
                {
                    ServiceObject.JobToOvenSO so = new ServiceObject.JobToOvenSO();

                    TranslateJobToOvenBusinessEntityToServiceObject(entity, ref so);
                    retval.Add(so);
                }

            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return retval;
        }








        #region Translate Functions

        /// <summary>
        /// Copies each of the twelve fields onto the existing target object. When either argument
        /// is null, nothing is copied and no error is raised, so callers end up with an unfilled
        /// default object instead of an exception.
        /// </summary>
        private void TranslateJobToOvenBusinessEntityToServiceObject(BusinessEntity.JobToOven _objBE, ref ServiceObject.JobToOvenSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                        _objSO.RCount = _objBE.RCount;
                        _objSO.JobToOvenID = _objBE.JobToOvenID;
                        _objSO.JobID = _objBE.JobID;
                        _objSO.OvenID = _objBE.OvenID;
                        _objSO.StartDate = _objBE.StartDate;
                        _objSO.FinishDate = _objBE.FinishDate;
                        _objSO.Temperature = _objBE.Temperature;
                        _objSO.TemperatureUnitID = _objBE.TemperatureUnitID;
                        _objSO.TrayNo = _objBE.TrayNo;
                        _objSO.ThermometerUsed = _objBE.ThermometerUsed;
                        _objSO.ThePot = _objBE.ThePot;
                        _objSO.ActionRequired = _objBE.ActionRequired;
                
                
            }
        }

        /// <summary>
        /// Must stay field for field in step with the method above, so that mapping SO to BE and
        /// back keeps every value. A null on either side makes it a silent no-op.
        /// </summary>
        private void TranslateJobToOvenServiceObjectToBusinessEntity(ServiceObject.JobToOvenSO _objSO, ref BusinessEntity.JobToOven _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                        _objBE.RCount = _objSO.RCount;
                        _objBE.JobToOvenID = _objSO.JobToOvenID;
                        _objBE.JobID = _objSO.JobID;
                        _objBE.OvenID = _objSO.OvenID;
                        _objBE.StartDate = _objSO.StartDate;
                        _objBE.FinishDate = _objSO.FinishDate;
                        _objBE.Temperature = _objSO.Temperature;
                        _objBE.TemperatureUnitID = _objSO.TemperatureUnitID;
                        _objBE.TrayNo = _objSO.TrayNo;
                        _objBE.ThermometerUsed = _objSO.ThermometerUsed;
                        _objBE.ThePot = _objSO.ThePot;
                        _objBE.ActionRequired = _objSO.ActionRequired;
                
            }
        }
        #endregion
    }
}
