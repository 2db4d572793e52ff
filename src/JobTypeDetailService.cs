/*
 * Converts between JobTypeDetailSO service objects and JobTypeDetail business entities and passes
 * the work to JobTypeDetailDataController. Each public method creates a new controller for its own
 * call and converts its input with the SO-to-entity helper. It then calls one controller method
 * and converts any returned entities back with the entity-to-SO helper. The class declares no
 * fields, so calls share no state and can run in any order. Every public method logs a caught
 * exception with a message naming this class, then rethrows it.
 */
using BraveNor.LIMS;

using System;
using System.Collections.Generic;

using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class JobTypeDetailService
    {
        /// <summary>
        /// If the controller returns null, the null check in the translator skips all copying, so
        /// the caller gets a freshly constructed JobTypeDetailSO with default values rather than
        /// null.
        /// </summary>
        public JobTypeDetailSO GetJobTypeDetailByJobTypeDetailID(int id)
        {
            JobTypeDetailSO item = new JobTypeDetailSO();

            try
            {
                var entity = new JobTypeDetailDataController().GetOne(id);
                TranslateJobTypeDetailBusinessEntityToServiceObject(entity, ref item);

            }
            catch (Exception excep)
            {
                BVLogger.LogException(ConstantMessages.SERVICE_LIBRARY_ERROR_MSG + "JobTypeDetailService Class"
                    + ConstantMessages.NAMESPACE, excep);
                // A bare throw rethrows the same exception with its original stack trace, so
                // callers see the data-layer failure after it has been logged.
                throw;
            }

            return item;
        }

        /// <summary>
        /// Results keep the order and count of the controller's list. A null element still yields a
        /// default JobTypeDetailSO in the output, because the translator copies nothing but the
        /// item is added anyway.
        /// </summary>
        public List<JobTypeDetailSO> GetManyJobTypeDetail(List<int> id)
        {
            List<JobTypeDetailSO> items = new List<JobTypeDetailSO>();

            try
            {
                // A null id list is handed to GetMany unchanged; any exception it raises is logged
                // and rethrown below.
                var entityList = new JobTypeDetailDataController().GetMany(id);
                foreach (var entity in entityList)
                {
                    JobTypeDetailSO item = new JobTypeDetailSO();
                    TranslateJobTypeDetailBusinessEntityToServiceObject(entity, ref item);
                    items.Add(item);
                }
            }
            catch (Exception excep)
            {
                BVLogger.LogException(ConstantMessages.SERVICE_LIBRARY_ERROR_MSG + "JobTypeDetailService Class"
                   + ConstantMessages.NAMESPACE, excep);
                throw;
            }

            return items;
        }

        /// <summary>
        /// Each entity returned by GetAll gets a new service object, so the returned list never
        /// shares instances with the data layer.
        /// </summary>
        public List<JobTypeDetailSO> GetAllJobTypeDetail()
        {
            List<JobTypeDetailSO> items = new List<JobTypeDetailSO>();

            try
            {
                var entitys = new JobTypeDetailDataController().GetAll();
                foreach (var entity in entitys)
                {
                    JobTypeDetailSO item = new JobTypeDetailSO();
                    TranslateJobTypeDetailBusinessEntityToServiceObject(entity, ref item);
                    items.Add(item);
                }
            }
            catch (Exception excep)
            {
                BVLogger.LogException(ConstantMessages.SERVICE_LIBRARY_ERROR_MSG + "JobTypeDetailService Class"
                    + ConstantMessages.NAMESPACE, excep);
                throw;
            }

            return items;
        }

        /// <summary>
        /// The caller's object is changed in place and returned. Only CreatedBy, CreatedOn and
        /// JobTypeDetailID are copied back from the inserted entity, so any other value the store
        /// sets is not reflected in it.
        /// </summary>
        public JobTypeDetailSO InsertJobTypeDetail(JobTypeDetailSO JobTypeDetail)
        {
            try
            {
                var entity = new BraveNor.LIMS.DAL.BusinessEntities.JobTypeDetail();
                TranslateJobTypeDetailServiceObjectToBusinessEntity(JobTypeDetail, ref entity);
                // The returned entity is read without a null check. A null result raises
                // NullReferenceException, which the catch logs and rethrows.
                var entityResult = new JobTypeDetailDataController().InsertOne(entity);
                JobTypeDetail.CreatedBy = entityResult.CreatedBy;
                JobTypeDetail.CreatedOn = entityResult.CreatedOn;
                JobTypeDetail.JobTypeDetailID = entityResult.JobTypeDetailID;
            }
            catch (Exception excep)
            {
                BVLogger.LogException(ConstantMessages.SERVICE_LIBRARY_ERROR_MSG + "JobTypeDetailService Class"
                    + ConstantMessages.NAMESPACE, excep);
                throw;
            }

            return JobTypeDetail;
        }

        /// <summary>
        /// Unlike the single insert, this returns new service objects built from the controller's
        /// result. The objects in the input list are not updated with their new IDs or creation
        /// data.
        /// </summary>
        public List<JobTypeDetailSO> InsertManyJobTypeDetail(List<JobTypeDetailSO> JobTypeDetail)
        {
            List<JobTypeDetailSO> items = new List<JobTypeDetailSO>();

            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.JobTypeDetail> entityList = new List<BraveNor.LIMS.DAL.BusinessEntities.JobTypeDetail>();
                // Every item is converted before the single InsertMany call, so the batch reaches
                // the controller in one piece. A null list makes the foreach throw before the
                // controller is reached.
                foreach (var item in JobTypeDetail)
                {
                    var entity = new BraveNor.LIMS.DAL.BusinessEntities.JobTypeDetail();
                    TranslateJobTypeDetailServiceObjectToBusinessEntity(item, ref entity);
                    entityList.Add(entity);
                }

                var entityResult = new JobTypeDetailDataController().InsertMany(entityList);
                foreach (var entity in entityResult)
                {
                    JobTypeDetailSO item = new JobTypeDetailSO();
                    TranslateJobTypeDetailBusinessEntityToServiceObject(entity, ref item);
                    items.Add(item);
                }
            }
            catch (Exception excep)
            {
                BVLogger.LogException(ConstantMessages.SERVICE_LIBRARY_ERROR_MSG + "JobTypeDetailService Class"
                    + ConstantMessages.NAMESPACE, excep);
                throw;
            }

            return items;
        }

        /// <summary>
        /// The whole service object is translated, so all thirteen mapped fields, including
        /// CreatedOn and CreatedBy, reach UpdateOne as the caller supplied them. A null argument
        /// sends a default entity, because the translator skips copying.
        /// </summary>
        public void UpdateJobTypeDetail(JobTypeDetailSO JobTypeDetail)
        {
            try
            {
                var entity = new BraveNor.LIMS.DAL.BusinessEntities.JobTypeDetail();
                TranslateJobTypeDetailServiceObjectToBusinessEntity(JobTypeDetail, ref entity);
                new JobTypeDetailDataController().UpdateOne(entity);
            }
            catch (Exception excep)
            {
                BVLogger.LogException(ConstantMessages.SERVICE_LIBRARY_ERROR_MSG + "JobTypeDetailService Class"
                    + ConstantMessages.NAMESPACE, excep);
                throw;
            }
        }

        /// <summary>
        /// All items are converted first and then passed to the controller in one UpdateMany call.
        /// Nothing is returned, so the caller's objects are left unchanged.
        /// </summary>
        public void UpdateManyJobTypeDetail(List<JobTypeDetailSO> JobTypeDetail)
        {
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.JobTypeDetail> entityList = new List<BraveNor.LIMS.DAL.BusinessEntities.JobTypeDetail>();
                foreach (var item in JobTypeDetail)
                {
                    var entity = new BraveNor.LIMS.DAL.BusinessEntities.JobTypeDetail();
                    TranslateJobTypeDetailServiceObjectToBusinessEntity(item, ref entity);
                    entityList.Add(entity);
                }

                new JobTypeDetailDataController().UpdateMany(entityList);
            }
            catch (Exception excep)
            {
                BVLogger.LogException(ConstantMessages.SERVICE_LIBRARY_ERROR_MSG + "JobTypeDetailService Class"
                    + ConstantMessages.NAMESPACE, excep);
                throw;
            }
        }

        /// <summary>
        /// The entity passed to DeleteOne carries every mapped field of the service object, not
        /// only its ID.
        /// </summary>
        public void DeleteJobTypeDetail(JobTypeDetailSO JobTypeDetail)
        {
            try
            {
                var entity = new BraveNor.LIMS.DAL.BusinessEntities.JobTypeDetail();
                TranslateJobTypeDetailServiceObjectToBusinessEntity(JobTypeDetail, ref entity);
                new JobTypeDetailDataController().DeleteOne(entity);
            }
            catch (Exception excep)
            {
                BVLogger.LogException(ConstantMessages.SERVICE_LIBRARY_ERROR_MSG + "JobTypeDetailService Class"
                    + ConstantMessages.NAMESPACE, excep);
                throw;
            }
        }

        /// <summary>
        /// This builds the entity list exactly as UpdateManyJobTypeDetail does and hands it to
        /// DeleteMany in a single call.
        /// </summary>
        public void DeleteManyJobTypeDetail(List<JobTypeDetailSO> JobTypeDetail)
        {
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.JobTypeDetail> entityList = new List<BraveNor.LIMS.DAL.BusinessEntities.JobTypeDetail>();
                foreach (var item in JobTypeDetail)
                {
                    var entity = new BraveNor.LIMS.DAL.BusinessEntities.JobTypeDetail();
                    TranslateJobTypeDetailServiceObjectToBusinessEntity(item, ref entity);
                    entityList.Add(entity);
                }

                new JobTypeDetailDataController().DeleteMany(entityList);
            }
            catch (Exception excep)
            {
                BVLogger.LogException(ConstantMessages.SERVICE_LIBRARY_ERROR_MSG + "JobTypeDetailService Class"
                    + ConstantMessages.NAMESPACE, excep);
                throw;
            }
        }

        /// <summary>
        /// The search parameter goes to the controller unchanged. Unlike the other list methods,
        /// the result list is created and returned inside the try block.
        /// </summary>
        public List<JobTypeDetailSO> JobTypeDetailSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<JobTypeDetailSO> items = new List<JobTypeDetailSO>();
                var entitys = new JobTypeDetailDataController().Search(parameter);
                foreach (var entity in entitys)
                {
                    var item = new JobTypeDetailSO();
                    TranslateJobTypeDetailBusinessEntityToServiceObject(entity, ref item);
                    items.Add(item);
                }

                return items;
            }
            catch (Exception excep)
            {
                BVLogger.LogException(ConstantMessages.SERVICE_LIBRARY_ERROR_MSG + "JobTypeDetailService Class"
                    + ConstantMessages.NAMESPACE, excep);
                throw;
            }
        }
        /// <summary>
        /// Translates the whole input to entities and sends them in one controller call. The output
        /// is built from what the controller returns, so its length and order follow that result
        /// rather than the input list.
        /// </summary>
        public List<JobTypeDetailSO> ProcessManyJobTypeDetailXML(List<JobTypeDetailSO> items)
        {
            List<JobTypeDetailSO> itemList = new List<JobTypeDetailSO>();

            try
            {
                List<JobTypeDetail> entityList = new List<JobTypeDetail>();
                foreach (var item in items)
                {
                    var entity = new JobTypeDetail();
                    TranslateJobTypeDetailServiceObjectToBusinessEntity(item, ref entity);
                    entityList.Add(entity);
                }
                var entityResult = new JobTypeDetailDataController().ProcessManyJobTypeDetailXML(entityList);
                foreach (var entity in entityResult)
                {
                    JobTypeDetailSO item = new JobTypeDetailSO();
                    TranslateJobTypeDetailBusinessEntityToServiceObject(entity, ref item);
                    itemList.Add(item);
                }

            }
            catch (Exception excep)
            {
                BVLogger.LogException(ConstantMessages.SERVICE_LIBRARY_ERROR_MSG + "JobTypeDetailService Class"
                    + ConstantMessages.NAMESPACE, excep);
                throw;
            }

            return itemList;
        }
        #region Private Methods
        /// <summary>
        /// Copies thirteen properties one by one. If either argument is null nothing is copied and
        /// the target keeps its constructed defaults. A property added to both types must be added
        /// here and in the reverse helper, or it will be silently dropped on the way through this
        /// service.
        /// </summary>
        private void TranslateJobTypeDetailBusinessEntityToServiceObject(JobTypeDetail _objBE, ref JobTypeDetailSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.JobTypeDetailID = _objBE.JobTypeDetailID;
                _objSO.JobTypeID = _objBE.JobTypeID;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.Prefix = _objBE.Prefix;
                _objSO.Suffix = _objBE.Suffix;
                _objSO.Flags = _objBE.Flags;
                _objSO.BelongsTo = _objBE.BelongsTo;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// This is the mirror of the helper above and copies the same thirteen properties in the
        /// same order, so an object converted one way and then back keeps every mapped value. The
        /// target is filled in place and its reference is never reassigned.
        /// </summary>
        private void TranslateJobTypeDetailServiceObjectToBusinessEntity(JobTypeDetailSO _objSO, ref JobTypeDetail _objBE)
        {

            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.JobTypeDetailID = _objSO.JobTypeDetailID;
                _objBE.JobTypeID = _objSO.JobTypeID;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.Prefix = _objSO.Prefix;
                _objBE.Suffix = _objSO.Suffix;
                _objBE.Flags = _objSO.Flags;
                _objBE.BelongsTo = _objSO.BelongsTo;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }

        #endregion Private Methods

    }
}
