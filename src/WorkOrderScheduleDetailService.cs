/*
 * Offers create, read, update, delete, search and bulk XML processing for work order schedule
 * detail records by converting between service objects (SO) and business entities (BE) around a
 * data controller. Each public method creates its own WorkOrderScheduleDetailDataController and
 * converts inputs with TranslateWorkOrderScheduleDetailServiceObjectToBusinessEntity. It then
 * calls the controller and maps any returned entities back with
 * TranslateWorkOrderScheduleDetailBusinessEntityToServiceObject. The class has no fields, so calls
 * share no state and need no particular order. Every public method logs a caught exception through
 * BVLogger and rethrows it with a bare throw, so callers still get the original exception and
 * stack trace.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Stateless facade: because nothing is stored between calls, one instance can be reused or a
    /// new one created per request without changing results.
    /// </summary>
    public class WorkOrderScheduleDetailService
    {
        /// <summary>
        /// Fetches one record through GetOne. If GetOne yields null, the translation's null check
        /// skips copying, so the caller gets a new SO with default property values rather than
        /// null.
        /// </summary>
        public WorkOrderScheduleDetailSO GetWorkOrderScheduleDetailByWorkOrderScheduleDetailID(int id)
        {
            WorkOrderScheduleDetailSO objSO = new WorkOrderScheduleDetailSO();

            try
            {
                WorkOrderScheduleDetailDataController objDC = new WorkOrderScheduleDetailDataController();
                WorkOrderScheduleDetail objBE = objDC.GetOne(id);
                // objSO is created before the try block so the return statement after it can see
                // it; translation fills that instance in place.
                TranslateWorkOrderScheduleDetailBusinessEntityToServiceObject(objBE, ref objSO);
            }
            catch (Exception ex)
            {
                // Logging happens before the rethrow so the failure is recorded even if a caller
                // swallows the exception.
                BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderScheduleDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return objSO;
        }

        /// <summary>
        /// Looks up several records at once. The list passed in goes straight to GetMany, so the
        /// count and order of results follow whatever the controller returns, not the order of the
        /// ids.
        /// </summary>
        public List<WorkOrderScheduleDetailSO> GetManyWorkOrderScheduleDetail(List<int> id)
        {
            List<WorkOrderScheduleDetailSO> lstObjSO = new List<WorkOrderScheduleDetailSO>();

            try
            {
                WorkOrderScheduleDetailDataController objDC = new WorkOrderScheduleDetailDataController();
                List<WorkOrderScheduleDetail> lstObjBE = objDC.GetMany(id);
                foreach (WorkOrderScheduleDetail objBE in lstObjBE)
                {
                    // A fresh SO per entity keeps the entries in the returned list independent;
                    // reusing one instance would make every entry the same object holding the last
                    // entity's values.
                    WorkOrderScheduleDetailSO objSO = new WorkOrderScheduleDetailSO();
                    TranslateWorkOrderScheduleDetailBusinessEntityToServiceObject(objBE, ref objSO);
                    lstObjSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderScheduleDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return lstObjSO;
        }

        /// <summary>
        /// Returns every record the controller's GetAll yields, each converted to a new SO in the
        /// controller's order.
        /// </summary>
        public List<WorkOrderScheduleDetailSO> GetAllWorkOrderScheduleDetail()
        {
            List<WorkOrderScheduleDetailSO> lstObjSO = new List<WorkOrderScheduleDetailSO>();

            try
            {
                WorkOrderScheduleDetailDataController objDC = new WorkOrderScheduleDetailDataController();
                List<WorkOrderScheduleDetail> lstObjBE = objDC.GetAll();
                foreach (WorkOrderScheduleDetail objBE in lstObjBE)
                {
                    WorkOrderScheduleDetailSO objSO = new WorkOrderScheduleDetailSO();
                    TranslateWorkOrderScheduleDetailBusinessEntityToServiceObject(objBE, ref objSO);
                    lstObjSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderScheduleDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return lstObjSO;
        }

        /// <summary>
        /// Inserts one record and returns the same SO instance the caller passed in, changed in
        /// place. Only CreatedBy, CreatedOn and WorkOrderScheduleDetailID are copied back from the
        /// stored entity. Any other value the insert may have set is not reflected in the returned
        /// object.
        /// </summary>
        public WorkOrderScheduleDetailSO InsertWorkOrderScheduleDetail(WorkOrderScheduleDetailSO WorkOrderScheduleDetail)
        {
            try
            {
                WorkOrderScheduleDetail objBE = new WorkOrderScheduleDetail();
                TranslateWorkOrderScheduleDetailServiceObjectToBusinessEntity(WorkOrderScheduleDetail, ref objBE);

                WorkOrderScheduleDetailDataController objDC = new WorkOrderScheduleDetailDataController();
                // objBE is replaced by the entity InsertOne returns, so the three copies below
                // read the stored values rather than the ones just sent.
                objBE = objDC.InsertOne(objBE);
                WorkOrderScheduleDetail.CreatedBy = objBE.CreatedBy;
                WorkOrderScheduleDetail.CreatedOn = objBE.CreatedOn;
                WorkOrderScheduleDetail.WorkOrderScheduleDetailID = objBE.WorkOrderScheduleDetailID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderScheduleDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return WorkOrderScheduleDetail;
        }

        /// <summary>
        /// Bulk insert that, unlike the single insert, leaves the caller's SOs untouched and
        /// returns new SOs built from the entities InsertMany hands back. lstobjBE holds the
        /// translated inputs and lstObjBE, differing only in letter case, holds the controller's
        /// results.
        /// </summary>
        public List<WorkOrderScheduleDetailSO> InsertManyWorkOrderScheduleDetail(List<WorkOrderScheduleDetailSO> WorkOrderScheduleDetail)
        {
            List<WorkOrderScheduleDetailSO> lstObjSO = new List<WorkOrderScheduleDetailSO>();

            try
            {
                List<WorkOrderScheduleDetail> lstobjBE = new List<WorkOrderScheduleDetail>();
                // All inputs are translated before the controller is called, so an exception
                // during translation means InsertMany is never reached.
                foreach (WorkOrderScheduleDetailSO objSO in WorkOrderScheduleDetail)
                {
                    WorkOrderScheduleDetail objBE = new WorkOrderScheduleDetail();
                    TranslateWorkOrderScheduleDetailServiceObjectToBusinessEntity(objSO, ref objBE);
                    lstobjBE.Add(objBE);
                }
                WorkOrderScheduleDetailDataController objDC = new WorkOrderScheduleDetailDataController();
                List<WorkOrderScheduleDetail> lstObjBE = objDC.InsertMany(lstobjBE);
                foreach (WorkOrderScheduleDetail objBE in lstObjBE)
                {
                    WorkOrderScheduleDetailSO objSO = new WorkOrderScheduleDetailSO();
                    TranslateWorkOrderScheduleDetailBusinessEntityToServiceObject(objBE, ref objSO);
                    lstObjSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderScheduleDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return lstObjSO;
        }

        /// <summary>
        /// Sends every mapped field, including CreatedBy and CreatedOn, to UpdateOne. Whatever the
        /// SO holds for those audit fields is passed through as is. Nothing is returned and the
        /// caller's SO is not changed.
        /// </summary>
        public void UpdateWorkOrderScheduleDetail(WorkOrderScheduleDetailSO WorkOrderScheduleDetail)
        {
            try
            {
                WorkOrderScheduleDetail objBE = new WorkOrderScheduleDetail();
                TranslateWorkOrderScheduleDetailServiceObjectToBusinessEntity(WorkOrderScheduleDetail, ref objBE);

                WorkOrderScheduleDetailDataController objDC = new WorkOrderScheduleDetailDataController();
                objDC.UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderScheduleDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates the whole list first and then makes a single UpdateMany call. With an empty
        /// list the controller is still called, with an empty list.
        /// </summary>
        public void UpdateManyWorkOrderScheduleDetail(List<WorkOrderScheduleDetailSO> WorkOrderScheduleDetail)
        {
            try
            {
                List<WorkOrderScheduleDetail> lstBE = new List<WorkOrderScheduleDetail>();
                foreach (WorkOrderScheduleDetailSO objSO in WorkOrderScheduleDetail)
                {
                    WorkOrderScheduleDetail objBE = new WorkOrderScheduleDetail();
                    TranslateWorkOrderScheduleDetailServiceObjectToBusinessEntity(objSO, ref objBE);
                    lstBE.Add(objBE);
                }
                WorkOrderScheduleDetailDataController objDC = new WorkOrderScheduleDetailDataController();
                objDC.UpdateMany(lstBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderScheduleDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates the whole SO, not just its key, before calling DeleteOne. Which of the copied
        /// fields the delete actually uses is decided by the controller.
        /// </summary>
        public void DeleteWorkOrderScheduleDetail(WorkOrderScheduleDetailSO WorkOrderScheduleDetail)
        {
            try
            {
                WorkOrderScheduleDetail objBE = new WorkOrderScheduleDetail();
                TranslateWorkOrderScheduleDetailServiceObjectToBusinessEntity(WorkOrderScheduleDetail, ref objBE);

                WorkOrderScheduleDetailDataController objDC = new WorkOrderScheduleDetailDataController();
                objDC.DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderScheduleDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Builds the full entity list and then deletes it with one DeleteMany call, mirroring
        /// UpdateManyWorkOrderScheduleDetail.
        /// </summary>
        public void DeleteManyWorkOrderScheduleDetail(List<WorkOrderScheduleDetailSO> WorkOrderScheduleDetail)
        {
            try
            {
                List<WorkOrderScheduleDetail> lstBE = new List<WorkOrderScheduleDetail>();
                foreach (WorkOrderScheduleDetailSO objSO in WorkOrderScheduleDetail)
                {
                    WorkOrderScheduleDetail objBE = new WorkOrderScheduleDetail();
                    TranslateWorkOrderScheduleDetailServiceObjectToBusinessEntity(objSO, ref objBE);
                    lstBE.Add(objBE);
                }
                WorkOrderScheduleDetailDataController objDC = new WorkOrderScheduleDetailDataController();
                objDC.DeleteMany(lstBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderScheduleDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the search parameter unchanged to the controller's Search and converts each hit
        /// to a new SO. The list is returned from inside the try block, so the catch handles
        /// failures in both the search and the conversion.
        /// </summary>
        public List<WorkOrderScheduleDetailSO> WorkOrderScheduleDetailSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<WorkOrderScheduleDetailSO> lstObjSO = new List<WorkOrderScheduleDetailSO>();
                WorkOrderScheduleDetailDataController objDC = new WorkOrderScheduleDetailDataController();
                List<WorkOrderScheduleDetail> lstObjBE = objDC.Search(parameter);

                foreach (WorkOrderScheduleDetail objBE in lstObjBE)
                {
                    WorkOrderScheduleDetailSO objSO = new WorkOrderScheduleDetailSO();
                    TranslateWorkOrderScheduleDetailBusinessEntityToServiceObject(objBE, ref objSO);
                    lstObjSO.Add(objSO);
                }
                return lstObjSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderScheduleDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }



        /// <summary>
        /// Translates all items, hands them to the controller's
        /// ProcessManyWorkOrderScheduleDetailXML in one call, and returns new SOs built from the
        /// entities that call returns. The returned list's length and order come from the
        /// controller, not from the input.
        /// </summary>
        public List<WorkOrderScheduleDetailSO> ProcessManyWorkOrderScheduleDetailXML(List<WorkOrderScheduleDetailSO> items)
        {
            List<WorkOrderScheduleDetailSO> lstObjSO = new List<WorkOrderScheduleDetailSO>();
            try
            {
                List<WorkOrderScheduleDetail> lstObjBE = new List<WorkOrderScheduleDetail>();
                foreach (WorkOrderScheduleDetailSO objSO in items)
                {
                    WorkOrderScheduleDetail objBE = new WorkOrderScheduleDetail();
                    TranslateWorkOrderScheduleDetailServiceObjectToBusinessEntity(objSO, ref objBE);
                    lstObjBE.Add(objBE);
                }
                WorkOrderScheduleDetailDataController objDC = new WorkOrderScheduleDetailDataController();
                List<WorkOrderScheduleDetail> lstObjReturnBE = objDC.ProcessManyWorkOrderScheduleDetailXML(lstObjBE);

                foreach (WorkOrderScheduleDetail objBE in lstObjReturnBE)
                {
                    WorkOrderScheduleDetailSO objSO = new WorkOrderScheduleDetailSO();
                    TranslateWorkOrderScheduleDetailBusinessEntityToServiceObject(objBE, ref objSO);
                    lstObjSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return lstObjSO;
        }


        /// <summary>
        /// Copies the 29 mapped properties from entity to service object, one assignment each. If
        /// either argument is null nothing is copied and the target keeps its current values; this
        /// is how a null lookup result becomes a default SO. The method writes into the passed
        /// object and never reassigns the reference, so the caller's variable still points at the
        /// same instance afterward.
        /// </summary>
        private void TranslateWorkOrderScheduleDetailBusinessEntityToServiceObject(WorkOrderScheduleDetail _objBE, ref WorkOrderScheduleDetailSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.WorkOrderScheduleDetailID = _objBE.WorkOrderScheduleDetailID;
                _objSO.BelongsTo = _objBE.BelongsTo;
                _objSO.RecordID = _objBE.RecordID;
                _objSO.IsDisabled = _objBE.IsDisabled;
                _objSO.IsDisabledOn = _objBE.IsDisabledOn;
                _objSO.IsDisabledBy = _objBE.IsDisabledBy;
                _objSO.TaskCategory = _objBE.TaskCategory;
                _objSO.Cost = _objBE.Cost;
                _objSO.TaskToPerform = _objBE.TaskToPerform;
                _objSO.Frequency = _objBE.Frequency;
                _objSO.WarningPeriod = _objBE.WarningPeriod;
                _objSO.GracePeriod = _objBE.GracePeriod;
                _objSO.WarningGracePeriod = _objBE.WarningGracePeriod;
                _objSO.SendWarningEmail = _objBE.SendWarningEmail;
                _objSO.NextEventDate = _objBE.NextEventDate;
                _objSO.RepetitionSetting = _objBE.RepetitionSetting;
                _objSO.MaxRuns = _objBE.MaxRuns;
                _objSO.RepetitionTypeID = _objBE.RepetitionTypeID;
                _objSO.Active = _objBE.Active;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.Flags = _objBE.Flags;
                _objSO.LastRunAt = _objBE.LastRunAt;
                _objSO.EndDateTime = _objBE.EndDateTime;
                _objSO.StartDateTime = _objBE.StartDateTime;
                _objSO.ActionRequired = _objBE.ActionRequired;

            }
        }

        /// <summary>
        /// Reverse of the entity-to-SO mapping, with the same field list in the same order. A
        /// property added to one side must be added to both methods, or it will be silently dropped
        /// in that direction on reads, inserts, updates, deletes or XML processing. Either argument
        /// being null leaves the entity unchanged.
        /// </summary>
        private void TranslateWorkOrderScheduleDetailServiceObjectToBusinessEntity(WorkOrderScheduleDetailSO _objSO, ref WorkOrderScheduleDetail _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.WorkOrderScheduleDetailID = _objSO.WorkOrderScheduleDetailID;
                _objBE.BelongsTo = _objSO.BelongsTo;
                _objBE.RecordID = _objSO.RecordID;
                _objBE.IsDisabled = _objSO.IsDisabled;
                _objBE.IsDisabledOn = _objSO.IsDisabledOn;
                _objBE.IsDisabledBy = _objSO.IsDisabledBy;
                _objBE.TaskCategory = _objSO.TaskCategory;
                _objBE.Cost = _objSO.Cost;
                _objBE.TaskToPerform = _objSO.TaskToPerform;
                _objBE.Frequency = _objSO.Frequency;
                _objBE.WarningPeriod = _objSO.WarningPeriod;
                _objBE.GracePeriod = _objSO.GracePeriod;
                _objBE.WarningGracePeriod = _objSO.WarningGracePeriod;
                _objBE.SendWarningEmail = _objSO.SendWarningEmail;
                _objBE.NextEventDate = _objSO.NextEventDate;
                _objBE.RepetitionSetting = _objSO.RepetitionSetting;
                _objBE.MaxRuns = _objSO.MaxRuns;
                _objBE.RepetitionTypeID = _objSO.RepetitionTypeID;
                _objBE.Active = _objSO.Active;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.Flags = _objSO.Flags;
                _objBE.LastRunAt = _objSO.LastRunAt;
                _objBE.EndDateTime = _objSO.EndDateTime;
                _objBE.StartDateTime = _objSO.StartDateTime;
                _objBE.ActionRequired = _objSO.ActionRequired;

            }
        }
    }
}
