/*
 * Bridges the service-object layer and the data layer for work center detail records, covering
 * reads, searches, inserts, updates, deletes and a bulk XML process call. Every public method
 * follows the same path: translate incoming service objects to business entities, call a fresh
 * WorkCenterDetailDataController, then translate any returned entities back into new service
 * objects. The two private translators copy the same thirteen properties in opposite directions,
 * so a field added to one must be added to the other. The service keeps no fields, so calls share
 * no state and need no particular order.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using BraveNor.Utilities;
namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Holds no instance state; each operation builds its own data controller, so one instance can
    /// serve any number of calls.
    /// </summary>
    public class WorkCenterDetailService
    {
        /// <summary>
        /// Returns a new service object filled from the entity with this id.
        /// </summary>
        public WorkCenterDetailSO GetWorkCenterDetailByWorkCenterDetailID(long id)
        {
            WorkCenterDetailSO ObjSO = new WorkCenterDetailSO();
            try
            {
                WorkCenterDetail ObjBE = new WorkCenterDetailDataController().GetOne(id);
                // If the controller yields null, the translator's null check skips copying, so the
                // caller gets an unpopulated WorkCenterDetailSO rather than null.
                this.TranslateWorkCenterDetailBusinessEntityToServiceObject(ObjBE, ref ObjSO);
            }
            catch (Exception ex)
            {
                // Every method logs with this same pattern and then uses a bare throw, which
                // rethrows the original exception with its stack trace intact, so callers still
                // see the data layer's failure.
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return ObjSO;
        }
        /// <summary>
        /// Output order and count follow whatever GetMany yields; an empty id list gives an empty
        /// result list, not null.
        /// </summary>
        public List<WorkCenterDetailSO> GetManyWorkCenterDetail(List<long> id)
        {
            List<WorkCenterDetailSO> ObjSOList = new List<WorkCenterDetailSO>();
            try
            {
                foreach (WorkCenterDetail ObjBE in new WorkCenterDetailDataController().GetMany(id))
                {
                    WorkCenterDetailSO ObjSO = new WorkCenterDetailSO();
                    this.TranslateWorkCenterDetailBusinessEntityToServiceObject(ObjBE, ref ObjSO);
                    ObjSOList.Add(ObjSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return ObjSOList;
        }
        /// <summary>
        /// Unlike the single-id lookup, a null entity in the enumerated results still produces an
        /// entry, an unpopulated service object, because the translator skips copying but the list
        /// add still runs.
        /// </summary>
        public List<WorkCenterDetailSO> GetAllWorkCenterDetail()
        {
            List<WorkCenterDetailSO> ObjSOList = new List<WorkCenterDetailSO>();
            try
            {
                foreach (WorkCenterDetail ObjBE in new WorkCenterDetailDataController().GetAll())
                {
                    WorkCenterDetailSO ObjSO = new WorkCenterDetailSO();
                    this.TranslateWorkCenterDetailBusinessEntityToServiceObject(ObjBE, ref ObjSO);
                    ObjSOList.Add(ObjSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return ObjSOList;
        }
        /// <summary>
        /// Returns the same instance that was passed in, not a new one, after writing back the
        /// server-assigned values.
        /// </summary>
        public WorkCenterDetailSO InsertWorkCenterDetail(WorkCenterDetailSO WorkCenterDetail)
        {
            try
            {
                WorkCenterDetail ObjBE = new WorkCenterDetail();
                this.TranslateWorkCenterDetailServiceObjectToBusinessEntity(WorkCenterDetail, ref ObjBE);
               
                // All thirteen mapped fields go to the data layer, including any CreatedBy,
                // CreatedOn and ID already set on the input.
                WorkCenterDetail Result = new WorkCenterDetailDataController().InsertOne(ObjBE);                    
                // Only CreatedBy, CreatedOn and WorkCenterDetailID are copied back from the
                // result; if InsertOne returned null, this line would throw, and the exception is
                // logged and rethrown. Other fields, such as LastUpdatedOn, keep the caller's
                // values even if the data layer changed them.
                WorkCenterDetail.CreatedBy = Result.CreatedBy;
                WorkCenterDetail.CreatedOn = Result.CreatedOn;
               
                WorkCenterDetail.WorkCenterDetailID = Result.WorkCenterDetailID;             
               
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return WorkCenterDetail;
        }
         
        /// <summary>
        /// Unlike InsertWorkCenterDetail, this returns freshly built service objects from the
        /// controller's result, so the input objects are left unchanged.
        /// </summary>
        public List<WorkCenterDetailSO> InsertManyWorkCenterDetail(List<WorkCenterDetailSO> WorkCenterDetail)
        {
            List<WorkCenterDetailSO> OutObjSOList = new List<WorkCenterDetailSO>();
            try
            {
                // The whole input is translated before the data call, so a translation failure
                // means InsertMany never runs. A null element becomes an empty entity because the
                // translator copies nothing into it.
                List<WorkCenterDetail> ObjBEList = new List<WorkCenterDetail>();
                foreach (WorkCenterDetailSO objSO in WorkCenterDetail)
                {
                    WorkCenterDetail ObjBE = new WorkCenterDetail();
                    this.TranslateWorkCenterDetailServiceObjectToBusinessEntity(objSO, ref ObjBE);
                    ObjBEList.Add(ObjBE);
                }
                // The returned list mirrors InsertMany's output, not the input list, so its count
                // and order depend on the controller.
                foreach (WorkCenterDetail ObjBE in new WorkCenterDetailDataController().InsertMany(ObjBEList))
                {
                    WorkCenterDetailSO ObjSO = new WorkCenterDetailSO();
                    this.TranslateWorkCenterDetailBusinessEntityToServiceObject(ObjBE, ref ObjSO);
                    OutObjSOList.Add(ObjSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return OutObjSOList;
        }
        /// <summary>
        /// Sends every mapped field, including CreatedBy and CreatedOn from the caller, so the
        /// service object must carry the full current record, not just changed values.
        /// </summary>
        public void UpdateWorkCenterDetail(WorkCenterDetailSO WorkCenterDetail)
        {
            try
            {
                WorkCenterDetail ObjBE = new WorkCenterDetail();
                this.TranslateWorkCenterDetailServiceObjectToBusinessEntity(WorkCenterDetail, ref ObjBE);               
                new WorkCenterDetailDataController().UpdateOne(ObjBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// A null list throws in the foreach before any update happens; the exception is logged and
        /// rethrown.
        /// </summary>
        public void UpdateManyWorkCenterDetail(List<WorkCenterDetailSO> WorkCenterDetail)
        {
            try
            {
                List<WorkCenterDetail> ObjBEList = new List<WorkCenterDetail>();
                foreach (WorkCenterDetailSO objSO in WorkCenterDetail)
                {
                    WorkCenterDetail ObjBE = new WorkCenterDetail();
                    this.TranslateWorkCenterDetailServiceObjectToBusinessEntity(objSO, ref ObjBE);
                    ObjBEList.Add(ObjBE);
                }
                // A single UpdateMany call receives the complete translated list, so the service
                // issues no per-item calls.
                new WorkCenterDetailDataController().UpdateMany(ObjBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// The full entity is built from the service object, not just its ID, and passed whole to
        /// DeleteOne.
        /// </summary>
        public void DeleteWorkCenterDetail(WorkCenterDetailSO WorkCenterDetail)
        {
            try
            {
                WorkCenterDetail ObjBE = new WorkCenterDetail();
                this.TranslateWorkCenterDetailServiceObjectToBusinessEntity(WorkCenterDetail, ref ObjBE);
                new WorkCenterDetailDataController().DeleteOne(ObjBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Translates all items first, then hands the entire list to DeleteMany in one call.
        /// </summary>
        public void DeleteManyWorkCenterDetail(List<WorkCenterDetailSO> WorkCenterDetail)
        {
            try
            {
                List<WorkCenterDetail> ObjBEList = new List<WorkCenterDetail>();
                foreach (WorkCenterDetailSO objSO in WorkCenterDetail)
                {
                    WorkCenterDetail ObjBE = new WorkCenterDetail();
                    this.TranslateWorkCenterDetailServiceObjectToBusinessEntity(objSO, ref ObjBE);
                    ObjBEList.Add(ObjBE);
                }
                new WorkCenterDetailDataController().DeleteMany(ObjBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// Passes the search parameter unchanged to the controller and maps each hit back. RCount
        /// is copied per row along with the other fields.
        /// </summary>
        public List<WorkCenterDetailSO> WorkCenterDetailSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<WorkCenterDetailSO> ObjSOList = new List<WorkCenterDetailSO>();
                foreach (WorkCenterDetail ObjBE in new WorkCenterDetailDataController().Search(parameter))
                {
                    WorkCenterDetailSO ObjSO = new WorkCenterDetailSO();
                    this.TranslateWorkCenterDetailBusinessEntityToServiceObject(ObjBE, ref ObjSO);
                    ObjSOList.Add(ObjSO);
                }
                // The return sits inside the try, so an exception thrown while enumerating the
                // search results is also logged and rethrown.
                return ObjSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates the items to entities, lets the controller process them as one batch, and
        /// returns new service objects built from whatever entities the controller yields.
        /// </summary>
        public List<WorkCenterDetailSO> ProcessManyWorkCenterDetailXML(List<WorkCenterDetailSO> items)
        {
            List<WorkCenterDetailSO> pReportList = new List<WorkCenterDetailSO>();
            try
            {
                List<WorkCenterDetail> objList = new List<WorkCenterDetail>();
                foreach (WorkCenterDetailSO objSO in items)
                {
                    WorkCenterDetail ObjBE = new WorkCenterDetail();
                    this.TranslateWorkCenterDetailServiceObjectToBusinessEntity(objSO, ref ObjBE);
                    objList.Add(ObjBE);
                }

                // The result can differ in count and content from the input, since it is whatever
                // the controller's batch method enumerates.
                foreach (WorkCenterDetail ObjBE in new WorkCenterDetailDataController().ProcessManyWorkCenterDetailXML(objList))
                {
                    WorkCenterDetailSO ObjSO = new WorkCenterDetailSO();
                    this.TranslateWorkCenterDetailBusinessEntityToServiceObject(ObjBE, ref ObjSO);
                    pReportList.Add(ObjSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return pReportList;
        }                
       
        /// <summary>
        /// Fills the caller's service object in place. The ref parameter is never reassigned, so
        /// the object passed in is the one populated.
        /// </summary>
        private void TranslateWorkCenterDetailBusinessEntityToServiceObject(WorkCenterDetail _objBE, ref WorkCenterDetailSO _objSO)
        {

            // If either side is null, nothing is copied and the target keeps its defaults. For
            // example, a null entity leaves WorkCenterDetailID at its default value.
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.WorkCenterDetailID = _objBE.WorkCenterDetailID;
                _objSO.WorkCenterDetailName = _objBE.WorkCenterDetailName;
                _objSO.WorkCenterID = _objBE.WorkCenterID;
                _objSO.DigestCode = _objBE.DigestCode;
                _objSO.AnalysisCode = _objBE.AnalysisCode;
                _objSO.Capacity = _objBE.Capacity;
                _objSO.Flags = _objBE.Flags;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.ActionRequired = _objBE.ActionRequired;

            }
        }
        /// <summary>
        /// Mirror of the entity-to-service mapping. Both translators must list the same properties,
        /// or values will be dropped in one direction during round trips.
        /// </summary>
        private void TranslateWorkCenterDetailServiceObjectToBusinessEntity(WorkCenterDetailSO _objSO, ref WorkCenterDetail _objBE)
        {

            // Same null guard as the reverse mapping: a null source leaves the new entity blank,
            // and the blank entity is still sent on to the data layer by the calling method.
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.WorkCenterDetailID = _objSO.WorkCenterDetailID;
                _objBE.WorkCenterDetailName = _objSO.WorkCenterDetailName;
                _objBE.WorkCenterID = _objSO.WorkCenterID;
                _objBE.DigestCode = _objSO.DigestCode;
                _objBE.AnalysisCode = _objSO.AnalysisCode;
                _objBE.Capacity = _objSO.Capacity;
                _objBE.Flags = _objSO.Flags;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.ActionRequired = _objSO.ActionRequired;

            }
        }        
    }
}
