/*
 * Exposes work center routing records as WorkCenterRoutingSO service objects on top of
 * WorkCenterRoutingDataController, which works with WorkCenterRouting business entities. Each
 * public method creates a fresh controller, translates any input objects into entities, makes one
 * controller call, and translates any returned entities back into new service objects. The class
 * holds no fields, so calls share no state and need no set order. Each public method logs any
 * exception through BVLogger and rethrows it with a bare throw, which keeps the original stack
 * trace. Two private translate methods copy the same sixteen properties, one in each direction.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using System;
using System.Collections.Generic;
using b = BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Stateless facade; inside the methods the name WorkCenterRouting read as a value is the
    /// parameter, while in declarations and after new it is the entity type.
    /// </summary>
    public class WorkCenterRoutingService
    {

        /// <summary>
        /// If GetOne yields null, the translate call does nothing and the caller gets a default
        /// WorkCenterRoutingSO rather than null, so callers can't test for a missing record with a
        /// null check.
        /// </summary>
        public b.WorkCenterRoutingSO GetWorkCenterRoutingByWorkCenterRoutingID(int id)
        {
            b.WorkCenterRoutingSO workCenterRouting = new b.WorkCenterRoutingSO();
            try
            {
                // A new controller is built on every call; no controller instance is kept between
                // calls.
                WorkCenterRouting objWorkCenterRouting = new WorkCenterRoutingDataController().GetOne(id);
                TranslateWorkCenterRoutingBusinessEntityToServiceObject(objWorkCenterRouting, ref workCenterRouting);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterRoutingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return workCenterRouting;
        }

        /// <summary>
        /// Results keep the order and count the controller's GetMany yields; a null entity in that
        /// sequence becomes a default service object rather than being skipped.
        /// </summary>
        public List<b.WorkCenterRoutingSO> GetManyWorkCenterRouting(List<int> id)
        {
            List<b.WorkCenterRoutingSO> WorkCenterRouting = new List<b.WorkCenterRoutingSO>();
            try
            {
                // A null id list or a null result from GetMany makes the foreach throw
                // NullReferenceException, which is logged and rethrown like any other failure.
                foreach (WorkCenterRouting item in new WorkCenterRoutingDataController().GetMany(id))
                {
                    b.WorkCenterRoutingSO WorkCenterRoutingobj = new b.WorkCenterRoutingSO();
                    TranslateWorkCenterRoutingBusinessEntityToServiceObject(item, ref WorkCenterRoutingobj);
                    WorkCenterRouting.Add(WorkCenterRoutingobj);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterRoutingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return WorkCenterRouting;
        }

        /// <summary>
        /// Same loop as GetManyWorkCenterRouting with no filter; an empty store gives an empty
        /// list, not null.
        /// </summary>
        public List<b.WorkCenterRoutingSO> GetAllWorkCenterRouting()
        {
            List<b.WorkCenterRoutingSO> WorkCenterRouting = new List<b.WorkCenterRoutingSO>();
            try
            {
                foreach (WorkCenterRouting item in new WorkCenterRoutingDataController().GetAll())
                {
                    b.WorkCenterRoutingSO WorkCenterRoutingobj = new b.WorkCenterRoutingSO();
                    TranslateWorkCenterRoutingBusinessEntityToServiceObject(item, ref WorkCenterRoutingobj);
                    WorkCenterRouting.Add(WorkCenterRoutingobj);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterRoutingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return WorkCenterRouting;
        }
        #region InsertOne
        /// <summary>
        /// Returns the same object the caller passed in, changed in place, not a copy.
        /// </summary>
        public WorkCenterRoutingSO InsertWorkCenterRouting(b.WorkCenterRoutingSO WorkCenterRouting)
        {
            try
            {
                WorkCenterRouting objWorkCenterRouting = new WorkCenterRouting();
                TranslateWorkCenterRoutingServiceObjectToBusinessEntity(WorkCenterRouting, ref objWorkCenterRouting);

                // If InsertOne returns null, the next line throws NullReferenceException, which is
                // logged and rethrown.
                WorkCenterRouting objWC = new WorkCenterRoutingDataController().InsertOne(objWorkCenterRouting);
                // Only CreatedBy, CreatedOn and WorkCenterRoutingID are copied back from the
                // stored entity; any other value the store sets stays as the caller sent it.
                WorkCenterRouting.CreatedBy = objWC.CreatedBy;
                WorkCenterRouting.CreatedOn = objWC.CreatedOn;
                WorkCenterRouting.WorkCenterRoutingID = objWC.WorkCenterRoutingID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterRoutingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return WorkCenterRouting;
        }
        #endregion

        #region InsertMany
        /// <summary>
        /// Unlike InsertWorkCenterRouting, the input objects are left untouched; new IDs and audit
        /// values reach the caller only through the returned list.
        /// </summary>
        public List<b.WorkCenterRoutingSO> InsertManyWorkCenterRouting(List<b.WorkCenterRoutingSO> WorkCenterRouting)
        {
            List<b.WorkCenterRoutingSO> list = new List<b.WorkCenterRoutingSO>();
            try
            {
                List<WorkCenterRouting> workCenterRouting = new List<WorkCenterRouting>();
                // First pass: all items are translated before the controller is called, so a null
                // input list fails here before anything is written.
                foreach (b.WorkCenterRoutingSO item in WorkCenterRouting)
                {
                    // A null item is not skipped: the translate call leaves this entity at its
                    // defaults and it is still sent to InsertMany.
                    WorkCenterRouting WorkCenterRoutingobj = new WorkCenterRouting();
                    TranslateWorkCenterRoutingServiceObjectToBusinessEntity(item, ref WorkCenterRoutingobj);
                    workCenterRouting.Add(WorkCenterRoutingobj);
                }
                // Second pass builds the result from what InsertMany returns, so its order and
                // length follow the controller, not the input list.
                foreach (WorkCenterRouting item in new WorkCenterRoutingDataController().InsertMany(workCenterRouting))
                {
                    b.WorkCenterRoutingSO WorkCenterRoutingobj = new b.WorkCenterRoutingSO();
                    TranslateWorkCenterRoutingBusinessEntityToServiceObject(item, ref WorkCenterRoutingobj);
                    list.Add(WorkCenterRoutingobj);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterRoutingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return list;
        }
        #endregion
        #region UpdateOne
        /// <summary>
        /// Every property, audit fields included, is sent as the caller set it; the caller's object
        /// is not refreshed afterwards.
        /// </summary>
        public void UpdateWorkCenterRouting(b.WorkCenterRoutingSO WorkCenterRouting)
        {
            try
            {
                WorkCenterRouting objWorkCenterRouting = new WorkCenterRouting();
                TranslateWorkCenterRoutingServiceObjectToBusinessEntity(WorkCenterRouting, ref objWorkCenterRouting);
                // Any change made to the entity by UpdateOne is not copied back, since the method
                // returns nothing.
                new WorkCenterRoutingDataController().UpdateOne(objWorkCenterRouting);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterRoutingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion
        #region UpdateMany
        /// <summary>
        /// All items go to the controller in one UpdateMany call rather than one call per item.
        /// </summary>
        public void UpdateManyWorkCenterRouting(List<b.WorkCenterRoutingSO> WorkCenterRouting)
        {
            try
            {
                List<WorkCenterRouting> workCenterRouting = new List<WorkCenterRouting>();
                foreach (b.WorkCenterRoutingSO item in WorkCenterRouting)
                {
                    // As in the insert path, a null item becomes a default entity and is still
                    // included in the batch.
                    WorkCenterRouting WorkCenterRoutingobj = new WorkCenterRouting();
                    TranslateWorkCenterRoutingServiceObjectToBusinessEntity(item, ref WorkCenterRoutingobj);
                    workCenterRouting.Add(WorkCenterRoutingobj);
                }
                new WorkCenterRoutingDataController().UpdateMany(workCenterRouting);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterRoutingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion
        #region DeleteOne
        /// <summary>
        /// The whole service object is translated, not just its ID, so the controller receives a
        /// complete entity.
        /// </summary>
        public void DeleteWorkCenterRouting(b.WorkCenterRoutingSO WorkCenterRouting)
        {
            try
            {
                WorkCenterRouting objWorkCenterRouting = new WorkCenterRouting();
                TranslateWorkCenterRoutingServiceObjectToBusinessEntity(WorkCenterRouting, ref objWorkCenterRouting);
                new WorkCenterRoutingDataController().DeleteOne(objWorkCenterRouting);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterRoutingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion
        #region DeleteMany
        /// <summary>
        /// Builds the full entity list first, then deletes it through a single DeleteMany call.
        /// </summary>
        public void DeleteManyWorkCenterRouting(List<b.WorkCenterRoutingSO> WorkCenterRouting)
        {
            try
            {
                List<WorkCenterRouting> workCenterRouting = new List<WorkCenterRouting>();
                foreach (b.WorkCenterRoutingSO item in WorkCenterRouting)
                {
                    WorkCenterRouting WorkCenterRoutingobj = new WorkCenterRouting();
                    TranslateWorkCenterRoutingServiceObjectToBusinessEntity(item, ref WorkCenterRoutingobj);
                    workCenterRouting.Add(WorkCenterRoutingobj);
                }
                new WorkCenterRoutingDataController().DeleteMany(workCenterRouting);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterRoutingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        /// <summary>
        /// The search parameter is passed to the controller unchanged; this method adds no
        /// filtering or paging of its own.
        /// </summary>
        public List<b.WorkCenterRoutingSO> WorkCenterRoutingSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<b.WorkCenterRoutingSO> workCenterRouting = new List<WorkCenterRoutingSO>();
                foreach (WorkCenterRouting item in new WorkCenterRoutingDataController().Search(parameter))
                {
                    b.WorkCenterRoutingSO workCenterRoutingobj = new b.WorkCenterRoutingSO();
                    TranslateWorkCenterRoutingBusinessEntityToServiceObject(item, ref workCenterRoutingobj);
                    workCenterRouting.Add(workCenterRoutingobj);
                }
                // Returns from inside the try, so an exception thrown while translating results is
                // still logged before it propagates.
                return workCenterRouting;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterRoutingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Same two-pass shape as InsertManyWorkCenterRouting: translate all inputs, make one
        /// controller call, then wrap each returned entity in a new service object.
        /// </summary>
        public List<b.WorkCenterRoutingSO> ProcessManyWorkCenterRoutingXML(List<b.WorkCenterRoutingSO> items)
        {
            List<b.WorkCenterRoutingSO> list = new List<b.WorkCenterRoutingSO>();
            try
            {
                List<WorkCenterRouting> workCenterRouting = new List<WorkCenterRouting>();
                foreach (b.WorkCenterRoutingSO item in items)
                {
                    WorkCenterRouting routingBE = new WorkCenterRouting();
                    TranslateWorkCenterRoutingServiceObjectToBusinessEntity(item, ref routingBE);
                    workCenterRouting.Add(routingBE);
                }
                // Result order and count come from the controller's
                // ProcessManyWorkCenterRoutingXML; the input objects are not updated.
                foreach (WorkCenterRouting processedRouting in new WorkCenterRoutingDataController().ProcessManyWorkCenterRoutingXML(workCenterRouting))
                {
                    b.WorkCenterRoutingSO WorkCenterRoutingobj = new b.WorkCenterRoutingSO();
                    TranslateWorkCenterRoutingBusinessEntityToServiceObject(processedRouting, ref WorkCenterRoutingobj);
                    list.Add(WorkCenterRoutingobj);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return list;
        }

        #region TranslateMethods
        /// <summary>
        /// Fills the caller's existing object in place; the ref parameter is never reassigned, so
        /// the caller's variable still points at the same object afterwards.
        /// </summary>
        private void TranslateWorkCenterRoutingBusinessEntityToServiceObject(WorkCenterRouting _objBE, ref WorkCenterRoutingSO _objSO)
        {
            // If either argument is null, nothing is copied and no exception is thrown; callers
            // get back whatever defaults the target already had.
            if (_objBE != null && _objSO != null)
            {
                // RCount travels with each record in both directions, alongside the stored
                // columns.
                _objSO.RCount = _objBE.RCount;
                _objSO.WorkCenterRoutingID = _objBE.WorkCenterRoutingID;
                _objSO.WorkCenterID = _objBE.WorkCenterID;
                _objSO.WorkCenterTypeID = _objBE.WorkCenterTypeID;
                _objSO.RoutingName = _objBE.RoutingName;
                _objSO.RoutingStep = _objBE.RoutingStep;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.DigestCode = _objBE.DigestCode;
                _objSO.AnalysisCode = _objBE.AnalysisCode;
                _objSO.Flags = _objBE.Flags;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.TrackingProcessID = _objBE.TrackingProcessID;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }
        /// <summary>
        /// Mirror of the method above; a property added to only one of the two methods will not
        /// survive a round trip through the controller.
        /// </summary>
        private void TranslateWorkCenterRoutingServiceObjectToBusinessEntity(WorkCenterRoutingSO _objSO, ref WorkCenterRouting _objBE)
        {
            // A null service object leaves the entity at its constructed defaults instead of
            // failing, which is how null list items reach the controller batch calls.
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.WorkCenterRoutingID = _objSO.WorkCenterRoutingID;
                _objBE.WorkCenterID = _objSO.WorkCenterID;
                _objBE.WorkCenterTypeID = _objSO.WorkCenterTypeID;
                _objBE.RoutingName = _objSO.RoutingName;
                _objBE.RoutingStep = _objSO.RoutingStep;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.DigestCode = _objSO.DigestCode;
                _objBE.AnalysisCode = _objSO.AnalysisCode;
                _objBE.Flags = _objSO.Flags;
                // Audit values are taken from the caller as given; this method neither sets nor
                // checks them.
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.TrackingProcessID = _objSO.TrackingProcessID;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
        #endregion TranslateMethods
    }
}
