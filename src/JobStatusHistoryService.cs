/*
 * Converts job status history records between the data-layer entity JobStatusHistory and the
 * service object JobStatusHistorySO, and passes reads, inserts, updates and deletes on to a
 * JobStatusHistoryDataController. Each method that touches data creates its own controller, so
 * calls share no state and need no set order. Writes turn service objects into entities with
 * TranslateJobStatusHistorySOToBO before reaching the controller. Reads and bulk inserts map the
 * entities the controller returns back with TranslateJobStatusHistoryBOToSO. Every public method
 * catches any exception, logs it through BVLogger and rethrows it.
 */
using BraveNor.LIMS;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;
namespace BraveNor.LIMS.ServicesLibrary
{
    public class JobStatusHistoryService
    {
        public List<JobStatusHistorySO> GetAllJobStatusHistorys()
        {
            try
            {
                // Starts empty and gains one service object per entity, so an empty result from
                // GetAll gives an empty list rather than null.
                List<JobStatusHistorySO> jobStatusHistorySOList = new List<JobStatusHistorySO>();
                JobStatusHistoryDataController jobStatusHistoryDataController = new JobStatusHistoryDataController();
                List<JobStatusHistory> jobStatusHistorys = jobStatusHistoryDataController.GetAll();
                foreach (JobStatusHistory jobStatusHistory in jobStatusHistorys)
                {
                    // The foreach iteration variable is read-only and cannot be passed by ref, so
                    // it is copied into a local before the translate call.
                    JobStatusHistory jobStatusHistoryObj = jobStatusHistory;
                    JobStatusHistorySO jobStatusHistorySO = new JobStatusHistorySO();
                    TranslateJobStatusHistoryBOToSO(ref jobStatusHistoryObj, ref jobStatusHistorySO);
                    jobStatusHistorySOList.Add(jobStatusHistorySO);
                }
                return jobStatusHistorySOList;
            }
            catch (Exception exp)
            {
                // The bare throw rethrows the same exception with its original stack trace once it
                // has been logged, so callers still see the failure.
                BVLogger.LogException("Error in OblavanServiceLibrary JobStatusHistoryService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }

        public JobStatusHistorySO GetJobStatusHistoryByJobStatusHistoryID(long ID)
        {
            try
            {
                // Created before the lookup, so when the controller finds no row the caller gets a
                // default-initialised object, not null, and must spot a missing record from its
                // field values.
                JobStatusHistorySO jobStatusHistorySO = new JobStatusHistorySO();
                JobStatusHistoryDataController jobStatusHistoryDataController = new JobStatusHistoryDataController();
                JobStatusHistory jobStatusHistory = jobStatusHistoryDataController.GetJobStatusHistoryByJobStatusHistoryID(ID);
                if (jobStatusHistory != null)
                {
                    TranslateJobStatusHistoryBOToSO(ref jobStatusHistory, ref jobStatusHistorySO);
                }
                return jobStatusHistorySO;
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobStatusHistoryService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }

        public JobStatusHistorySO GetJobStatusHistoryByJobID(long jobID)
        {
            try
            {
                JobStatusHistorySO jobStatusHistorySO = new JobStatusHistorySO();
                JobStatusHistoryDataController jobStatusHistoryDataController = new JobStatusHistoryDataController();
                // The controller returns at most one entity here, so when a job has several
                // history rows, the controller alone decides which one is mapped.
                JobStatusHistory jobStatusHistory = jobStatusHistoryDataController.GetJobStatusHistoryByJobID(jobID);
                if (jobStatusHistory != null)
                {
                    TranslateJobStatusHistoryBOToSO(ref jobStatusHistory, ref jobStatusHistorySO);
                }
                return jobStatusHistorySO;
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobStatusHistoryService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }

        public JobStatusHistorySO InsertJobStatusHistory(JobStatusHistorySO jobStatusHistorySO)
        {
            try
            {
                JobStatusHistory jobStatusHistory = new JobStatusHistory();
                // A null argument skips the insert and returns null, because the input reference
                // is returned unchanged.
                if (jobStatusHistorySO != null)
                {
                    TranslateJobStatusHistorySOToBO(ref jobStatusHistorySO, ref jobStatusHistory);
                    JobStatusHistoryDataController jobStatusHistoryDataController = new JobStatusHistoryDataController();
                    // The entity the controller returns replaces the local one, so the identifier
                    // the data layer assigned is available on the next line.
                    jobStatusHistory = jobStatusHistoryDataController.InsertOne(jobStatusHistory);
                    // Only the new identifier is copied back. The caller's own object is changed
                    // in place and returned, and its other fields keep the values the caller set.
                    jobStatusHistorySO.JobStatusHistoryID = jobStatusHistory.JobStatusHistoryID;
                }
                return jobStatusHistorySO;
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobStatusHistoryService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }

        public List<JobStatusHistorySO> InsertManyJobStatusHistorys(List<JobStatusHistorySO> jobStatusHistorys)
        {
            // Declared outside the try so the return after the catch block can reach it. That
            // return only runs on success, because every caught exception is rethrown.
            List<JobStatusHistorySO> jobStatusHistorySOList = new List<JobStatusHistorySO>();
            try
            {
                List<JobStatusHistory> jobStatusHistoryList = new List<JobStatusHistory>();
                // A null list throws here, and so does a null element once it reaches the
                // translate call. Either way the exception is logged and rethrown, and nothing is
                // inserted.
                foreach (JobStatusHistorySO jobStatusHistory in jobStatusHistorys)
                {
                    // The as cast only puts the item in a local variable so it can be passed by
                    // ref, since foreach variables cannot be.
                    JobStatusHistorySO jobStatusHistorySO = jobStatusHistory as JobStatusHistorySO;
                    JobStatusHistory jobStatusHistoryObj = new JobStatusHistory();
                    TranslateJobStatusHistorySOToBO(ref jobStatusHistorySO, ref jobStatusHistoryObj);
                    jobStatusHistoryList.Add(jobStatusHistoryObj);
                }
                // All entities are handed to the controller in one InsertMany call after the whole
                // input list has been translated.
                JobStatusHistoryDataController jobStatusHistoryDataController = new JobStatusHistoryDataController();
                // The result is built from the entities InsertMany returns, not from the input
                // objects. Callers receive new service objects in the order the controller yields
                // them, and the objects they passed in are left unchanged.
                foreach (JobStatusHistory jobStatusHistory in jobStatusHistoryDataController.InsertMany(jobStatusHistoryList))
                {
                    JobStatusHistory jobStatusHistoryObj = jobStatusHistory;
                    JobStatusHistorySO jobStatusHistorySO = new JobStatusHistorySO();
                    TranslateJobStatusHistoryBOToSO(ref jobStatusHistoryObj, ref jobStatusHistorySO);
                    jobStatusHistorySOList.Add(jobStatusHistorySO);
                }
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobStatusHistoryService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
            return jobStatusHistorySOList;
        }

        public void UpdateJobStatusHistory(JobStatusHistorySO jobStatusHistorySO)
        {
            try
            {
                // As in the insert path, a null argument leaves this entity unused and no update
                // is sent.
                JobStatusHistory jobStatusHistory = new JobStatusHistory();
                if (jobStatusHistorySO != null)
                {
                    TranslateJobStatusHistorySOToBO(ref jobStatusHistorySO, ref jobStatusHistory);
                    JobStatusHistoryDataController jobStatusHistoryDataController = new JobStatusHistoryDataController();
                    // The entity carries every mapped field from the service object, so the
                    // controller gets the full record, including its JobStatusHistoryID.
                    jobStatusHistoryDataController.UpdateOne(jobStatusHistory);
                }
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LabSectionsService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }

        public void UpdateManyJobStatusHistorys(List<JobStatusHistorySO> jobStatusHistorySOList)
        {
            try
            {
                // An empty input list is still translated into an empty entity list and passed to
                // UpdateMany.
                List<JobStatusHistory> jobStatusHistoryList = new List<JobStatusHistory>();
                foreach (JobStatusHistorySO jobStatusHistory in jobStatusHistorySOList)
                {
                    JobStatusHistorySO jobStatusHistorySO = jobStatusHistory as JobStatusHistorySO;
                    JobStatusHistory jobStatusHistoryObj = new JobStatusHistory();
                    TranslateJobStatusHistorySOToBO(ref jobStatusHistorySO, ref jobStatusHistoryObj);
                    jobStatusHistoryList.Add(jobStatusHistoryObj);
                }
                JobStatusHistoryDataController jobStatusHistoryDataController = new JobStatusHistoryDataController();
                // All updates go to the controller in a single UpdateMany call once every item has
                // been translated. A failure while translating means UpdateMany is never called.
                jobStatusHistoryDataController.UpdateMany(jobStatusHistoryList);
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LabSectionsService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }

        public void DeleteJobStatusHistory(JobStatusHistorySO jobStatusHistorySO)
        {
            try
            {
                // A null argument means DeleteOne is never called and the method returns quietly.
                JobStatusHistory jobStatusHistory = new JobStatusHistory();
                if (jobStatusHistorySO != null)
                {
                    // The entity to delete is built with every mapped field, not just the
                    // identifier, and it is up to the controller which of them it uses to find the
                    // row.
                    TranslateJobStatusHistorySOToBO(ref jobStatusHistorySO, ref jobStatusHistory);
                    JobStatusHistoryDataController jobStatusHistoryDataController = new JobStatusHistoryDataController();
                    jobStatusHistoryDataController.DeleteOne(jobStatusHistory);
                }
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LabSectionsService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }

        public void DeleteManyJobStatusHistorys(List<JobStatusHistorySO> jobStatusHistorySOList)
        {
            try
            {
                List<JobStatusHistory> jobStatusHistoryList = new List<JobStatusHistory>();
                foreach (JobStatusHistorySO jobStatusHistory in jobStatusHistorySOList)
                {
                    JobStatusHistorySO jobStatusHistorySO = jobStatusHistory as JobStatusHistorySO;
                    JobStatusHistory jobStatusHistoryObj = new JobStatusHistory();
                    TranslateJobStatusHistorySOToBO(ref jobStatusHistorySO, ref jobStatusHistoryObj);
                    jobStatusHistoryList.Add(jobStatusHistoryObj);
                }
                JobStatusHistoryDataController jobStatusHistoryDataController = new JobStatusHistoryDataController();
                // Deletion is sent as one DeleteMany call after the whole list has been
                // translated. A null element fails during translation, before anything is deleted.
                jobStatusHistoryDataController.DeleteMany(jobStatusHistoryList);
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LabSectionsService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }

        public List<JobStatusHistorySO> JobStatusHistorySearch(WCFSearchParameter parameter)
        {
            try
            {
                List<JobStatusHistorySO> jobStatusHistorySOList = new List<JobStatusHistorySO>();
                return jobStatusHistorySOList;
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobStatusHistoryService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }

        /// <summary>
        /// Copies nine fields, including RCount, from the entity onto the service object. Only
        /// properties are set and neither ref argument is reassigned, so the caller's references
        /// stay the same objects.
        /// </summary>
        private static void TranslateJobStatusHistoryBOToSO(ref JobStatusHistory jobStatusHistory, ref JobStatusHistorySO jobStatusHistorySO)
        {
            jobStatusHistorySO.RCount = jobStatusHistory.RCount;
            jobStatusHistorySO.JobID = jobStatusHistory.JobID;
            jobStatusHistorySO.JobStatusHistoryID = jobStatusHistory.JobStatusHistoryID;
            jobStatusHistorySO.JobStatusHistoryTypeID = jobStatusHistory.JobStatusHistoryTypeID;
            jobStatusHistorySO.LocationID = jobStatusHistory.LocationID;
            jobStatusHistorySO.UserName = jobStatusHistory.UserName;
            jobStatusHistorySO.RecordDateTime = jobStatusHistory.RecordDateTime;
            jobStatusHistorySO.OldID = jobStatusHistory.OldID;
            jobStatusHistorySO.NewID = jobStatusHistory.NewID;
        }

        /// <summary>
        /// Copies eight fields from the service object onto the entity. RCount is not among them,
        /// so a round trip from service object to entity and back loses whatever RCount the service
        /// object held.
        /// </summary>
        private static void TranslateJobStatusHistorySOToBO(ref JobStatusHistorySO jobStatusHistorySO, ref JobStatusHistory jobStatusHistory)
        {
            jobStatusHistory.JobID = jobStatusHistorySO.JobID;
            jobStatusHistory.JobStatusHistoryID = jobStatusHistorySO.JobStatusHistoryID;
            jobStatusHistory.JobStatusHistoryTypeID = jobStatusHistorySO.JobStatusHistoryTypeID;
            jobStatusHistory.LocationID = jobStatusHistorySO.LocationID;
            jobStatusHistory.UserName = jobStatusHistorySO.UserName;
            jobStatusHistory.RecordDateTime = jobStatusHistorySO.RecordDateTime;
            jobStatusHistory.OldID = jobStatusHistorySO.OldID;
            jobStatusHistory.NewID = jobStatusHistorySO.NewID;
        }
    }
}
