/*
 * Moves work center records between service callers and the data layer by converting between the
 * caller-facing WorkCenterSO shape and the WorkCenter entity. Each public method creates its own
 * WorkCenterDataController, converts any input objects to entities with one private translator,
 * makes a single controller call, and converts returned entities back with the other translator.
 * No state survives between calls, so the methods can be used in any order. Every failure is
 * logged through BVLogger and then rethrown, so the caller still decides how to handle the error.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Holds no fields. Each method builds a new controller, so nothing carries over from one call
    /// to the next.
    /// </summary>
    public class WorkCenterService
    {

        /// <summary>
        /// Returns the work center with the given ID as a WorkCenterSO. The result object is
        /// created before the lookup, and the translator does nothing when the entity is null. If
        /// GetOne yields null, the caller therefore gets a default-valued WorkCenterSO, not null.
        /// </summary>
        public ServiceObjects.WorkCenterSO GetWorkCenterByWorkCenterID(int id)
        {
            ServiceObjects.WorkCenterSO objSO = new ServiceObjects.WorkCenterSO();
            try
            {
                // The controller is created inline for this one call and then dropped; no
                // controller instance is shared between methods or calls.
                WorkCenter objBE = new DAL.BusinessLogic.WorkCenterDataController().GetOne(id);
                TranslateWorkCenterBusinessEntityToServiceObject(objBE, ref objSO);
            }
            catch (Exception ex)
            {
                // The exception is logged with a fixed context message. The bare throw then
                // rethrows the same exception object with its original stack trace, unlike throw
                // ex, which would reset it.
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSO;
        }//GetWorkCenterByWorkCenterID

        /// <summary>
        /// Fetches several work centers in one controller call and maps each returned entity in the
        /// order GetMany supplies them. The output length follows the returned list, not the number
        /// of IDs requested.
        /// </summary>
        public List<ServiceObjects.WorkCenterSO> GetManyWorkCenter(List<int> id)
        {
            List<ServiceObjects.WorkCenterSO> list = new List<ServiceObjects.WorkCenterSO>();
            try
            {
                List<WorkCenter> objList = new DAL.BusinessLogic.WorkCenterDataController().GetMany(id);

                foreach (WorkCenter objBE in objList)
                {
                    // A fresh WorkCenterSO is needed on every pass. Reusing one instance would
                    // leave every list entry pointing at the same object, holding the last
                    // entity's values.
                    ServiceObjects.WorkCenterSO objSO = new ServiceObjects.WorkCenterSO();
                    TranslateWorkCenterBusinessEntityToServiceObject(objBE, ref objSO);
                    list.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return list;
        }//GetManyWorkCenter

        /// <summary>
        /// Uses the same mapping loop as GetManyWorkCenter, over every entity GetAll returns. An
        /// empty result produces an empty list, never null.
        /// </summary>
        public List<ServiceObjects.WorkCenterSO> GetAllWorkCenter()
        {
            List<ServiceObjects.WorkCenterSO> list = new List<ServiceObjects.WorkCenterSO>();
            try
            {
                List<WorkCenter> objList = new DAL.BusinessLogic.WorkCenterDataController().GetAll();

                foreach (WorkCenter objBE in objList)
                {
                    ServiceObjects.WorkCenterSO objSO = new ServiceObjects.WorkCenterSO();
                    TranslateWorkCenterBusinessEntityToServiceObject(objBE, ref objSO);
                    list.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return list;
        }//GetAllWorkCenter

        /// <summary>
        /// Inserts one work center and returns the very object the caller passed in. Only
        /// CreatedBy, CreatedOn and WorkCenterID are written back from the inserted entity; any
        /// other value the data layer sets stays in new_objBE. For example, an SO sent with
        /// WorkCenterID 0 comes back as the same instance, carrying whatever ID new_objBE holds.
        /// </summary>
        public ServiceObjects.WorkCenterSO InsertWorkCenter(ServiceObjects.WorkCenterSO WorkCenter)
        {
            try
            {
                WorkCenter objBE = new WorkCenter();
                TranslateWorkCenterServiceObjectToBusinessEntity(WorkCenter, ref objBE);
                WorkCenter new_objBE = new DAL.BusinessLogic.WorkCenterDataController().InsertOne(objBE);
                // These assignments change the argument itself, so the caller's reference sees the
                // new values even if it ignores the return value.
                WorkCenter.CreatedBy = new_objBE.CreatedBy;
                WorkCenter.CreatedOn = new_objBE.CreatedOn;
                WorkCenter.WorkCenterID = new_objBE.WorkCenterID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return WorkCenter;
        }//InsertWorkCenter

        /// <summary>
        /// Unlike InsertWorkCenter, this returns brand-new SO objects built from the controller's
        /// result list. The caller's input objects are not updated, and the output order follows
        /// what InsertMany returns.
        /// </summary>
        public List<ServiceObjects.WorkCenterSO> InsertManyWorkCenter(List<ServiceObjects.WorkCenterSO> WorkCenter)
        {
            List<ServiceObjects.WorkCenterSO> list = new List<ServiceObjects.WorkCenterSO>();
            try
            {
                // The whole input list is converted first, so the data layer receives the batch in
                // one InsertMany call rather than one call per item.
                List<WorkCenter> objList = new List<WorkCenter>();
                foreach (ServiceObjects.WorkCenterSO objSO in WorkCenter)
                {
                    WorkCenter objBE = new WorkCenter();
                    TranslateWorkCenterServiceObjectToBusinessEntity(objSO, ref objBE);
                    objList.Add(objBE);
                }

                List<WorkCenter> objResultList = new DAL.BusinessLogic.WorkCenterDataController().InsertMany(objList);

                foreach (WorkCenter objBE in objResultList)
                {
                    ServiceObjects.WorkCenterSO objSO = new ServiceObjects.WorkCenterSO();
                    TranslateWorkCenterBusinessEntityToServiceObject(objBE, ref objSO);
                    list.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return list;
        }//InsertManyWorkCenter

        /// <summary>
        /// Every mapped field goes to UpdateOne, including CreatedOn, CreatedBy, LastUpdatedOn and
        /// LastUpdatedBy taken from the caller's object. Nothing is read back, so the caller's
        /// object is not refreshed afterwards.
        /// </summary>
        public void UpdateWorkCenter(ServiceObjects.WorkCenterSO WorkCenter)
        {
            try
            {
                WorkCenter objBE = new WorkCenter();
                TranslateWorkCenterServiceObjectToBusinessEntity(WorkCenter, ref objBE);

                new DAL.BusinessLogic.WorkCenterDataController().UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }//UpdateWorkCenter

        /// <summary>
        /// Converts the whole list before one UpdateMany call. The method returns nothing, so
        /// callers get no per-item outcome.
        /// </summary>
        public void UpdateManyWorkCenter(List<ServiceObjects.WorkCenterSO> WorkCenter)
        {
            try
            {
                List<WorkCenter> objList = new List<WorkCenter>();
                foreach (ServiceObjects.WorkCenterSO objSO in WorkCenter)
                {
                    WorkCenter objBE = new WorkCenter();
                    TranslateWorkCenterServiceObjectToBusinessEntity(objSO, ref objBE);
                    objList.Add(objBE);
                }

                new DAL.BusinessLogic.WorkCenterDataController().UpdateMany(objList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }//UpdateManyWorkCenter

        /// <summary>
        /// DeleteOne receives a full entity translated from the SO, not just an ID. Which fields it
        /// uses to find the record is up to the controller.
        /// </summary>
        public void DeleteWorkCenter(ServiceObjects.WorkCenterSO WorkCenter)
        {
            try
            {
                WorkCenter objBE = new WorkCenter();
                TranslateWorkCenterServiceObjectToBusinessEntity(WorkCenter, ref objBE);

                new DAL.BusinessLogic.WorkCenterDataController().DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }//DeleteWorkCenter

        /// <summary>
        /// Converts all items and hands them to DeleteMany in a single call. A null list fails in
        /// the foreach, and that failure is logged and rethrown like any other.
        /// </summary>
        public void DeleteManyWorkCenter(List<ServiceObjects.WorkCenterSO> WorkCenter)
        {
            try
            {
                List<WorkCenter> objList = new List<WorkCenter>();
                foreach (ServiceObjects.WorkCenterSO objSO in WorkCenter)
                {
                    WorkCenter objBE = new WorkCenter();
                    TranslateWorkCenterServiceObjectToBusinessEntity(objSO, ref objBE);
                    objList.Add(objBE);
                }

                new DAL.BusinessLogic.WorkCenterDataController().DeleteMany(objList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }//DeleteManyWorkCenter

        /// <summary>
        /// Passes the search parameter to the controller unchanged and maps the matches. Here the
        /// list and the return sit inside the try, which gives the same result as the other
        /// methods' layout.
        /// </summary>
        public List<ServiceObjects.WorkCenterSO> WorkCenterSearch(ServiceObjects.WCFSearchParameter parameter)
        {
            try
            {
                List<ServiceObjects.WorkCenterSO> list = new List<ServiceObjects.WorkCenterSO>();

                List<WorkCenter> objList = new DAL.BusinessLogic.WorkCenterDataController().Search(parameter);

                foreach (WorkCenter objBE in objList)
                {
                    ServiceObjects.WorkCenterSO objSO = new ServiceObjects.WorkCenterSO();
                    TranslateWorkCenterBusinessEntityToServiceObject(objBE, ref objSO);
                    list.Add(objSO);
                }

                return list;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }//WorkCenterSearch

        /// <summary>
        /// Has the same shape as InsertManyWorkCenter: translate every input, make one
        /// ProcessManyWorkCenterXML controller call, and return fresh SOs built from whatever
        /// entities come back.
        /// </summary>
        public List<ServiceObjects.WorkCenterSO> ProcessManyWorkCenterXML(List<ServiceObjects.WorkCenterSO> items)
        {
            List<ServiceObjects.WorkCenterSO> list = new List<ServiceObjects.WorkCenterSO>();
            try
            {
                List<WorkCenter> objList = new List<WorkCenter>();
                foreach (ServiceObjects.WorkCenterSO objSO in items)
                {
                    WorkCenter objBE = new WorkCenter();
                    TranslateWorkCenterServiceObjectToBusinessEntity(objSO, ref objBE);
                    objList.Add(objBE);
                }

                List<WorkCenter> objResultList = new DAL.BusinessLogic.WorkCenterDataController().ProcessManyWorkCenterXML(objList);

                foreach (WorkCenter objBE in objResultList)
                {
                    ServiceObjects.WorkCenterSO objSO = new ServiceObjects.WorkCenterSO();
                    TranslateWorkCenterBusinessEntityToServiceObject(objBE, ref objSO);
                    list.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return list;
        }//ProcessManyWorkCenterXML

        /// <summary>
        /// Copies all sixteen fields one to one. The null check makes a null entity or a null
        /// target a silent no-op instead of an exception, which is how missing records turn into
        /// default objects. A field added to both WorkCenter and WorkCenterSO must be added here
        /// and in the reverse translator, or its value is lost on the round trip.
        /// </summary>
        private void TranslateWorkCenterBusinessEntityToServiceObject(WorkCenter _objBE, ref ServiceObjects.WorkCenterSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.WorkCenterID = _objBE.WorkCenterID;
                _objSO.WorkCenterName = _objBE.WorkCenterName;
                _objSO.WorkCenterTypeID = _objBE.WorkCenterTypeID;
                _objSO.Routing = _objBE.Routing;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.PreviousWorkCenterID = _objBE.PreviousWorkCenterID;
                _objSO.NextWorkCenterID = _objBE.NextWorkCenterID;
                _objSO.Active = _objBE.Active;
                _objSO.Flags = _objBE.Flags;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.Capacity = _objBE.Capacity;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }//TranslateWorkCenterBusinessEntityToServiceObject

        /// <summary>
        /// Mirrors the entity-to-SO copy over the same sixteen fields. A null SO leaves the freshly
        /// built entity at its defaults, and the calling method still passes that entity on to the
        /// controller.
        /// </summary>
        private void TranslateWorkCenterServiceObjectToBusinessEntity(ServiceObjects.WorkCenterSO _objSO, ref WorkCenter _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.WorkCenterID = _objSO.WorkCenterID;
                _objBE.WorkCenterName = _objSO.WorkCenterName;
                _objBE.WorkCenterTypeID = _objSO.WorkCenterTypeID;
                _objBE.Routing = _objSO.Routing;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.PreviousWorkCenterID = _objSO.PreviousWorkCenterID;
                _objBE.NextWorkCenterID = _objSO.NextWorkCenterID;
                _objBE.Active = _objSO.Active;
                _objBE.Flags = _objSO.Flags;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.Capacity = _objSO.Capacity;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }//TranslateWorkCenterServiceObjectToBusinessEntity

    }//WorkCenterService
}
