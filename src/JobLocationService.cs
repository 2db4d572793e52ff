using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Stateless service: every method builds its own JobLocationDataController, and every failure
    /// is logged through BVLogger with the same message and then rethrown. Callers still receive
    /// the exception.
    /// </summary>
    public class JobLocationService
    {
        #region Getter Method

        /// <summary>
        /// Return a single record based on the key id passed to the function
        /// Used in situations the records are not too many and the search will be from ID
        /// </summary>
        /// <param name="id">ID as declared as primary key</param>
        /// <returns>Single service object</returns>
        public ServiceObjects.JobLocationSO GetJobLocationByID(int id)
        {
            //Local variables
            ServiceObjects.JobLocationSO ret = new ServiceObjects.JobLocationSO();

            try
            {
                //Create data controller
                DAL.BusinessLogic.JobLocationDataController controller = new DAL.BusinessLogic.JobLocationDataController();

                //Obtain the record from the controller
                DAL.BusinessEntities.JobLocation JobLocationBE = controller.GetOne(id);

                //Translate the BE to SO
                TranslateJobLocationBusinessEntityToServiceObject(JobLocationBE, ref ret);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the original exception with its stack trace intact.
                // Logging here does not swallow the failure.
                throw;
            }
            // The translation reads _objBE's members directly. If GetOne returns null for an
            // unknown id, the call fails inside the try and is logged and rethrown, rather than
            // returning an empty object.
            return ret;
        }

        /// <summary>
        /// Return List of Location related to Job -> JobLocation
        /// </summary>
        /// <param name="jobID">Long JobID as declared as primary key in Job table</param>
        /// <returns>list of service object</returns>
        public List<ServiceObjects.JobLocationSO> GetJobLocationsByJobID(long jobID)
        {
            var retList = new List<ServiceObjects.JobLocationSO>();

            try
            {
                List<DAL.BusinessEntities.JobLocation> translatedList = new BraveNor.LIMS.DAL.BusinessLogic.JobLocationDataController().GetJobLocationsByJobID(jobID);

                // A null or empty result from the controller gives the caller an empty list, never
                // null.
                if (translatedList != null && translatedList.Count > 0)
                {
                    foreach (var item in translatedList)
                    {
                        var itemSO = new ServiceObjects.JobLocationSO();
                        // A fresh object is created for each row, so each list entry gets its own
                        // copy of the fields.
                        TranslateJobLocationBusinessEntityToServiceObject(item, ref itemSO);
                        retList.Add(itemSO);
                    }
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return retList;
        }
        /// <summary>
        /// Return a set list of record
        /// </summary>
        /// <param name="id">Contains list of id as named primary key of the underlying table</param>
        /// <returns>List of service object</returns>
        public List<ServiceObjects.JobLocationSO> GetManyJobLocation(List<int> id)
        {
            //Local variables
            List<ServiceObjects.JobLocationSO> retObjects = new List<ServiceObjects.JobLocationSO>();

            try
            {
                //Create data controller
                DAL.BusinessLogic.JobLocationDataController controller = new DAL.BusinessLogic.JobLocationDataController();

                //Obtain the list from the controller
                List<DAL.BusinessEntities.JobLocation> JobLocationListBE = controller.GetMany(id);

                //Translate the BE list to SO list
                foreach (DAL.BusinessEntities.JobLocation i in JobLocationListBE)
                {
                    ServiceObjects.JobLocationSO so = new ServiceObjects.JobLocationSO();
                    TranslateJobLocationBusinessEntityToServiceObject(i, ref so);
                    retObjects.Add(so);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return retObjects;
        }
        /// <summary>
        /// Retrieve all record
        /// </summary>
        /// <returns>List of service object</returns>
        public List<ServiceObjects.JobLocationSO> GetAllJobLocation()
        {
            //Local variables
            List<ServiceObjects.JobLocationSO> retObjects = new List<ServiceObjects.JobLocationSO>();

            try
            {
                //Create data controller
                DAL.BusinessLogic.JobLocationDataController controller = new DAL.BusinessLogic.JobLocationDataController();

                //Obtain the list from the controller
                List<DAL.BusinessEntities.JobLocation> JobLocationListBE = controller.GetAll();

                //Translate the BE list to SO list
                foreach (DAL.BusinessEntities.JobLocation i in JobLocationListBE)
                {
                    ServiceObjects.JobLocationSO so = new ServiceObjects.JobLocationSO();
                    TranslateJobLocationBusinessEntityToServiceObject(i, ref so);
                    retObjects.Add(so);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return retObjects;
        }
        #endregion // Getter Method
        
        #region Setter Method
        /// <summary>
        /// insert single record
        /// preserve newly created row primary key to underly param ID
        /// </summary>
        /// <param name="JobLocation">service object</param>
        /// <returns>Created Service Objects</returns>
        public ServiceObjects.JobLocationSO InsertJobLocation(ServiceObjects.JobLocationSO JobLocation)
        {
            //Create a BE entity
            try
            {
                DAL.BusinessEntities.JobLocation JobLocationBE = new DAL.BusinessEntities.JobLocation();
                TranslateJobLocationServiceObjectToBusinessEntity(JobLocation, ref JobLocationBE);

                //Create data controller
                DAL.BusinessLogic.JobLocationDataController controller = new DAL.BusinessLogic.JobLocationDataController();

                //Insert
                DAL.BusinessEntities.JobLocation InsertedJobLocationBE = controller.InsertOne(JobLocationBE);

                // Set the audit fields
                JobLocation.CreatedBy = InsertedJobLocationBE.CreatedBy;
                // The caller's own object is updated in place and returned. Only CreatedBy,
                // CreatedOn and JobLocationID are copied back from the inserted entity; every
                // other field keeps the value the caller sent.
                JobLocation.CreatedOn = InsertedJobLocationBE.CreatedOn;

                // Set the primary key of the running object
                JobLocation.JobLocationID = InsertedJobLocationBE.JobLocationID;

            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return JobLocation;
        }
        /// <summary>
        /// insert bulk record.
        /// Each instance should preserve the row primary key to the underlying param ID
        /// </summary>
        /// <param name="JobLocation">list of service objects</param>
        /// <returns>list of inserted service objects</returns>
        public List<ServiceObjects.JobLocationSO> InsertManyJobLocation(List<ServiceObjects.JobLocationSO> JobLocation)
        {
            // The result is built from the controller's returned entities, not from the input
            // objects. The input objects are not given their new keys or audit fields, and the
            // result order follows InsertMany's return order.
            var ret = new List<ServiceObjects.JobLocationSO>();
            //Create a BE entity
            try
            {
                //Translate List SO to BE
                var JobLocationListBE = new List<DAL.BusinessEntities.JobLocation>();
                // A null input list fails at this foreach and is logged and rethrown. An empty
                // list still reaches InsertMany.
                foreach (var item in JobLocation)
                {
                    DAL.BusinessEntities.JobLocation JobLocationBE = new DAL.BusinessEntities.JobLocation();
                    TranslateJobLocationServiceObjectToBusinessEntity(item, ref JobLocationBE);
                    JobLocationListBE.Add(JobLocationBE);
                }

                //Create data controller
                DAL.BusinessLogic.JobLocationDataController controller = new DAL.BusinessLogic.JobLocationDataController();

                //Insert
                var InsertedJobLocationListBE = controller.InsertMany(JobLocationListBE);

                //Translate BE list to SO
                foreach (var item in InsertedJobLocationListBE)
                {
                    ServiceObjects.JobLocationSO serviceObject = new ServiceObjects.JobLocationSO();
                    TranslateJobLocationBusinessEntityToServiceObject(item, ref serviceObject);
                    ret.Add(serviceObject);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return ret;
        }
        /// <summary>
        /// update single row
        /// </summary>
        /// <param name="JobLocation">service object that need to be updated</param>
        public void UpdateJobLocation(ServiceObjects.JobLocationSO JobLocation)
        {
            //Create a BE entity
            try
            {
                // Every mapped field goes to UpdateOne, including CreatedOn, CreatedBy,
                // LastUpdatedOn, LastUpdatedBy and JobName. Whatever the caller holds in those
                // fields is what the controller receives.
                DAL.BusinessEntities.JobLocation JobLocationBE = new DAL.BusinessEntities.JobLocation();
                TranslateJobLocationServiceObjectToBusinessEntity(JobLocation, ref JobLocationBE);

                //Create data controller
                DAL.BusinessLogic.JobLocationDataController controller = new DAL.BusinessLogic.JobLocationDataController();

                //Update
                controller.UpdateOne(JobLocationBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Update a set of row based on the ref of the list of service object
        /// </summary>
        /// <param name="JobLocation">Service objects that need to be updated</param>
        public void UpdateManyJobLocation(List<ServiceObjects.JobLocationSO> JobLocation)
        {
            //Create a BE entity
            try
            {
                // All items are translated before the controller is called. A failure while
                // translating means UpdateMany is never reached for any item.
                var JobLocationListBE = new List<DAL.BusinessEntities.JobLocation>();
                foreach (var item in JobLocation)
                {
                    DAL.BusinessEntities.JobLocation JobLocationBE = new DAL.BusinessEntities.JobLocation();
                    TranslateJobLocationServiceObjectToBusinessEntity(item, ref JobLocationBE);
                    JobLocationListBE.Add(JobLocationBE);
                }

                //Create data controller
                DAL.BusinessLogic.JobLocationDataController controller = new DAL.BusinessLogic.JobLocationDataController();

                //Update
                controller.UpdateMany(JobLocationListBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// delete single row
        /// </summary>
        /// <param name="JobLocation">service objects that need to be deleted</param>
        public void DeleteJobLocation(ServiceObjects.JobLocationSO JobLocation)
        {
            //Create a BE entity
            try
            {
                // The whole object is translated, not just JobLocationID. What DeleteOne uses from
                // it is up to the controller.
                DAL.BusinessEntities.JobLocation JobLocationBE = new DAL.BusinessEntities.JobLocation();
                TranslateJobLocationServiceObjectToBusinessEntity(JobLocation, ref JobLocationBE);

                //Create data controller
                DAL.BusinessLogic.JobLocationDataController controller = new DAL.BusinessLogic.JobLocationDataController();

                //Delete
                controller.DeleteOne(JobLocationBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Delete many row
        /// </summary>
        /// <param name="JobLocation">List of service objects that need to be deleted</param>
        public void DeleteManyJobLocation(List<ServiceObjects.JobLocationSO> JobLocation)
        {
            //Create a BE entity
            try
            {
                // As with the other bulk methods, translation of the full list finishes before
                // DeleteMany is called.
                var JobLocationListBE = new List<DAL.BusinessEntities.JobLocation>();
                foreach (var item in JobLocation)
                {
                    DAL.BusinessEntities.JobLocation JobLocationBE = new DAL.BusinessEntities.JobLocation();
                    TranslateJobLocationServiceObjectToBusinessEntity(item, ref JobLocationBE);
                    JobLocationListBE.Add(JobLocationBE);
                }

                //Create data controller
                DAL.BusinessLogic.JobLocationDataController controller = new DAL.BusinessLogic.JobLocationDataController();

                //Delete
                controller.DeleteMany(JobLocationListBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion // Setter Method

        #region Search
        /// <summary>
        /// Runs the controller's Search with the parameter as received and converts each row. The
        /// return sits inside the try, so a failure during conversion is logged the same way as a
        /// failure in the search itself.
        /// </summary>
        public List<ServiceObjects.JobLocationSO> JobLocationSearch(ServiceObjects.WCFSearchParameter parameter)
        {
            try
            {
                var searchResult = new DAL.BusinessLogic.JobLocationDataController().Search(parameter);

                var convertedSearchResult = new List<ServiceObjects.JobLocationSO>();

                // The search result is enumerated without a null check.
                foreach (var SearchRowItem in searchResult)
                {
                    ServiceObjects.JobLocationSO serviceObl = new ServiceObjects.JobLocationSO();
                    TranslateJobLocationBusinessEntityToServiceObject(SearchRowItem, ref serviceObl);
                    convertedSearchResult.Add(serviceObl);
                }

                return convertedSearchResult;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobLocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion // Search

        #region Service Object to Business Entity and Vice-Versa

        /// <summary>
        /// Copies over the Business Entity to the running Service Object container
        /// </summary>
        /// <param name="_objBE">Running Business Entity that holds the values from the data controller</param>
        /// <param name="_objSO">Service Object that has all the field mapped to be translated from Business Entity</param>
        private void TranslateJobLocationBusinessEntityToServiceObject(DAL.BusinessEntities.JobLocation _objBE, ref ServiceObjects.JobLocationSO _objSO)
        {
            // This mapping must stay field-for-field with
            // TranslateJobLocationServiceObjectToBusinessEntity. A property added to only one of
            // them is silently dropped in one direction.
            _objSO.JobLocationID = _objBE.JobLocationID;
            _objSO.JobID = _objBE.JobID;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.Type = _objBE.Type;
            _objSO.ProductionListPriority = _objBE.ProductionListPriority;
            _objSO.ProductionListCTAT = _objBE.ProductionListCTAT;
            _objSO.ProductionListEFD = _objBE.ProductionListEFD;
            _objSO.DispatchedOn = _objBE.DispatchedOn;
            _objSO.DispatchedBy = _objBE.DispatchedBy;
            _objSO.ReceivedOn = _objBE.ReceivedOn;
            _objSO.ReceivedBy = _objBE.ReceivedBy;
            _objSO.ConsignmentNote = _objBE.ConsignmentNote;
            _objSO.CourierID = _objBE.CourierID;
            _objSO.Flags = _objBE.Flags;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.CreatedBy = _objBE.CreatedBy;
            // JobName is carried both ways along with the stored columns.
            _objSO.JobName = _objBE.JobName;
        }

        /// <summary>
        /// Copies over the Service Object filled up by the WCF Client to the running Business Entity class member
        /// </summary>
        /// <param name="_objSO">Coming in fresh Service Object from the base request</param>
        /// <param name="_objBE">Business Entity that receives all the fields mapped from the Service Object</param>
        public void TranslateJobLocationServiceObjectToBusinessEntity(ServiceObjects.JobLocationSO _objSO, ref DAL.BusinessEntities.JobLocation _objBE)
        {
            // This method is public, while the reverse translation is private. Any change to the
            // field list here affects callers outside this class as well.
            _objBE.JobLocationID = _objSO.JobLocationID;
            _objBE.JobID = _objSO.JobID;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.Type = _objSO.Type;
            _objBE.ProductionListPriority = _objSO.ProductionListPriority;
            _objBE.ProductionListCTAT = _objSO.ProductionListCTAT;
            _objBE.ProductionListEFD = _objSO.ProductionListEFD;
            _objBE.DispatchedOn = _objSO.DispatchedOn;
            _objBE.DispatchedBy = _objSO.DispatchedBy;
            _objBE.ReceivedOn = _objSO.ReceivedOn;
            _objBE.ReceivedBy = _objSO.ReceivedBy;
            _objBE.ConsignmentNote = _objSO.ConsignmentNote;
            _objBE.CourierID = _objSO.CourierID;
            _objBE.Flags = _objSO.Flags;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.JobName = _objSO.JobName;
        }
        #endregion // Service Object to Business Entity and Vice-Versa
    }
}
