/*
 * Moves prep log records between data-layer PrepLog entities and PrepLogSO service objects, and
 * hands every read, insert, update, delete and search to a new PrepLogDataController built inside
 * each call. Reads fetch entities and copy each one into a new PrepLogSO through
 * TranslatePrepLogBEToSO. Writes first build entities from the caller's service objects through
 * TranslatePrepLogSOToBE, then pass them to the controller. No state is kept between calls, so
 * methods can be called in any order. Each public method logs any exception through BVLogger and
 * rethrows it, so callers still receive the original failure.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class PrepLogService
    {
        #region Public Method(s)

        /// <summary>
        /// The PrepLogSO is created before the lookup. If the controller returns null,
        /// TranslatePrepLogBEToSO returns early and the caller gets a default-valued object instead
        /// of null, so a null check cannot detect an unknown id.
        /// </summary>
        public PrepLogSO GetPrepLogByID(int id)
        {
            PrepLogSO prepLogSO = new PrepLogSO();
            try
            {
                DAL.BusinessLogic.PrepLogDataController controller = new DAL.BusinessLogic.PrepLogDataController();
                var prepLogBE = controller.GetOne(id);
                TranslatePrepLogBEToSO(prepLogBE, ref prepLogSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrepLogService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the same exception with its original stack trace after
                // logging; throw ex would restart the trace at this method.
                throw;
            }
            return prepLogSO;
        }

        /// <summary>
        /// Builds one service object per element the controller returns, in the controller's order.
        /// If the controller yields a null element, the translation skips it but a default
        /// PrepLogSO is still added to the list.
        /// </summary>
        public List<PrepLogSO> GetManyPrepLog(List<int> id)
        {
            List<PrepLogSO> prepLogSOList = new List<PrepLogSO>();
            try
            {
                DAL.BusinessLogic.PrepLogDataController controller = new DAL.BusinessLogic.PrepLogDataController();
                var prepLogBEList = controller.GetMany(id);
                foreach (var prepLogBE in prepLogBEList)
                {
                    PrepLogSO prepLogSO = new PrepLogSO();
                    TranslatePrepLogBEToSO(prepLogBE, ref prepLogSO);
                    prepLogSOList.Add(prepLogSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrepLogService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return prepLogSOList;
        }

        /// <summary>
        /// Job ids are passed to the controller as one comma-separated string rather than a list.
        /// </summary>
        public List<PrepLogSO> GetManyPrepLogsByJobIDs(List<long> jobIDs)
        {
            List<PrepLogSO> prepLogSOList = new List<PrepLogSO>();
            try
            {
                // For example, [12, 40, 7] becomes "12,40,7" and an empty list becomes an empty
                // string. A null list makes string.Join throw ArgumentNullException, which the
                // catch below logs and rethrows.
                var jobs = string.Join(",", jobIDs);
                DAL.BusinessLogic.PrepLogDataController controller = new DAL.BusinessLogic.PrepLogDataController();
                var prepLogBEList = controller.GetManyPrepLogsByJobIDs(jobs);
                foreach (var prepLogBE in prepLogBEList)
                {
                    PrepLogSO prepLogSO = new PrepLogSO();
                    TranslatePrepLogBEToSO(prepLogBE, ref prepLogSO);
                    prepLogSOList.Add(prepLogSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrepLogService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return prepLogSOList;
        }

        /// <summary>
        /// Translates every record the controller returns, with no filtering or paging at this
        /// level.
        /// </summary>
        public List<PrepLogSO> GetAllPrepLog()
        {
            List<PrepLogSO> prepLogSOList = new List<PrepLogSO>();
            try
            {
                DAL.BusinessLogic.PrepLogDataController controller = new DAL.BusinessLogic.PrepLogDataController();
                var prepLogBEList = controller.GetAll();
                foreach (var prepLogBE in prepLogBEList)
                {
                    PrepLogSO prepLogSO = new PrepLogSO();
                    TranslatePrepLogBEToSO(prepLogBE, ref prepLogSO);
                    prepLogSOList.Add(prepLogSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrepLogService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return prepLogSOList;
        }

        /// <summary>
        /// The caller's object is modified in place and returned.
        /// </summary>
        public PrepLogSO InsertPrepLog(PrepLogSO prepLog)
        {
            try
            {
                PrepLog prepLogBE = new PrepLog();
                TranslatePrepLogSOToBE(ref prepLogBE, prepLog);
                DAL.BusinessLogic.PrepLogDataController controller = new DAL.BusinessLogic.PrepLogDataController();

                var result = controller.InsertOne(prepLogBE);
                // Only CreatedBy, CreatedOn and PrepLogID are copied back from the inserted
                // entity. Any other value in the controller's result, such as the last-updated
                // fields, does not reach the caller's object.
                prepLog.CreatedBy = result.CreatedBy;
                prepLog.CreatedOn = result.CreatedOn;
                prepLog.PrepLogID = result.PrepLogID;

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrepLogService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return prepLog;
        }

        /// <summary>
        /// Unlike InsertPrepLog, this returns new PrepLogSO instances built from the controller's
        /// result, so the caller's input objects keep their original ids and creation fields.
        /// </summary>
        public List<PrepLogSO> InsertManyPrepLog(List<PrepLogSO> prepLogs)
        {
            List<PrepLogSO> prepLogSOList = new List<PrepLogSO>();
            try
            {
                var prepLogBEList = new List<DAL.BusinessEntities.PrepLog>();
                foreach (var item in prepLogs)
                {
                    DAL.BusinessEntities.PrepLog prepLogBE = new DAL.BusinessEntities.PrepLog();
                    TranslatePrepLogSOToBE(ref prepLogBE, item);
                    prepLogBEList.Add(prepLogBE);
                }
                DAL.BusinessLogic.PrepLogDataController controller = new DAL.BusinessLogic.PrepLogDataController();
                var result = controller.InsertMany(prepLogBEList);

                foreach (var item in result)
                {
                    PrepLogSO prepLogSO = new PrepLogSO();
                    TranslatePrepLogBEToSO(item, ref prepLogSO);
                    prepLogSOList.Add(prepLogSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrepLogService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return prepLogSOList;
        }

        /// <summary>
        /// Every mapped field is copied from the caller's object, including the created and
        /// last-updated audit fields. The entity given to UpdateOne therefore holds whatever the
        /// caller supplied for each field, not only the changed ones.
        /// </summary>
        public void UpdatePrepLog(PrepLogSO prepLog)
        {
            try
            {
                PrepLog prepLogBE = new PrepLog();
                TranslatePrepLogSOToBE(ref prepLogBE, prepLog);
                DAL.BusinessLogic.PrepLogDataController controller = new DAL.BusinessLogic.PrepLogDataController();
                controller.UpdateOne(prepLogBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrepLogService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// All entities are built before the single UpdateMany call. A null item throws
        /// NullReferenceException during translation, so the controller is never reached and
        /// nothing from the batch is passed on.
        /// </summary>
        public void UpdateManyPrepLog(List<PrepLogSO> prepLogs)
        {
            try
            {
                var prepLogBEList = new List<PrepLog>();
                foreach (var prepLog in prepLogs)
                {
                    PrepLog prepLogBE = new PrepLog();
                    TranslatePrepLogSOToBE(ref prepLogBE, prepLog);
                    prepLogBEList.Add(prepLogBE);
                }
                DAL.BusinessLogic.PrepLogDataController controller = new DAL.BusinessLogic.PrepLogDataController();
                controller.UpdateMany(prepLogBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrepLogService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// A null argument throws NullReferenceException inside TranslatePrepLogSOToBE before the
        /// controller is reached.
        /// </summary>
        public void DeletePrepLog(PrepLogSO prepLog)
        {
            try
            {
                PrepLog prepLogBE = new PrepLog();
                TranslatePrepLogSOToBE(ref prepLogBE, prepLog);
                DAL.BusinessLogic.PrepLogDataController controller = new DAL.BusinessLogic.PrepLogDataController();
                controller.DeleteOne(prepLogBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrepLogService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// As with UpdateManyPrepLog, the whole list is translated first and a null item aborts the
        /// call before DeleteMany runs.
        /// </summary>
        public void DeleteManyPrepLog(List<PrepLogSO> prepLogs)
        {
            try
            {
                var prepLogBEList = new List<PrepLog>();
                foreach (var prepLog in prepLogs)
                {
                    PrepLog prepLogBE = new PrepLog();
                    TranslatePrepLogSOToBE(ref prepLogBE, prepLog);
                    prepLogBEList.Add(prepLogBE);
                }
                DAL.BusinessLogic.PrepLogDataController controller = new DAL.BusinessLogic.PrepLogDataController();
                controller.DeleteMany(prepLogBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrepLogService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The job id goes straight to the controller's DeleteJobPreparationByJobID. No service
        /// object or translation is involved.
        /// </summary>
        public void DeletePrepLogByJobID(long iJobID)
        {
            try
            {

                DAL.BusinessLogic.PrepLogDataController controller = new DAL.BusinessLogic.PrepLogDataController();
                controller.DeleteJobPreparationByJobID(iJobID);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrepLogService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The search parameter is passed unchanged to the controller, and each returned entity
        /// becomes a new PrepLogSO in the controller's order.
        /// </summary>
        public List<PrepLogSO> PrepLogSearch(WCFSearchParameter parameter)
        {
            try
            {
                var preplogSOList = new List<PrepLogSO>();
                var preplogBEList = new DAL.BusinessLogic.PrepLogDataController().Search(parameter);
                foreach (var preplog in preplogBEList)
                {
                    var PrepLogSO = new PrepLogSO();
                    TranslatePrepLogBEToSO(preplog, ref PrepLogSO);
                    preplogSOList.Add(PrepLogSO);
                }
                return preplogSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PreparationLogService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion Public Method(s)

        #region Private Method(s)

        /// <summary>
        /// TranslatePrepLogBEToSO
        /// </summary>
        /// <param name="prepLog">DAL.BusinessEntities.PrepLog</param>
        /// <param name="prepLogSO">ref PrepLogSO</param>
        private void TranslatePrepLogBEToSO(DAL.BusinessEntities.PrepLog prepLog, ref PrepLogSO prepLogSO)
        {
            // A null entity leaves the target untouched with its default values. The opposite
            // direction, TranslatePrepLogSOToBE, has no such guard.
            if (prepLog == null)
                return;

            // Field-for-field copy that mirrors TranslatePrepLogSOToBE. A property added to
            // PrepLog or PrepLogSO must be added to both translators, or it is silently dropped in
            // one direction.
            prepLogSO.PrepLogID = prepLog.PrepLogID;
            prepLogSO.JobID = prepLog.JobID;
            prepLogSO.SubJobID = prepLog.SubJobID;
            prepLogSO.PrepLogDate = prepLog.PrepLogDate;
            prepLogSO.MillsID = prepLog.MillsID;
            prepLogSO.LocationID = prepLog.LocationID;
            prepLogSO.Value = prepLog.Value;
            prepLogSO.CostCode = prepLog.CostCode;
            prepLogSO.Flags = prepLog.Flags;
            prepLogSO.LastUpdatedBy = prepLog.LastUpdatedBy;
            prepLogSO.LastUpdatedOn = prepLog.LastUpdatedOn;
            prepLogSO.CreatedBy = prepLog.CreatedBy;
            prepLogSO.CreatedOn = prepLog.CreatedOn;
        }

        /// <summary>
        /// TranslatePrepLogSOToBE
        /// </summary>
        /// <param name="prepLogBE">ref DAL.BusinessEntities.PrepLog</param>
        /// <param name="prepLogSO">PrepLogSO</param>
        private void TranslatePrepLogSOToBE(ref DAL.BusinessEntities.PrepLog prepLogBE, PrepLogSO prepLogSO)
        {
            // No null guard here: a null prepLogSO throws NullReferenceException, which the
            // calling public method logs and rethrows.
            prepLogBE.PrepLogID = prepLogSO.PrepLogID;
            prepLogBE.JobID = prepLogSO.JobID;
            prepLogBE.SubJobID = prepLogSO.SubJobID;
            prepLogBE.PrepLogDate = prepLogSO.PrepLogDate;
            prepLogBE.MillsID = prepLogSO.MillsID;
            prepLogBE.LocationID = prepLogSO.LocationID;
            prepLogBE.Value = prepLogSO.Value;
            prepLogBE.CostCode = prepLogSO.CostCode;
            prepLogBE.Flags = prepLogSO.Flags;
            prepLogBE.LastUpdatedBy = prepLogSO.LastUpdatedBy;
            prepLogBE.LastUpdatedOn = prepLogSO.LastUpdatedOn;
            prepLogBE.CreatedBy = prepLogSO.CreatedBy;
            prepLogBE.CreatedOn = prepLogSO.CreatedOn;
        }
        #endregion Private Method(s)
    }
}
