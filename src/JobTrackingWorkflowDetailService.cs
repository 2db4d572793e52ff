/*
 * Maps job tracking workflow detail records between the data layer's business entities and the
 * service objects handed to callers, and offers reads by id, by a list of ids, all rows, by job id
 * or by search parameter, plus single and batch insert, update and delete. Every public method
 * follows the same path: build a new JobTrackingWorkflowDetailDataController, translate inputs to
 * entities, call the controller, then translate results back. The two private translators copy the
 * same seven properties in opposite directions, so a record survives a round trip unchanged. Any
 * exception is logged through BVLogger and rethrown to the caller.
 */
using System;
using System.Collections.Generic;
using BraveNor.Utilities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessLogic;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// The class has no fields, and each method creates its own data controller, so no state
    /// carries over between calls and no call has to come first.
    /// </summary>
    public class JobTrackingWorkflowDetailService
    {
        /// <summary>
        /// Returns a single record translated into a fresh service object.
        /// </summary>
        public JobTrackingWorkflowDetailSO GetJobTrackingWorkflowDetailByID(int id)
        {
            JobTrackingWorkflowDetailSO _objSO = new JobTrackingWorkflowDetailSO();
            try
            {
                // If GetOne yields null, the translator's first property read throws a
                // NullReferenceException, which the catch below logs and rethrows, so this method
                // never returns a half-filled object.
                DAL.BusinessEntities.JobTrackingWorkflowDetail _objBE = new JobTrackingWorkflowDetailDataController().GetOne(id);
                TranslateJobTrackingWorkflowDetailBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                // The message text is the same in every method of this class, so the logged
                // exception's stack trace is what shows which call failed.
                BVLogger.LogException("Error in OblavanServiceLibrary JobTrackingWorkflowDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the original exception with its stack trace intact, so
                // callers see the data layer's error rather than a new one.
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// Takes a list of ids and returns one service object per non-null entity the controller
        /// hands back; a null list or null result makes the foreach throw, which is logged and
        /// rethrown.
        /// </summary>
        public List<JobTrackingWorkflowDetailSO> GetManyJobTrackingWorkflowDetail(List<int> id)
        {
            List<JobTrackingWorkflowDetailSO> _lstObjSO = new List<JobTrackingWorkflowDetailSO>();
            try
            {
                List<DAL.BusinessEntities.JobTrackingWorkflowDetail> _lstObjBE = new JobTrackingWorkflowDetailDataController().GetMany(id);
                foreach (var item in _lstObjBE)
                {
                    // This is the only read that skips null entries, so the result can be shorter
                    // than the id list, for example three ids with one missing giving two objects.
                    if (item != null)
                    {
                        var _objSO = new JobTrackingWorkflowDetailSO();
                        TranslateJobTrackingWorkflowDetailBusinessEntityToServiceObject(item, ref _objSO);
                        _lstObjSO.Add(_objSO);
                    }
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTrackingWorkflowDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _lstObjSO;
        }

        /// <summary>
        /// Reads every row, with no filtering or paging here, and translates each one; a null entry
        /// in the result would throw inside the translator.
        /// </summary>
        public List<JobTrackingWorkflowDetailSO> GetAllJobTrackingWorkflowDetail()
        {
            List<JobTrackingWorkflowDetailSO> _lstObjSO = new List<JobTrackingWorkflowDetailSO>();
            try
            {
                List<DAL.BusinessEntities.JobTrackingWorkflowDetail> _lstObjBE = new JobTrackingWorkflowDetailDataController().GetAll();
                foreach (var item in _lstObjBE)
                {
                    var _objSO = new JobTrackingWorkflowDetailSO();
                    TranslateJobTrackingWorkflowDetailBusinessEntityToServiceObject(item, ref _objSO);
                    _lstObjSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTrackingWorkflowDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _lstObjSO;
        }

        /// <summary>
        /// Unlike the other lookups this takes a long; the filtering by job is left entirely to the
        /// controller.
        /// </summary>
        public List<JobTrackingWorkflowDetailSO> GetJobTrackingWorkflowDetailByJobID(long jobID)
        {
            List<JobTrackingWorkflowDetailSO> _lstObjSO = new List<JobTrackingWorkflowDetailSO>();
            try
            {
                List<DAL.BusinessEntities.JobTrackingWorkflowDetail> _lstObjBE = new JobTrackingWorkflowDetailDataController().GetJobTrackingWorkflowDetailByJobID(jobID);
                foreach (var item in _lstObjBE)
                {
                    var _objSO = new JobTrackingWorkflowDetailSO();
                    TranslateJobTrackingWorkflowDetailBusinessEntityToServiceObject(item, ref _objSO);
                    _lstObjSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTrackingWorkflowDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _lstObjSO;
        }

        /// <summary>
        /// Translates the caller's object to an entity, inserts it, and writes the new key back
        /// onto the object that was passed in.
        /// </summary>
        public JobTrackingWorkflowDetailSO InsertJobTrackingWorkflowDetail(JobTrackingWorkflowDetailSO JobTrackingWorkflowDetail)
        {
            try
            {
                var _objBE = new DAL.BusinessEntities.JobTrackingWorkflowDetail();
                TranslateJobTrackingWorkflowDetailServiceObjectToBusinessEntity(JobTrackingWorkflowDetail, ref _objBE);
                var result = new JobTrackingWorkflowDetailDataController().InsertOne(_objBE);
                // Only the key is copied back from the inserted entity; any other values the data
                // layer changed on insert are not reflected in the returned object.
                JobTrackingWorkflowDetail.JobTrackingWorkflowDetailID = result.JobTrackingWorkflowDetailID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTrackingWorkflowDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // The returned object is the same instance the caller supplied, now carrying its new
            // JobTrackingWorkflowDetailID.
            return JobTrackingWorkflowDetail;
        }

        /// <summary>
        /// Unlike the single insert, this returns new service objects built from the controller's
        /// result rather than the caller's instances, so the input list keeps its old ids.
        /// </summary>
        public List<JobTrackingWorkflowDetailSO> InsertManyJobTrackingWorkflowDetail(List<JobTrackingWorkflowDetailSO> JobTrackingWorkflowDetail)
        {
            List<JobTrackingWorkflowDetailSO> _lstObjSO = new List<JobTrackingWorkflowDetailSO>();
            try
            {
                List<DAL.BusinessEntities.JobTrackingWorkflowDetail> _lstObjBE = new List<DAL.BusinessEntities.JobTrackingWorkflowDetail>();
                foreach (var item in JobTrackingWorkflowDetail)
                {
                    var _objBE = new DAL.BusinessEntities.JobTrackingWorkflowDetail();
                    TranslateJobTrackingWorkflowDetailServiceObjectToBusinessEntity(item, ref _objBE);
                    _lstObjBE.Add(_objBE);
                }
                // The whole list goes to the controller in one call; the returned order and count
                // are whatever InsertMany gives back.
                var result = new JobTrackingWorkflowDetailDataController().InsertMany(_lstObjBE);
                foreach (var item in result)
                {
                    var _objSO = new JobTrackingWorkflowDetailSO();
                    TranslateJobTrackingWorkflowDetailBusinessEntityToServiceObject(item, ref _objSO);
                    _lstObjSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTrackingWorkflowDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _lstObjSO;
        }

        /// <summary>
        /// Copies all seven properties onto a fresh entity, so every field is sent to UpdateOne,
        /// not only the ones the caller changed.
        /// </summary>
        public void UpdateJobTrackingWorkflowDetail(JobTrackingWorkflowDetailSO JobTrackingWorkflowDetail)
        {
            try
            {
                DAL.BusinessEntities.JobTrackingWorkflowDetail _objBE = new DAL.BusinessEntities.JobTrackingWorkflowDetail();
                TranslateJobTrackingWorkflowDetailServiceObjectToBusinessEntity(JobTrackingWorkflowDetail, ref _objBE);
                new JobTrackingWorkflowDetailDataController().UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTrackingWorkflowDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Builds all entities first and then makes one UpdateMany call; a translation failure on
        /// any item stops the batch before anything is sent.
        /// </summary>
        public void UpdateManyJobTrackingWorkflowDetail(List<JobTrackingWorkflowDetailSO> JobTrackingWorkflowDetail)
        {
            try
            {
                List<DAL.BusinessEntities.JobTrackingWorkflowDetail> _lstObjBE = new List<DAL.BusinessEntities.JobTrackingWorkflowDetail>();
                foreach (var item in JobTrackingWorkflowDetail)
                {
                    var _objBE = new DAL.BusinessEntities.JobTrackingWorkflowDetail();
                    TranslateJobTrackingWorkflowDetailServiceObjectToBusinessEntity(item, ref _objBE);
                    _lstObjBE.Add(_objBE);
                }
                new JobTrackingWorkflowDetailDataController().UpdateMany(_lstObjBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTrackingWorkflowDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The whole object is translated and passed to DeleteOne, not just its id.
        /// </summary>
        public void DeleteJobTrackingWorkflowDetail(JobTrackingWorkflowDetailSO JobTrackingWorkflowDetail)
        {
            try
            {
                var _objBE = new DAL.BusinessEntities.JobTrackingWorkflowDetail();
                TranslateJobTrackingWorkflowDetailServiceObjectToBusinessEntity(JobTrackingWorkflowDetail, ref _objBE);
                new JobTrackingWorkflowDetailDataController().DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTrackingWorkflowDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Same batching as UpdateMany: every item is translated before the single DeleteMany call.
        /// </summary>
        public void DeleteManyJobTrackingWorkflowDetail(List<JobTrackingWorkflowDetailSO> JobTrackingWorkflowDetail)
        {
            try
            {
                List<DAL.BusinessEntities.JobTrackingWorkflowDetail> _lstObjBE = new List<DAL.BusinessEntities.JobTrackingWorkflowDetail>();
                foreach (var item in JobTrackingWorkflowDetail)
                {
                    var _objBE = new DAL.BusinessEntities.JobTrackingWorkflowDetail();
                    TranslateJobTrackingWorkflowDetailServiceObjectToBusinessEntity(item, ref _objBE);
                    _lstObjBE.Add(_objBE);
                }
                new JobTrackingWorkflowDetailDataController().DeleteMany(_lstObjBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTrackingWorkflowDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The search parameter is handed to the controller unchanged; this method only translates
        /// the matches.
        /// </summary>
        public List<JobTrackingWorkflowDetailSO> JobTrackingWorkflowDetailSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<JobTrackingWorkflowDetailSO> _lstObjSO = new List<JobTrackingWorkflowDetailSO>();
                List<DAL.BusinessEntities.JobTrackingWorkflowDetail> _lstObjBE = new JobTrackingWorkflowDetailDataController().Search(parameter);
                foreach (var item in _lstObjBE)
                {
                    var _objSO = new JobTrackingWorkflowDetailSO();
                    TranslateJobTrackingWorkflowDetailBusinessEntityToServiceObject(item, ref _objSO);
                    _lstObjSO.Add(_objSO);
                }
                // The return sits inside the try, so a failure while translating any match is
                // logged the same way as a failure in the search itself.
                return _lstObjSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTrackingWorkflowDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Copies the seven mapped properties from entity to service object; a null entity throws
        /// on the first read. The ref parameter is not reassigned here, only its properties are
        /// set.
        /// </summary>
        private void TranslateJobTrackingWorkflowDetailBusinessEntityToServiceObject(DAL.BusinessEntities.JobTrackingWorkflowDetail _objBE, ref JobTrackingWorkflowDetailSO _objSO)
        {
            _objSO.JobTrackingWorkflowDetailID = _objBE.JobTrackingWorkflowDetailID;
            _objSO.JobTrackingWorkflowID = _objBE.JobTrackingWorkflowID;
            _objSO.StatusID = _objBE.StatusID;
            _objSO.UpdatedBy = _objBE.UpdatedBy;
            _objSO.UpdatedOn = _objBE.UpdatedOn;
            _objSO.IsValid = _objBE.IsValid;
            _objSO.Flag = _objBE.Flag;
        }

        /// <summary>
        /// Mirror of the method above, copying the same seven properties from service object to
        /// entity, so a property added to one direction must be added to the other to survive
        /// inserts and updates.
        /// </summary>
        private void TranslateJobTrackingWorkflowDetailServiceObjectToBusinessEntity(JobTrackingWorkflowDetailSO _objSO, ref DAL.BusinessEntities.JobTrackingWorkflowDetail _objBE)
        {
            _objBE.JobTrackingWorkflowDetailID = _objSO.JobTrackingWorkflowDetailID;
            _objBE.JobTrackingWorkflowID = _objSO.JobTrackingWorkflowID;
            _objBE.StatusID = _objSO.StatusID;
            _objBE.UpdatedBy = _objSO.UpdatedBy;
            _objBE.UpdatedOn = _objSO.UpdatedOn;
            _objBE.IsValid = _objSO.IsValid;
            _objBE.Flag = _objSO.Flag;
        }
    }
}
