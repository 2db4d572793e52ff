/*
 * Exposes create, read, update, delete, search and bulk XML-processing operations for work order
 * schedule actions. It maps between the WorkOrderScheduleActionSO service object and the
 * data-layer entity, and leaves all storage work to WorkOrderScheduleActionDataController. Every
 * public method builds a fresh data controller, translates its inputs to entities with the private
 * service-to-entity mapper, calls one controller method, and maps any returned entities back with
 * the entity-to-service mapper. The class holds no fields, so calls share no state and need no
 * particular order. Every failure is logged with BVLogger and then rethrown to the caller.
 */
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class WorkOrderScheduleActionService
    {
        /// <summary>
        /// Returns a service object for one ID. If the controller yields null, the null guard in
        /// the mapper skips all copying, so the caller gets a default-constructed
        /// WorkOrderScheduleActionSO rather than null.
        /// </summary>
        public WorkOrderScheduleActionSO GetWorkOrderScheduleActionByWorkOrderScheduleActionID(int id)
        {
            WorkOrderScheduleActionSO returnSO = new WorkOrderScheduleActionSO();
            // Each catch block in this class logs and then uses a bare throw, which keeps the
            // original stack trace, so callers see the controller's own exception type.
            try
            {
                var dataController = new WorkOrderScheduleActionDataController();
                var businessEntity = dataController.GetOne(id);
                TranslateWorkOrderScheduleActionBusinessEntityToServiceObject(businessEntity, ref returnSO);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderScheduleActionService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

            return returnSO;

        }
        /// <summary>
        /// Maps every entity the controller returns for the given IDs, in the order it returns
        /// them. The result length follows the controller, not the input: with IDs 3 and 7, two
        /// items come back only if the controller yields two entities. A null list is passed on to
        /// GetMany unchecked.
        /// </summary>
        public List<WorkOrderScheduleActionSO> GetManyWorkOrderScheduleAction(List<int> id)
        {
            List<WorkOrderScheduleActionSO> returnList = new List<WorkOrderScheduleActionSO>();
            try
            {
                var dataController = new WorkOrderScheduleActionDataController();
                var businessEntityList = dataController.GetMany(id);
                foreach (var businessEntity in businessEntityList)
                {
                    WorkOrderScheduleActionSO returnSO = new WorkOrderScheduleActionSO();
                    this.TranslateWorkOrderScheduleActionBusinessEntityToServiceObject(businessEntity, ref returnSO);
                    returnList.Add(returnSO);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderScheduleActionService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

            return returnList;

        }
        /// <summary>
        /// Uses the same mapping loop as GetManyWorkOrderScheduleAction on every entity that GetAll
        /// returns; no filtering or paging happens here.
        /// </summary>
        public List<WorkOrderScheduleActionSO> GetAllWorkOrderScheduleAction()
        {
            List<WorkOrderScheduleActionSO> returnList = new List<WorkOrderScheduleActionSO>();
            try
            {
                var dataController = new WorkOrderScheduleActionDataController();
                var businessEntityList = dataController.GetAll();
                foreach (var businessEntity in businessEntityList)
                {
                    WorkOrderScheduleActionSO returnSO = new WorkOrderScheduleActionSO();
                    this.TranslateWorkOrderScheduleActionBusinessEntityToServiceObject(businessEntity, ref returnSO);
                    returnList.Add(returnSO);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderScheduleActionService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

            return returnList;

        }
        /// <summary>
        /// Inserts one record and writes only the WorkOrderScheduleActionID back onto the caller's
        /// own object, which is then returned. Any other values on the inserted entity are not
        /// copied back.
        /// </summary>
        public WorkOrderScheduleActionSO InsertWorkOrderScheduleAction(WorkOrderScheduleActionSO WorkOrderScheduleAction)
        {
            try
            {
                var dataController = new WorkOrderScheduleActionDataController();
                var businessEntity = new DAL.BusinessEntities.WorkOrderScheduleAction();
                this.TranslateWorkOrderScheduleActionServiceObjectToBusinessEntity(WorkOrderScheduleAction, ref businessEntity);
                var insertedBusinessEntity = dataController.InsertOne(businessEntity);
                // The key is read from the entity that InsertOne returns, not from businessEntity,
                // so this relies on the controller handing back the inserted entity.
                WorkOrderScheduleAction.WorkOrderScheduleActionID = insertedBusinessEntity.WorkOrderScheduleActionID;
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderScheduleActionService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

            return WorkOrderScheduleAction;
        }
        /// <summary>
        /// Unlike the single insert, this returns new service objects built from the entities that
        /// InsertMany hands back. The caller's input objects are left unchanged and their IDs are
        /// not filled in.
        /// </summary>
        public List<WorkOrderScheduleActionSO> InsertManyWorkOrderScheduleAction(List<WorkOrderScheduleActionSO> WorkOrderScheduleAction)
        {
            List<WorkOrderScheduleActionSO> returnList = new List<WorkOrderScheduleActionSO>();
            try
            {

                var dataController = new WorkOrderScheduleActionDataController();
                var businessEntityList = new List<DAL.BusinessEntities.WorkOrderScheduleAction>();
                // Here the loop variable businessEntity holds a service object and serviceObject
                // holds the entity. A null input list makes this foreach throw a
                // NullReferenceException, which is logged and rethrown.
                foreach (var businessEntity in WorkOrderScheduleAction)
                {
                    var serviceObject = new DAL.BusinessEntities.WorkOrderScheduleAction();
                    TranslateWorkOrderScheduleActionServiceObjectToBusinessEntity(businessEntity, ref serviceObject);
                    businessEntityList.Add(serviceObject);
                }
                // All entities are passed in a single call, and only after the whole input list
                // has been translated.
                var insertedBusinessEntityList = dataController.InsertMany(businessEntityList);
                foreach (var insertedBusinessEntity in insertedBusinessEntityList)
                {
                    var serviceObject = new WorkOrderScheduleActionSO();
                    TranslateWorkOrderScheduleActionBusinessEntityToServiceObject(insertedBusinessEntity, ref serviceObject);
                    returnList.Add(serviceObject);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderScheduleActionService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

            return returnList;
        }
        /// <summary>
        /// Copies every mapped field, including the ID, into a new entity and passes it to
        /// UpdateOne. Fields the caller left at default values are sent as those defaults rather
        /// than skipped.
        /// </summary>
        public void UpdateWorkOrderScheduleAction(WorkOrderScheduleActionSO WorkOrderScheduleAction)
        {
            try
            {
                var dataController = new WorkOrderScheduleActionDataController();
                var businessEntity = new DAL.BusinessEntities.WorkOrderScheduleAction();
                this.TranslateWorkOrderScheduleActionServiceObjectToBusinessEntity(WorkOrderScheduleAction, ref businessEntity);
                dataController.UpdateOne(businessEntity);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderScheduleActionService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

        }
        /// <summary>
        /// Builds one entity per input object, keeping input order, and hands the whole list to
        /// UpdateMany. Nothing is returned, so callers learn of a failure only through the rethrown
        /// exception.
        /// </summary>
        public void UpdateManyWorkOrderScheduleAction(List<WorkOrderScheduleActionSO> WorkOrderScheduleAction)
        {
            try
            {
                var dataController = new WorkOrderScheduleActionDataController();
                var businessEntityList = new List<DAL.BusinessEntities.WorkOrderScheduleAction>();
                foreach (var serviceObject in WorkOrderScheduleAction)
                {
                    var businessEntity = new DAL.BusinessEntities.WorkOrderScheduleAction();
                    TranslateWorkOrderScheduleActionServiceObjectToBusinessEntity(serviceObject, ref businessEntity);
                    businessEntityList.Add(businessEntity);
                }
                dataController.UpdateMany(businessEntityList);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderScheduleActionService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

        }
        /// <summary>
        /// The whole object is translated before deletion, not just its ID, so the controller
        /// receives every mapped field.
        /// </summary>
        public void DeleteWorkOrderScheduleAction(WorkOrderScheduleActionSO WorkOrderScheduleAction)
        {
            try
            {
                var dataController = new WorkOrderScheduleActionDataController();
                var businessEntity = new DAL.BusinessEntities.WorkOrderScheduleAction();
                this.TranslateWorkOrderScheduleActionServiceObjectToBusinessEntity(WorkOrderScheduleAction, ref businessEntity);
                dataController.DeleteOne(businessEntity);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderScheduleActionService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

        }
        /// <summary>
        /// Bulk form of the delete above. An empty input list reaches DeleteMany as an empty entity
        /// list.
        /// </summary>
        public void DeleteManyWorkOrderScheduleAction(List<WorkOrderScheduleActionSO> WorkOrderScheduleAction)
        {
            try
            {
                var dataController = new WorkOrderScheduleActionDataController();
                var businessEntityList = new List<DAL.BusinessEntities.WorkOrderScheduleAction>();
                foreach (var serviceObject in WorkOrderScheduleAction)
                {
                    var businessEntity = new DAL.BusinessEntities.WorkOrderScheduleAction();
                    TranslateWorkOrderScheduleActionServiceObjectToBusinessEntity(serviceObject, ref businessEntity);
                    businessEntityList.Add(businessEntity);
                }
                dataController.DeleteMany(businessEntityList);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderScheduleActionService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

        }

        /// <summary>
        /// Passes the search parameter through untouched. Any filtering, sorting or paging is done
        /// by the controller's Search; this method only maps the results.
        /// </summary>
        public List<WorkOrderScheduleActionSO> WorkOrderScheduleActionSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<WorkOrderScheduleActionSO> serviceObjects = new List<WorkOrderScheduleActionSO>();
                var dataController = new WorkOrderScheduleActionDataController();
                var businessEntities = dataController.Search(parameter);
                foreach (var businessEntity in businessEntities)
                {
                    WorkOrderScheduleActionSO serviceObject = new WorkOrderScheduleActionSO();
                    TranslateWorkOrderScheduleActionBusinessEntityToServiceObject(businessEntity, ref serviceObject);
                    serviceObjects.Add(serviceObject);
                }
                // Because the return sits inside the try, an exception raised while enumerating
                // the controller's results is also caught, logged and rethrown.
                return serviceObjects;
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderScheduleActionService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// Translates the items, hands them to the controller's
        /// ProcessManyWorkOrderScheduleActionXML in one call, and maps back whatever entities it
        /// returns. As with InsertMany, callers get new objects and their inputs are not updated.
        /// </summary>
        public List<WorkOrderScheduleActionSO> ProcessManyWorkOrderScheduleActionXML(List<WorkOrderScheduleActionSO> items)
        {
            List<WorkOrderScheduleActionSO> returnList = new List<WorkOrderScheduleActionSO>();
            try
            {

                var dataController = new WorkOrderScheduleActionDataController();
                var businessEntityList = new List<DAL.BusinessEntities.WorkOrderScheduleAction>();
                foreach (var item in items)
                {
                    var serviceObject = new DAL.BusinessEntities.WorkOrderScheduleAction();
                    TranslateWorkOrderScheduleActionServiceObjectToBusinessEntity(item, ref serviceObject);
                    businessEntityList.Add(serviceObject);
                }
                var processedItems = dataController.ProcessManyWorkOrderScheduleActionXML(businessEntityList);
                foreach (var pbe in processedItems)
                {
                    var serviceObject = new WorkOrderScheduleActionSO();
                    TranslateWorkOrderScheduleActionBusinessEntityToServiceObject(pbe, ref serviceObject);
                    returnList.Add(serviceObject);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

            return returnList;
        }

        #region Private_Methods

        /// <summary>
        /// Copies the eight mapped properties from entity to service object, filling the passed
        /// object in place. If either argument is null it silently does nothing, which is why a
        /// null entity yields an empty service object instead of an error.
        /// </summary>
        private void TranslateWorkOrderScheduleActionBusinessEntityToServiceObject(DAL.BusinessEntities.WorkOrderScheduleAction _objBE, ref WorkOrderScheduleActionSO _objSO)
        {
            if ((_objBE != null) && (_objSO != null))
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.WorkOrderScheduleActionID = _objBE.WorkOrderScheduleActionID;
                _objSO.WorkOrderScheduleID = _objBE.WorkOrderScheduleID;
                _objSO.ExecutionDateTime = _objBE.ExecutionDateTime;
                _objSO.WorkOrderID = _objBE.WorkOrderID;
                _objSO.TaskID = _objBE.TaskID;
                _objSO.Flags = _objBE.Flags;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }
        /// <summary>
        /// Mirrors the mapper above with the same eight properties, RCount included, so a value
        /// survives a round trip only if it is listed in both. A property added to either type has
        /// to be added to both mappers.
        /// </summary>
        private void TranslateWorkOrderScheduleActionServiceObjectToBusinessEntity(WorkOrderScheduleActionSO _objSO, ref DAL.BusinessEntities.WorkOrderScheduleAction _objBE)
        {
            if ((_objBE != null) && (_objSO != null))
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.WorkOrderScheduleActionID = _objSO.WorkOrderScheduleActionID;
                _objBE.WorkOrderScheduleID = _objSO.WorkOrderScheduleID;
                _objBE.ExecutionDateTime = _objSO.ExecutionDateTime;
                _objBE.WorkOrderID = _objSO.WorkOrderID;
                _objBE.TaskID = _objSO.TaskID;
                _objBE.Flags = _objSO.Flags;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
        #endregion
    }
}
