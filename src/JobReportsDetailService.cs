using BraveNor.LIMS.ServicesLibrary;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using System;
using System.Collections.Generic;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class JobReportsDetailService
    {
        #region [Get a collection of JobReportsDetail ServiceObjects]

        /// <summary>
        /// Get an JobReportsDetail based on the ID that was passed in. On any error, log and rethrow the exception
        /// </summary>
        /// <param name="id">The ID of an JobReportsDetail to get from the database</param>
        /// <returns>JobReportsDetailSO object filled with data</returns>
        public JobReportsDetailSO GetJobReportsDetailByJobReportsDetailID(long id)
        {
            // Created before the fetch so that when GetOne returns null the caller gets an empty
            // service object rather than null, because the translate step skips a null record.
            JobReportsDetailSO response = new JobReportsDetailSO();
            try
            {
                JobReportsDetail JobReportsDetail = new JobReportsDetailDataController().GetOne(id);
                // response is filled in place; the ref does not replace it, so the object created
                // above is the one returned.
                this.TranslateJobReportsDetailBusinessEntityToServiceObject(JobReportsDetail, ref response);
            }
            catch (Exception ex)
            {
                // Every public method logs and then rethrows with a bare throw, which keeps the
                // original stack trace for the caller.
                BVLogger.LogException("Error in OblavanServiceLibrary JobReportsDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return response;
        }

        /// <summary>
        /// Get a collection of JobReportsDetails from the database
        /// </summary>
        /// <param name="id">A list of JobReportsDetails IDs to get from the database</param>
        /// <returns>List of JobReportsDetail service objects filled with data</returns>
        public List<JobReportsDetailSO> GetManyJobReportsDetail(List<long> id)
        {
            List<JobReportsDetailSO> returnValues = new List<JobReportsDetailSO>();
            try
            {
                // The whole id list goes to the data controller in one call. The returned rows are
                // translated in the order the controller yields them, which need not match the
                // order of the ids.
                IEnumerable<JobReportsDetail> BEs = new JobReportsDetailDataController().GetMany(id);
                foreach (var item in BEs)
                {
                    JobReportsDetailSO response = new JobReportsDetailSO();
                    this.TranslateJobReportsDetailBusinessEntityToServiceObject(item, ref response);
                    returnValues.Add(response);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobReportsDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return returnValues;
        }

        /// <summary>
        /// Get all records from the JobReportsDetail table
        /// </summary>
        /// <returns>List of JobReportsDetail objects filled with data</returns>
        public List<JobReportsDetailSO> GetAllJobReportsDetail()
        {
            List<JobReportsDetailSO> returnValues = new List<JobReportsDetailSO>();
            try
            {
                IEnumerable<JobReportsDetail> BEs = new JobReportsDetailDataController().GetAll();
                foreach (var item in BEs)
                {
                    JobReportsDetailSO response = new JobReportsDetailSO();
                    this.TranslateJobReportsDetailBusinessEntityToServiceObject(item, ref response);
                    returnValues.Add(response);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobReportsDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return returnValues;
        }

        #endregion [Get a collection of JobReportsDetail ServiceObjects]

        #region [Insert]

        /// <summary>
        /// Inserts an JobReportsDetail into the database and returns the same object back
        /// </summary>
        /// <param name="JobReportsDetail">An JobReportsDetail object to save</param>
        /// <returns>The JobReportsDetail object that was saved along with the newly created ID</returns>
        public JobReportsDetailSO InsertJobReportsDetail(JobReportsDetailSO JobReportsDetail)
        {
            // The caller's object is updated and returned rather than a new one, so its reference
            // stays valid after the insert.
            try
            {
                JobReportsDetail item = new JobReportsDetail();
                this.TranslateJobReportsDetailServiceObjectToBusinessEntity(JobReportsDetail, ref item);
                //insert the JobReportsDetail object
                JobReportsDetail BE = new JobReportsDetailDataController().InsertOne(item);
                //set the values in the passed in JobReportsDetail object based on the saved JobReportsDetail object
                JobReportsDetail.CreatedBy = BE.CreatedBy;
                JobReportsDetail.CreatedOn = BE.CreatedOn;
                JobReportsDetail.JobReportsDetailID = BE.JobReportsDetailID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobReportsDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return JobReportsDetail;
        }

        /// <summary>
        /// Insert many JobReportsDetails and return JobReportsDetail WCF objects with newly assigned Ids
        /// </summary>
        /// <param name="JobReportsDetail">A list of JobReportsDetails to insert</param>
        /// <returns>List of JobReportsDetail WCF objects filled with data</returns>
        public List<JobReportsDetailSO> InsertManyJobReportsDetail(List<JobReportsDetailSO> JobReportsDetail)
        {
            List<JobReportsDetailSO> returnValues = new List<JobReportsDetailSO>();
            try
            {
                List<JobReportsDetail> lstBE = new List<JobReportsDetail>();
                // All rows are translated before the insert, so a failure while translating means
                // nothing is inserted. A null list throws here and is logged and rethrown.
                foreach (var item in JobReportsDetail)
                {
                    JobReportsDetail BE = new JobReportsDetail();
                    this.TranslateJobReportsDetailServiceObjectToBusinessEntity(item, ref BE);
                    lstBE.Add(BE);
                }

                //insert the list of JobReportsDetail objects
                List<JobReportsDetail> JobReportsDetailList = new JobReportsDetailDataController().InsertMany(lstBE);
                // The result is built from the records the controller returns, not from the input
                // objects, so the caller gets new service objects holding the assigned IDs and the
                // input list is left unchanged.
                foreach (var item in JobReportsDetailList)
                {
                    JobReportsDetail BE = item;
                    JobReportsDetailSO SO = new JobReportsDetailSO();
                    this.TranslateJobReportsDetailBusinessEntityToServiceObject(BE, ref SO);
                    returnValues.Add(SO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobReportsDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return returnValues;
        }

        /// <summary>
        /// Every field on the service object is written through, including the audit fields, so the
        /// caller must send a complete object. Fields left at their defaults overwrite the stored
        /// values.
        /// </summary>
        public void UpdateJobReportsDetail(JobReportsDetailSO JobReportsDetail)
        {
            try
            {
                JobReportsDetail item = new JobReportsDetail();
                this.TranslateJobReportsDetailServiceObjectToBusinessEntity(JobReportsDetail, ref item);
                new JobReportsDetailDataController().UpdateOne(item);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobReportsDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// All rows are translated first and then sent in one UpdateMany call.
        /// </summary>
        public void UpdateManyJobReportsDetail(List<JobReportsDetailSO> JobReportsDetail)
        {
            try
            {
                List<JobReportsDetail> lstBE = new List<JobReportsDetail>();
                foreach (var item in JobReportsDetail)
                {
                    JobReportsDetail BE = new JobReportsDetail();
                    this.TranslateJobReportsDetailServiceObjectToBusinessEntity(item, ref BE);
                    lstBE.Add(BE);
                }

                new JobReportsDetailDataController().UpdateMany(lstBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobReportsDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion [Insert]

        #region [Delete]

        /// <summary>
        /// The whole object is translated, but which fields the controller uses to find the row to
        /// delete is decided by DeleteOne.
        /// </summary>
        public void DeleteJobReportsDetail(JobReportsDetailSO JobReportsDetail)
        {
            try
            {
                JobReportsDetail item = new JobReportsDetail();
                this.TranslateJobReportsDetailServiceObjectToBusinessEntity(JobReportsDetail, ref item);
                new JobReportsDetailDataController().DeleteOne(item);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobReportsDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// All rows are translated first and then deleted in one DeleteMany call.
        /// </summary>
        public void DeleteManyJobReportsDetail(List<JobReportsDetailSO> JobReportsDetail)
        {
            try
            {
                List<JobReportsDetail> lstBE = new List<JobReportsDetail>();
                foreach (var item in JobReportsDetail)
                {
                    JobReportsDetail BE = new JobReportsDetail();
                    this.TranslateJobReportsDetailServiceObjectToBusinessEntity(item, ref BE);
                    lstBE.Add(BE);
                }

                new JobReportsDetailDataController().DeleteMany(lstBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobReportsDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion [Delete]

        #region [SEARCH]

        /// <summary>
        /// Method to search for various records in the JobReportsDetail table
        /// </summary>
        /// <param name="parameter">A parameter object to search on (ignores null fields)</param>
        /// <returns>A list of JobReportsDetail objects</returns>
        public List<JobReportsDetailSO> JobReportsDetailSearch(WCFSearchParameter parameter)
        {
            // The result list is built inside the try, so on failure no partial list is returned;
            // the exception is logged and rethrown.
            try
            {
                //create a blank list of JobReportsDetail object
                List<JobReportsDetailSO> returnList = new List<JobReportsDetailSO>();

                //get a list of the matching JobReportsDetail BE objects
                IEnumerable<JobReportsDetail> JobReportsDetailList = new JobReportsDetailDataController().Search(parameter);
                //loop through the JobReportsDetail BE objects and translate each one to a SO before adding it to the list
                foreach (var item in JobReportsDetailList)
                {
                    JobReportsDetail BE = item;
                    JobReportsDetailSO SO = new JobReportsDetailSO();
                    this.TranslateJobReportsDetailBusinessEntityToServiceObject(BE, ref SO);
                    returnList.Add(SO);
                }
                //return the list
                return returnList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobReportsDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Sends the full translated batch to the controller's XML processing in one call and
        /// returns the rows it hands back, translated to service objects in the order they are
        /// returned.
        /// </summary>
        public List<JobReportsDetailSO> ProcessManyJobReportsDetailXML(List<JobReportsDetailSO> items)
        {
            List<JobReportsDetailSO> returnValues = new List<JobReportsDetailSO>();
            try
            {
                List<JobReportsDetail> lstBE = new List<JobReportsDetail>();
                foreach (var item in items)
                {
                    JobReportsDetail BE = new JobReportsDetail();
                    this.TranslateJobReportsDetailServiceObjectToBusinessEntity(item, ref BE);
                    lstBE.Add(BE);
                }

                IEnumerable<JobReportsDetail> IE = new JobReportsDetailDataController().ProcessManyJobReportsDetailXML(lstBE);
                foreach (var item in IE)
                {
                    JobReportsDetail BE = item;
                    JobReportsDetailSO SO = new JobReportsDetailSO();
                    this.TranslateJobReportsDetailBusinessEntityToServiceObject(BE, ref SO);
                    returnValues.Add(SO);
                }
            }
            catch (Exception ex)
            {
                // The log text names a different service class; this failure is still raised from
                // JobReportsDetailService, so search the log by the exception rather than by this
                // class name.
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }


            return returnValues;
        }

        #region [By Field]
        /// <summary>
        /// Method to get all of the records of a given field in the JobReportsDetail table
        /// </summary>
        /// <param name="searchValues">Values of the field to search on (ignores null fields)</param>
        /// <param name="searchField">The field to search on</param>
        /// <param name="extraParameter">Any extra parameter to be used in selecting the data</param>
        /// <returns>A list of JobReportsDetail objects</returns>
        public List<JobReportsDetailSO> GetManyJobReportsDetailsByField(List<string> searchValues, string searchField, string extraParameter = "")
        {
            try
            {
                //create a blank list of JobReportsDetail object
                List<JobReportsDetailSO> returnList = new List<JobReportsDetailSO>();

                //get a list of the matching JobReportsDetail BE objects
                IEnumerable<JobReportsDetail> JobReportsDetailList = new JobReportsDetailDataController().GetManyJobReportsDetailsByField(HelperMethods.XMLStringBuilder("JobReportsDetail", searchField, searchValues), searchField, extraParameter);
                //loop through the JobReportsDetail BE objects and translate each one to a SO before adding it to the list
                foreach (var item in JobReportsDetailList)
                {
                    JobReportsDetail BE = item;
                    JobReportsDetailSO SO = new JobReportsDetailSO();
                    this.TranslateJobReportsDetailBusinessEntityToServiceObject(BE, ref SO);
                    returnList.Add(SO);
                }
                //return the list
                return returnList;
            }
            catch (Exception ex)
            {
                // The log text names a different service class; the exception still comes from
                // JobReportsDetailService.GetManyJobReportsDetailsByField.
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        public List<JobReportsDetailSO> GetManyJobReportsDetailByJobReportsID(List<string> jobReportsIDs)
        {
            List<JobReportsDetailSO> returnValues = new List<JobReportsDetailSO>();
            try
            {
                // The IDs are packed into one XML string under the field name "ID" and sent in a
                // single call, so any number of IDs costs one data controller round trip. Results
                // keep whatever order the controller returns.
                IEnumerable<JobReportsDetail> BEs = new JobReportsDetailDataController().GetManyByIDs(HelperMethods.XMLStringBuilder("JobReportsDetail", "ID", jobReportsIDs));
                foreach (var item in BEs)
                {
                    JobReportsDetailSO response = new JobReportsDetailSO();
                    this.TranslateJobReportsDetailBusinessEntityToServiceObject(item, ref response);
                    returnValues.Add(response);
                }
            }
            catch (Exception ex)
            {
                // The log text names a different class and namespace; the exception still comes
                // from JobReportsDetailService.GetManyJobReportsDetailByJobReportsID.
                BVLogger.LogException("Error in OblavanServiceLibrary JobToProductService Class -> BraveNor.SInspect.ServicesLibrary", ex);
                throw;
            }

            return returnValues;
        }
        #endregion


        #endregion [SEARCH]

        #region [Translate]

        /// <summary>
        /// Copies every field from the stored record onto the service object. If either side is
        /// null nothing is copied and no error is raised, so a null record yields a service object
        /// left at its defaults.
        /// </summary>
        private void TranslateJobReportsDetailBusinessEntityToServiceObject(JobReportsDetail _objBE, ref JobReportsDetailSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.JobReportsDetailID = _objBE.JobReportsDetailID;
                _objSO.JobReportsID = _objBE.JobReportsID;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.BelongsTo = _objBE.BelongsTo;
                _objSO.RecordID = _objBE.RecordID;
                _objSO.Flags = _objBE.Flags;
                _objSO.Active = _objBE.Active;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Mirror of the record-to-service-object copy. Audit fields (CreatedOn, CreatedBy,
        /// LastUpdatedOn, LastUpdatedBy) are copied from the caller as given, so any stamping must
        /// happen in the data controller. A null source leaves the record at its defaults.
        /// </summary>
        private void TranslateJobReportsDetailServiceObjectToBusinessEntity(JobReportsDetailSO _objSO, ref JobReportsDetail _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.JobReportsDetailID = _objSO.JobReportsDetailID;
                _objBE.JobReportsID = _objSO.JobReportsID;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.BelongsTo = _objSO.BelongsTo;
                _objBE.RecordID = _objSO.RecordID;
                _objBE.Flags = _objSO.Flags;
                _objBE.Active = _objSO.Active;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }

        #endregion [Translate]
    }
}
