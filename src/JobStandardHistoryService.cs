/*
 * Exposes JobStandardHistory records to service callers by converting between the data layer's
 * JobStandardHistory entities and JobStandardHistorySO objects. Each public method creates a new
 * JobStandardHistoryDataController, makes one call on it, and uses the two private translators to
 * copy values field by field. Reads and searches map entities to SOs after the call, while
 * inserts, updates and deletes map SOs to entities before it. The class has no fields, so no state
 * is kept between calls. Every public method logs any exception through BVLogger with the same
 * message and then rethrows it, so callers still see the original failure.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// This class defines the methods that need to be exposed as Service Contracts by the WCF web service.
    /// </summary>
    public class JobStandardHistoryService
    {
        #region Methods

        #region GetXXXXX

        /// <summary>
        /// Method to get One JobStandardHistory by its database ID
        /// </summary>
        /// <param name="id">database ID</param>
        /// <returns>JobStandardHistory SO</returns>
        public JobStandardHistorySO GetJobStandardHistoryByID(int id)
        {
            // The SO is created before the lookup so the translator has an instance to fill.
            // TranslateBOToSO only sets properties on it and never replaces the object, even
            // though it takes it by ref.
            JobStandardHistorySO JobStandardHistorySO = new JobStandardHistorySO();
            try
            {
                // If GetOne yields null for an unknown id, the translation on the next line throws
                // a NullReferenceException. The catch block logs and rethrows it like any other
                // failure, so no empty SO is returned.
                DAL.BusinessEntities.JobStandardHistory JobStandardHistory = new DAL.BusinessLogic.JobStandardHistoryDataController().GetOne(id);
                TranslateBOToSO(ref JobStandardHistory, ref JobStandardHistorySO);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobStandardHistorysService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw; rethrows the same exception with its original stack trace after
                // logging, so logging here never swallows an error. The same pattern closes every
                // public method below.
                throw;
            }
            return JobStandardHistorySO;
        }

        /// <summary>
        /// To get Many JobStandardHistory by its database ID's
        /// </summary>
        /// <param name="id">List of database ID's</param>
        /// <returns>List of JobStandardHistory</returns>
        public List<JobStandardHistorySO> GetManyJobStandardHistory(List<int> id)
        {
            // Results come back in whatever order GetMany returns them. This method does not
            // reorder them to match the requested ids.
            List<JobStandardHistorySO> result = new List<JobStandardHistorySO>();
            try
            {
                List<DAL.BusinessEntities.JobStandardHistory> examplesCollection = new DAL.BusinessLogic.JobStandardHistoryDataController().GetMany(id);
                foreach (DAL.BusinessEntities.JobStandardHistory currentJobStandardHistory in examplesCollection)
                {
                    // C# does not allow a foreach iteration variable to be passed by ref, so the
                    // entity is first copied into an ordinary local. The other loops in this class
                    // that call a translator make the same copy.
                    DAL.BusinessEntities.JobStandardHistory JobStandardHistory = currentJobStandardHistory;
                    // A new SO is needed for each entity because the translator fills the instance
                    // it is given. Reusing one instance would make every list entry the same
                    // object, holding the last row's values.
                    JobStandardHistorySO JobStandardHistorySO = new JobStandardHistorySO();
                    TranslateBOToSO(ref JobStandardHistory, ref JobStandardHistorySO);
                    result.Add(JobStandardHistorySO);
                }
                return result;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobStandardHistorysService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// To get All Objects
        /// </summary>
        /// <returns>List of All Objects</returns>
        public List<JobStandardHistorySO> GetAllJobStandardHistory()
        {
            List<JobStandardHistorySO> result = new List<JobStandardHistorySO>();
            try
            {
                // GetAll takes no filter, and each entity it returns becomes one SO in the same
                // order.
                List<DAL.BusinessEntities.JobStandardHistory> examplesCollection = new DAL.BusinessLogic.JobStandardHistoryDataController().GetAll();
                foreach (DAL.BusinessEntities.JobStandardHistory currentJobStandardHistory in examplesCollection)
                {
                    DAL.BusinessEntities.JobStandardHistory JobStandardHistory = currentJobStandardHistory;
                    JobStandardHistorySO JobStandardHistorySO = new JobStandardHistorySO();
                    TranslateBOToSO(ref JobStandardHistory, ref JobStandardHistorySO);
                    result.Add(JobStandardHistorySO);
                }
                return result;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobStandardHistorysService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion GetXXXXX

        #region CRUD

        /// <summary>
        /// To Insert JobStandardHistory SO to Database.
        /// </summary>
        /// <param name="JobStandardHistorySO">JobStandardHistory SO</param>
        /// <returns>JobStandardHistory SO</returns>
        public JobStandardHistorySO InsertJobStandardHistory(JobStandardHistorySO JobStandardHistorySO)
        {
            try
            {
                // The entity is constructed even when the argument is null, but it is only used
                // inside the null check.
                DAL.BusinessEntities.JobStandardHistory JobStandardHistory = new DAL.BusinessEntities.JobStandardHistory();
                // A null SO skips the data layer entirely. The method then returns null without
                // raising an exception.
                if (JobStandardHistorySO != null)
                {
                    // The translation also copies JobStandardHistoryID and CreatedOn from the SO.
                    // The entity returned by InsertOne supplies the values that are written back
                    // below.
                    TranslateSOToBO(ref JobStandardHistorySO, ref JobStandardHistory);
                    // The local is replaced by the entity InsertOne returns. The two assignments
                    // after it therefore read the values the data layer produced, not the ones
                    // just sent.
                    JobStandardHistory = new DAL.BusinessLogic.JobStandardHistoryDataController().InsertOne(JobStandardHistory);
                    // Only CreatedOn and JobStandardHistoryID are copied back into the caller's
                    // own SO, which is then returned. Any other field the data layer changed is
                    // not reflected. For example, an SO sent with ID 0 comes back as the same
                    // object carrying whatever ID InsertOne set.
                    JobStandardHistorySO.CreatedOn = JobStandardHistory.CreatedOn;
                    JobStandardHistorySO.JobStandardHistoryID = JobStandardHistory.JobStandardHistoryID;
                }
                return JobStandardHistorySO;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobStandardHistorysService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// To Insert Many JobStandardHistorys by its SO List of JobStandardHistorys.
        /// </summary>
        /// <param name="JobStandardHistorys">List of JobStandardHistory SO's</param>
        /// <returns>List of JobStandardHistory SO</returns>
        public List<JobStandardHistorySO> InsertManyJobStandardHistory(List<JobStandardHistorySO> JobStandardHistorys)
        {
            // Unlike InsertJobStandardHistory, this returns new SO instances built from the
            // entities InsertMany returns, not the caller's objects. The caller's inputs therefore
            // keep the IDs they had before the insert.
            List<JobStandardHistorySO> listOfReturnedJobStandardHistorys = new List<JobStandardHistorySO>();
            try
            {
                List<DAL.BusinessEntities.JobStandardHistory> JobStandardHistoryCollection = new List<DAL.BusinessEntities.JobStandardHistory>();
                DAL.BusinessEntities.JobStandardHistory tmpJobStandardHistory;
                // A null list makes this foreach throw a NullReferenceException, which is logged
                // and rethrown. A null element fails the same way inside TranslateSOToBO. An empty
                // list still reaches InsertMany.
                foreach (JobStandardHistorySO curretnJobStandardHistory in JobStandardHistorys)
                {
                    // This is copied to a local because the foreach variable cannot be passed by
                    // ref.
                    JobStandardHistorySO tmpJobStandardHistorySO = curretnJobStandardHistory;
                    tmpJobStandardHistory = new DAL.BusinessEntities.JobStandardHistory();
                    TranslateSOToBO(ref tmpJobStandardHistorySO, ref tmpJobStandardHistory);
                    JobStandardHistoryCollection.Add(tmpJobStandardHistory);
                }
                // All entities go to the data layer in one InsertMany call. The variable is then
                // reused to hold the returned list, which drives the output loop.
                JobStandardHistoryCollection = new DAL.BusinessLogic.JobStandardHistoryDataController().InsertMany(JobStandardHistoryCollection);
                foreach (DAL.BusinessEntities.JobStandardHistory returnedJobStandardHistory in JobStandardHistoryCollection)
                {
                    DAL.BusinessEntities.JobStandardHistory currentJobStandardHistory = returnedJobStandardHistory;
                    JobStandardHistorySO tmpJobStandardHistorySO = new JobStandardHistorySO();
                    TranslateBOToSO(ref currentJobStandardHistory, ref tmpJobStandardHistorySO);
                    listOfReturnedJobStandardHistorys.Add(tmpJobStandardHistorySO);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobStandardHistorysService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listOfReturnedJobStandardHistorys;
        }

        /// <summary>
        /// To Update JobStandardHistory SO in the database.
        /// </summary>
        /// <param name="JobStandardHistorySO">JobStandardHistory SO</param>
        public void UpdateJobStandardHistory(JobStandardHistorySO JobStandardHistorySO)
        {
            try
            {
                DAL.BusinessEntities.JobStandardHistory JobStandardHistory = new DAL.BusinessEntities.JobStandardHistory();
                // A null SO is ignored silently: nothing is sent to the data layer and the method
                // returns normally.
                if (JobStandardHistorySO != null)
                {
                    // UpdateOne receives the SO's values for all twelve properties TranslateSOToBO
                    // maps, including JobStandardHistoryID and CreatedOn. The four properties that
                    // translator does not copy stay as a newly constructed entity has them.
                    TranslateSOToBO(ref JobStandardHistorySO, ref JobStandardHistory);
                    new DAL.BusinessLogic.JobStandardHistoryDataController().UpdateOne(JobStandardHistory);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobStandardHistorysService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// To Update  Many JobStandardHistorys by its SO List.
        /// </summary>
        /// <param name="JobStandardHistorys">List of JobStandardHistory SO's</param>
        public void UpdateManyJobStandardHistory(List<JobStandardHistorySO> JobStandardHistorys)
        {
            try
            {
                List<DAL.BusinessEntities.JobStandardHistory> listOfJobStandardHistory = new List<DAL.BusinessEntities.JobStandardHistory>();
                // There is no null check here, unlike the single-item update. A null list or
                // element throws inside the loop and is logged and rethrown. Because UpdateMany
                // comes after the loop, nothing is sent when that happens.
                foreach (JobStandardHistorySO currentJobStandardHistory in JobStandardHistorys)
                {
                    JobStandardHistorySO tmpJobStandardHistorySO = currentJobStandardHistory;
                    DAL.BusinessEntities.JobStandardHistory tmpJobStandardHistory = new DAL.BusinessEntities.JobStandardHistory();
                    TranslateSOToBO(ref tmpJobStandardHistorySO, ref tmpJobStandardHistory);
                    listOfJobStandardHistory.Add(tmpJobStandardHistory);
                }
                // The whole batch goes to the data layer in one UpdateMany call.
                new DAL.BusinessLogic.JobStandardHistoryDataController().UpdateMany(listOfJobStandardHistory);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobStandardHistorysService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// To Delete One JobStandardHistory SO from database.
        /// </summary>
        /// <param name="JobStandardHistorySO">JobStandardHistory SO</param>
        public void DeleteJobStandardHistory(JobStandardHistorySO JobStandardHistorySO)
        {
            try
            {
                DAL.BusinessEntities.JobStandardHistory JobStandardHistory = new DAL.BusinessEntities.JobStandardHistory();
                // A null SO returns without deleting anything. Otherwise DeleteOne receives a full
                // translated entity, not just the ID.
                if (JobStandardHistorySO != null)
                {
                    TranslateSOToBO(ref JobStandardHistorySO, ref JobStandardHistory);
                    new DAL.BusinessLogic.JobStandardHistoryDataController().DeleteOne(JobStandardHistory);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobStandardHistorysService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// To Delete Many JobStandardHistory by its SO List.
        /// </summary>
        /// <param name="JobStandardHistorySOList">List of JobStandardHistory SO's</param>
        public void DeleteManyJobStandardHistory(List<JobStandardHistorySO> JobStandardHistorySOList)
        {
            try
            {
                // Entities are collected first and sent in one DeleteMany call. A failure while
                // translating any element therefore stops the method before anything is deleted.
                List<DAL.BusinessEntities.JobStandardHistory> listOfAutoComplete = new List<DAL.BusinessEntities.JobStandardHistory>();
                DAL.BusinessEntities.JobStandardHistory tmpJobStandardHistory;
                foreach (JobStandardHistorySO curretnJobStandardHistory in JobStandardHistorySOList)
                {
                    JobStandardHistorySO tmpJobStandardHistorySO = curretnJobStandardHistory;
                    tmpJobStandardHistory = new DAL.BusinessEntities.JobStandardHistory();
                    TranslateSOToBO(ref tmpJobStandardHistorySO, ref tmpJobStandardHistory);
                    listOfAutoComplete.Add(tmpJobStandardHistory);
                }
                new DAL.BusinessLogic.JobStandardHistoryDataController().DeleteMany(listOfAutoComplete);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobStandardHistorysService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion CRUD

        #region Generic Search

        /// <summary>
        /// To Search for JobStandardHistory SOs by the given search critertia.
        /// </summary>
        /// <param name="parameter">Search Parameter</param>
        /// <returns>List of JobStandardHistory SO</returns>
        public List<JobStandardHistorySO> JobStandardHistorySearch(WCFSearchParameter parameter)
        {
            try
            {
                // The search parameter is passed to the data controller unchanged. This method
                // only maps the matches to SOs, keeping the order they are returned in.
                List<DAL.BusinessEntities.JobStandardHistory> JobStandardHistorys = new DAL.BusinessLogic.JobStandardHistoryDataController().Search(parameter);
                List<JobStandardHistorySO> listOfAutoComplete = new List<JobStandardHistorySO>();
                foreach (DAL.BusinessEntities.JobStandardHistory currentJobStandardHistory in JobStandardHistorys)
                {
                    DAL.BusinessEntities.JobStandardHistory local = currentJobStandardHistory;
                    JobStandardHistorySO tmpJobStandardHistorySO = new JobStandardHistorySO();
                    TranslateBOToSO(ref local, ref tmpJobStandardHistorySO);
                    listOfAutoComplete.Add(tmpJobStandardHistorySO);
                }
                return listOfAutoComplete;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobStandardHistorysService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion Generic Search

        #region Translation between BO and SO

        /// <summary>
        /// To Translate BO to SO
        /// </summary>
        /// <param name="JobStandardHistory">JobStandardHistory BO</param>
        /// <param name="JobStandardHistorySO">JobStandardHistory SO</param>
        private static void TranslateBOToSO(ref DAL.BusinessEntities.JobStandardHistory JobStandardHistory, ref JobStandardHistorySO JobStandardHistorySO)
        {
            // Copies sixteen properties from the entity to the SO, overwriting whatever the SO
            // held. SchemeID, SchemeName, MethodCode and ElementSymbol are filled only in this
            // direction, because the reverse translator does not map them.
            JobStandardHistorySO.RCount = JobStandardHistory.RCount;
            JobStandardHistorySO.ConvertedResultValue = JobStandardHistory.ConvertedResultValue;
            JobStandardHistorySO.CreatedOn = JobStandardHistory.CreatedOn;
            JobStandardHistorySO.Flags = JobStandardHistory.Flags;
            JobStandardHistorySO.JobName = JobStandardHistory.JobName;
            JobStandardHistorySO.JobStandardHistoryID = JobStandardHistory.JobStandardHistoryID;
            JobStandardHistorySO.ReportedFormattedEntry = JobStandardHistory.ReportedFormattedEntry;
            JobStandardHistorySO.ReportedResultEntry = JobStandardHistory.ReportedResultEntry;
            JobStandardHistorySO.ReportedResultUnitID = JobStandardHistory.ReportedResultUnitID;
            JobStandardHistorySO.ResultID = JobStandardHistory.ResultID;
            JobStandardHistorySO.SampleName = JobStandardHistory.SampleName;
            JobStandardHistorySO.StandardCRMID = JobStandardHistory.StandardCRMID;
            JobStandardHistorySO.SchemeID = JobStandardHistory.SchemeID;
            JobStandardHistorySO.SchemeName = JobStandardHistory.SchemeName;
            JobStandardHistorySO.MethodCode = JobStandardHistory.MethodCode;
            JobStandardHistorySO.ElementSymbol = JobStandardHistory.ElementSymbol;
        }

        /// <summary>
        /// To Translate SO to BO
        /// </summary>
        /// <param name="JobStandardHistorySO">JobStandardHistory SO</param>
        /// <param name="JobStandardHistory">JobStandardHistory BO</param>
        private static void TranslateSOToBO(ref JobStandardHistorySO JobStandardHistorySO, ref DAL.BusinessEntities.JobStandardHistory JobStandardHistory)
        {
            // Copies twelve properties from the SO to the entity. SchemeID, SchemeName, MethodCode
            // and ElementSymbol are not among them, so values a caller sets there never reach the
            // data controller through an insert, update or delete.
            JobStandardHistory.RCount = JobStandardHistorySO.RCount;
            JobStandardHistory.ConvertedResultValue = JobStandardHistorySO.ConvertedResultValue;
            JobStandardHistory.CreatedOn = JobStandardHistorySO.CreatedOn;
            JobStandardHistory.Flags = JobStandardHistorySO.Flags;
            JobStandardHistory.JobName = JobStandardHistorySO.JobName;
            JobStandardHistory.JobStandardHistoryID = JobStandardHistorySO.JobStandardHistoryID;
            JobStandardHistory.ReportedFormattedEntry = JobStandardHistorySO.ReportedFormattedEntry;
            JobStandardHistory.ReportedResultEntry = JobStandardHistorySO.ReportedResultEntry;
            JobStandardHistory.ReportedResultUnitID = JobStandardHistorySO.ReportedResultUnitID;
            JobStandardHistory.ResultID = JobStandardHistorySO.ResultID;
            JobStandardHistory.SampleName = JobStandardHistorySO.SampleName;
            JobStandardHistory.StandardCRMID = JobStandardHistorySO.StandardCRMID;
        }

        #endregion Translation between BO and SO

        #endregion Methods
    }
}
