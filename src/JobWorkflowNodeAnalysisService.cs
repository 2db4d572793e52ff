/*
 * Maps job workflow node analysis records between the service objects callers use and the business
 * entities of the data layer, and runs each read, insert, update, delete and search through a data
 * controller. Each public method creates a fresh JobWorkflowNodeAnalysisDataController, translates
 * its input with one of the two private copy methods, calls the controller, and translates any
 * entities it gets back. The class holds no fields, so calls share no state and may be made in any
 * order. Each public method logs any exception under one fixed message and then rethrows it, so
 * callers still see every failure.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// With no fields and no constructor logic, one instance can serve any number of calls, and a
    /// new instance behaves exactly like an old one.
    /// </summary>
    public class JobWorkflowNodeAnalysisService
    {
        /// <summary>
        /// Returns an empty service object with default field values, not null, when GetOne yields
        /// null, because the translator skips copying when its source is null.
        /// </summary>
        public JobWorkflowNodeAnalysisSO GetJobWorkflowNodeAnalysisByJobWorkflowNodeAnalysisID(int id)
        {
            JobWorkflowNodeAnalysisSO singleJobWorkflowNodeAnalysisSO = new JobWorkflowNodeAnalysisSO();

            try
            {
                JobWorkflowNodeAnalysisDataController sqlJobWorkflowNodeAnalysisController = new JobWorkflowNodeAnalysisDataController();
                JobWorkflowNodeAnalysis JobWorkflowNodeAnalysisBE = sqlJobWorkflowNodeAnalysisController.GetOne(id);
                // The translator fills the object created above in place and never assigns a new
                // one to its ref parameter, so the instance returned below is the one created at
                // the start.
                TranslateJobWorkflowNodeAnalysisBusinessEntityToServiceObject(JobWorkflowNodeAnalysisBE, ref singleJobWorkflowNodeAnalysisSO);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowNodeAnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the original exception with its stack trace kept, so
                // logging here does not hide where the failure began.
                throw;
            }
            return singleJobWorkflowNodeAnalysisSO;
        }

        /// <summary>
        /// Passes the id list to the controller unchanged and builds one service object per
        /// returned entity, in the order the controller returns them; the number of results need
        /// not match the number of ids.
        /// </summary>
        public List<JobWorkflowNodeAnalysisSO> GetManyJobWorkflowNodeAnalysis(List<int> id)
        {
            List<JobWorkflowNodeAnalysisSO> JobWorkflowNodeAnalysisList = new List<JobWorkflowNodeAnalysisSO>();

            try
            {
                JobWorkflowNodeAnalysisDataController sqlJobWorkflowNodeAnalysisController = new JobWorkflowNodeAnalysisDataController();
                List<JobWorkflowNodeAnalysis> JobWorkflowNodeAnalysisBEList = sqlJobWorkflowNodeAnalysisController.GetMany(id);

                // If the controller returns a null list, this loop throws a
                // NullReferenceException, which the catch below logs and rethrows.
                foreach (JobWorkflowNodeAnalysis JobWorkflowNodeAnalysisBEItem in JobWorkflowNodeAnalysisBEList)
                {
                    // A new object is made on each pass because the translator writes into the
                    // instance it is given; reusing one would leave every list entry pointing at
                    // the same, last-copied values.
                    JobWorkflowNodeAnalysisSO singleJobWorkflowNodeAnalysisSO = new JobWorkflowNodeAnalysisSO();
                    TranslateJobWorkflowNodeAnalysisBusinessEntityToServiceObject(JobWorkflowNodeAnalysisBEItem, ref singleJobWorkflowNodeAnalysisSO);
                    JobWorkflowNodeAnalysisList.Add(singleJobWorkflowNodeAnalysisSO);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowNodeAnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return JobWorkflowNodeAnalysisList;
        }

        /// <summary>
        /// Uses the same translate-and-collect loop as GetManyJobWorkflowNodeAnalysis, but over
        /// every entity the controller's GetAll returns.
        /// </summary>
        public List<JobWorkflowNodeAnalysisSO> GetAllJobWorkflowNodeAnalysis()
        {
            List<JobWorkflowNodeAnalysisSO> JobWorkflowNodeAnalysisList = new List<JobWorkflowNodeAnalysisSO>();

            try
            {
                JobWorkflowNodeAnalysisDataController sqlJobWorkflowNodeAnalysisController = new JobWorkflowNodeAnalysisDataController();
                List<JobWorkflowNodeAnalysis> JobWorkflowNodeAnalysisBEList = sqlJobWorkflowNodeAnalysisController.GetAll();

                foreach (JobWorkflowNodeAnalysis JobWorkflowNodeAnalysisBEItem in JobWorkflowNodeAnalysisBEList)
                {
                    JobWorkflowNodeAnalysisSO singleJobWorkflowNodeAnalysisSO = new JobWorkflowNodeAnalysisSO();
                    TranslateJobWorkflowNodeAnalysisBusinessEntityToServiceObject(JobWorkflowNodeAnalysisBEItem, ref singleJobWorkflowNodeAnalysisSO);
                    JobWorkflowNodeAnalysisList.Add(singleJobWorkflowNodeAnalysisSO);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowNodeAnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return JobWorkflowNodeAnalysisList;
        }

        /// <summary>
        /// Updates and returns the caller's own object rather than a copy, so the caller's
        /// reference sees the new values as well.
        /// </summary>
        public JobWorkflowNodeAnalysisSO InsertJobWorkflowNodeAnalysis(JobWorkflowNodeAnalysisSO JobWorkflowNodeAnalysis)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.JobWorkflowNodeAnalysis JobWorkflowNodeAnalysisBE = new BraveNor.LIMS.DAL.BusinessEntities.JobWorkflowNodeAnalysis();
                TranslateJobWorkflowNodeAnalysisServiceObjectToBusinessEntity(JobWorkflowNodeAnalysis, ref JobWorkflowNodeAnalysisBE);
                JobWorkflowNodeAnalysisDataController sqlJobWorkflowNodeAnalysisController = new JobWorkflowNodeAnalysisDataController();
                // The entity returned by InsertOne is read for its key and audit fields; if it
                // were null, the property reads below would throw, and the catch would log and
                // rethrow.
                var result = sqlJobWorkflowNodeAnalysisController.InsertOne(JobWorkflowNodeAnalysisBE);
                // Only CreatedBy, CreatedOn and JobWorkflowNodeAnalysisID are copied back; any
                // other value the controller may have changed on the inserted row stays as the
                // caller sent it. For example, an object sent with ID 0 comes back with whatever
                // ID the returned entity carries.
                JobWorkflowNodeAnalysis.CreatedBy = result.CreatedBy;
                JobWorkflowNodeAnalysis.CreatedOn = result.CreatedOn;
                JobWorkflowNodeAnalysis.JobWorkflowNodeAnalysisID = result.JobWorkflowNodeAnalysisID;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowNodeAnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return JobWorkflowNodeAnalysis;
        }

        /// <summary>
        /// Unlike the single insert, the input objects are left untouched; the result is a new list
        /// of service objects built from the entities InsertMany returns.
        /// </summary>
        public List<JobWorkflowNodeAnalysisSO> InsertManyJobWorkflowNodeAnalysis(List<JobWorkflowNodeAnalysisSO> JobWorkflowNodeAnalysis)
        {
            List<JobWorkflowNodeAnalysisSO> JobWorkflowNodeAnalysisList = new List<JobWorkflowNodeAnalysisSO>();

            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.JobWorkflowNodeAnalysis> JobWorkflowNodeAnalysisBEList = new List<BraveNor.LIMS.DAL.BusinessEntities.JobWorkflowNodeAnalysis>();

                // Every item is translated before the controller is created and called, so a null
                // input list fails here and no insert is attempted.
                foreach (JobWorkflowNodeAnalysisSO JobWorkflowNodeAnalysisItem in JobWorkflowNodeAnalysis)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.JobWorkflowNodeAnalysis JobWorkflowNodeAnalysisBE = new BraveNor.LIMS.DAL.BusinessEntities.JobWorkflowNodeAnalysis();
                    TranslateJobWorkflowNodeAnalysisServiceObjectToBusinessEntity(JobWorkflowNodeAnalysisItem, ref JobWorkflowNodeAnalysisBE);
                    JobWorkflowNodeAnalysisBEList.Add(JobWorkflowNodeAnalysisBE);
                }
                JobWorkflowNodeAnalysisDataController sqlJobWorkflowNodeAnalysisController = new JobWorkflowNodeAnalysisDataController();
                // The controller's result is enumerated directly, so the count and order of the
                // returned list are whatever InsertMany yields, not necessarily those of the
                // input.
                foreach (BraveNor.LIMS.DAL.BusinessEntities.JobWorkflowNodeAnalysis JobWorkflowNodeAnalysisBEItem in sqlJobWorkflowNodeAnalysisController.InsertMany(JobWorkflowNodeAnalysisBEList))
                {
                    JobWorkflowNodeAnalysisSO singleJobWorkflowNodeAnalysisSO = new JobWorkflowNodeAnalysisSO();
                    TranslateJobWorkflowNodeAnalysisBusinessEntityToServiceObject(JobWorkflowNodeAnalysisBEItem, ref singleJobWorkflowNodeAnalysisSO);
                    JobWorkflowNodeAnalysisList.Add(singleJobWorkflowNodeAnalysisSO);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowNodeAnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return JobWorkflowNodeAnalysisList;
        }

        /// <summary>
        /// All thirteen fields, including CreatedBy and CreatedOn, are copied from the caller's
        /// object into the entity passed to UpdateOne, so whatever the caller holds in them is sent
        /// along.
        /// </summary>
        public void UpdateJobWorkflowNodeAnalysis(JobWorkflowNodeAnalysisSO JobWorkflowNodeAnalysis)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.JobWorkflowNodeAnalysis JobWorkflowNodeAnalysisBE = new BraveNor.LIMS.DAL.BusinessEntities.JobWorkflowNodeAnalysis();
                TranslateJobWorkflowNodeAnalysisServiceObjectToBusinessEntity(JobWorkflowNodeAnalysis, ref JobWorkflowNodeAnalysisBE);
                JobWorkflowNodeAnalysisDataController sqlJobWorkflowNodeAnalysisController = new JobWorkflowNodeAnalysisDataController();
                sqlJobWorkflowNodeAnalysisController.UpdateOne(JobWorkflowNodeAnalysisBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowNodeAnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates every item first, then makes a single UpdateMany call with the whole list;
        /// nothing is returned, so the caller gets no refreshed values.
        /// </summary>
        public void UpdateManyJobWorkflowNodeAnalysis(List<JobWorkflowNodeAnalysisSO> JobWorkflowNodeAnalysis)
        {
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.JobWorkflowNodeAnalysis> JobWorkflowNodeAnalysisBEList = new List<BraveNor.LIMS.DAL.BusinessEntities.JobWorkflowNodeAnalysis>();

                foreach (JobWorkflowNodeAnalysisSO JobWorkflowNodeAnalysisItem in JobWorkflowNodeAnalysis)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.JobWorkflowNodeAnalysis JobWorkflowNodeAnalysisBE = new BraveNor.LIMS.DAL.BusinessEntities.JobWorkflowNodeAnalysis();
                    TranslateJobWorkflowNodeAnalysisServiceObjectToBusinessEntity(JobWorkflowNodeAnalysisItem, ref JobWorkflowNodeAnalysisBE);
                    JobWorkflowNodeAnalysisBEList.Add(JobWorkflowNodeAnalysisBE);
                }
                JobWorkflowNodeAnalysisDataController sqlJobWorkflowNodeAnalysisController = new JobWorkflowNodeAnalysisDataController();
                sqlJobWorkflowNodeAnalysisController.UpdateMany(JobWorkflowNodeAnalysisBEList);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowNodeAnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The whole translated entity is passed to DeleteOne, not just its ID, so every field the
        /// caller set goes to the controller.
        /// </summary>
        public void DeleteJobWorkflowNodeAnalysis(JobWorkflowNodeAnalysisSO JobWorkflowNodeAnalysis)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.JobWorkflowNodeAnalysis JobWorkflowNodeAnalysisBE = new BraveNor.LIMS.DAL.BusinessEntities.JobWorkflowNodeAnalysis();
                TranslateJobWorkflowNodeAnalysisServiceObjectToBusinessEntity(JobWorkflowNodeAnalysis, ref JobWorkflowNodeAnalysisBE);
                JobWorkflowNodeAnalysisDataController sqlJobWorkflowNodeAnalysisController = new JobWorkflowNodeAnalysisDataController();
                sqlJobWorkflowNodeAnalysisController.DeleteOne(JobWorkflowNodeAnalysisBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowNodeAnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// As with the batch update, all items are translated before one DeleteMany call; an empty
        /// input list still reaches the controller as an empty list.
        /// </summary>
        public void DeleteManyJobWorkflowNodeAnalysis(List<JobWorkflowNodeAnalysisSO> JobWorkflowNodeAnalysis)
        {
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.JobWorkflowNodeAnalysis> JobWorkflowNodeAnalysisBEList = new List<BraveNor.LIMS.DAL.BusinessEntities.JobWorkflowNodeAnalysis>();

                foreach (JobWorkflowNodeAnalysisSO JobWorkflowNodeAnalysisItem in JobWorkflowNodeAnalysis)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.JobWorkflowNodeAnalysis JobWorkflowNodeAnalysisBE = new BraveNor.LIMS.DAL.BusinessEntities.JobWorkflowNodeAnalysis();
                    TranslateJobWorkflowNodeAnalysisServiceObjectToBusinessEntity(JobWorkflowNodeAnalysisItem, ref JobWorkflowNodeAnalysisBE);
                    JobWorkflowNodeAnalysisBEList.Add(JobWorkflowNodeAnalysisBE);
                }
                JobWorkflowNodeAnalysisDataController sqlJobWorkflowNodeAnalysisController = new JobWorkflowNodeAnalysisDataController();
                sqlJobWorkflowNodeAnalysisController.DeleteMany(JobWorkflowNodeAnalysisBEList);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowNodeAnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Hands the search parameter to the controller unchanged and translates each matching
        /// entity into a new service object, keeping the controller's order.
        /// </summary>
        public List<JobWorkflowNodeAnalysisSO> JobWorkflowNodeAnalysisSearch(WCFSearchParameter parameter)
        {
            List<JobWorkflowNodeAnalysisSO> JobWorkflowNodeAnalysisList = new List<JobWorkflowNodeAnalysisSO>();

            try
            {
                JobWorkflowNodeAnalysisDataController sqlJobWorkflowNodeAnalysisController = new JobWorkflowNodeAnalysisDataController();
                List<JobWorkflowNodeAnalysis> JobWorkflowNodeAnalysisBEList = sqlJobWorkflowNodeAnalysisController.Search(parameter);

                foreach (JobWorkflowNodeAnalysis JobWorkflowNodeAnalysisBEItem in JobWorkflowNodeAnalysisBEList)
                {
                    JobWorkflowNodeAnalysisSO singleJobWorkflowNodeAnalysisSO = new JobWorkflowNodeAnalysisSO();
                    TranslateJobWorkflowNodeAnalysisBusinessEntityToServiceObject(JobWorkflowNodeAnalysisBEItem, ref singleJobWorkflowNodeAnalysisSO);
                    JobWorkflowNodeAnalysisList.Add(singleJobWorkflowNodeAnalysisSO);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowNodeAnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return JobWorkflowNodeAnalysisList;
        }

        /// <summary>
        /// Copies all thirteen properties from entity to service object, including RCount. If
        /// either argument is null it does nothing and reports nothing, which is why a missing
        /// record surfaces as a default-valued object rather than an error.
        /// </summary>
        private void TranslateJobWorkflowNodeAnalysisBusinessEntityToServiceObject(JobWorkflowNodeAnalysis _objBE, ref JobWorkflowNodeAnalysisSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.JobWorkflowNodeAnalysisID = _objBE.JobWorkflowNodeAnalysisID;
                _objSO.WorkflowNodeAnalysisID = _objBE.WorkflowNodeAnalysisID;
                _objSO.JobID = _objBE.JobID;
                _objSO.JobWorkflowNodeID = _objBE.JobWorkflowNodeID;
                _objSO.SchemeID = _objBE.SchemeID;
                _objSO.Instruction = _objBE.Instruction;
                _objSO.Flags = _objBE.Flags;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            }
        }

        /// <summary>
        /// Mirrors the method above field for field. Both lists must be kept in step: a property
        /// added to only one of them would be dropped on a round trip through insert, update or
        /// read.
        /// </summary>
        private void TranslateJobWorkflowNodeAnalysisServiceObjectToBusinessEntity(JobWorkflowNodeAnalysisSO _objSO, ref JobWorkflowNodeAnalysis _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.JobWorkflowNodeAnalysisID = _objSO.JobWorkflowNodeAnalysisID;
                _objBE.WorkflowNodeAnalysisID = _objSO.WorkflowNodeAnalysisID;
                _objBE.JobID = _objSO.JobID;
                _objBE.JobWorkflowNodeID = _objSO.JobWorkflowNodeID;
                _objBE.SchemeID = _objSO.SchemeID;
                _objBE.Instruction = _objSO.Instruction;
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
