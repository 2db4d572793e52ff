/*
 * Exposes read, insert, update, delete, search and batch operations on tasks by converting between
 * service-side TaskSO objects and data-layer Task entities, and handing the entities to a new
 * TaskDataController on each call. Reads map each returned entity to a fresh TaskSO, and writes
 * map each incoming TaskSO to a fresh Task before the controller call. Two private translators
 * copy the same thirteen fields in opposite directions, so a field added to one must be added to
 * both. The class holds no fields, so calls share no state and need no particular order. Every
 * public method logs a failure with BVLogger and then rethrows it.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using System.ServiceModel;
using BraveNor.Utilities;
namespace BraveNor.LIMS.ServicesLibrary
{
#region class LIMSServicesLib
/// <summary>
/// Holds no state of its own: every public method creates its own TaskDataController and its own
/// result objects.
/// </summary>
public class TaskService
{
            #region public members
            /// <summary>
            /// Starts with an empty TaskSO so that, if GetOne yields null, the translator skips
            /// copying and the caller gets a default-valued object rather than null.
            /// </summary>
            public TaskSO GetTaskByTaskID(int id)
            {
                TaskSO obj = new TaskSO();
                
                try
                {
                    Task obBE = new TaskDataController().GetOne(id);
                    TranslateTaskBusinessEntityToServiceObject(obBE, ref obj);
                }
                catch (Exception ex)
                {
                    
                    BVLogger.LogException("Error in OblavanServiceLibrary TaskService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                    // A bare throw rethrows the same exception with its original stack trace, so
                    // the caller still sees the failure after it has been logged.
                    throw;
                }
                
                return obj;
            }

            /// <summary>
            /// The count and order of the result follow the list GetMany returns, not the id list
            /// passed in, and each entity gets its own new TaskSO.
            /// </summary>
            public List<TaskSO> GetManyTask(List<int> id)
            {
                List<TaskSO> objList = new List<TaskSO>();
                try
                {
                    List<Task> objBEList = new TaskDataController().GetMany(id);

                    foreach (Task obBE in objBEList)
                    {
                        TaskSO obj = new TaskSO();
                        TranslateTaskBusinessEntityToServiceObject(obBE, ref obj);
                        objList.Add(obj);
                    }
                }
                catch (Exception ex)
                {
                    
                    BVLogger.LogException("Error in OblavanServiceLibrary TaskService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                    throw;
                }
                
                return objList;
            }

            /// <summary>
            /// Uses the same mapping loop as GetManyTask over the list GetAll returns; a null list
            /// would throw in the foreach and be logged and rethrown.
            /// </summary>
            public List<TaskSO> GetAllTask()
            {
                List<TaskSO> objList = new List<TaskSO>();
                try
                {
                    List<Task> objBEList = new TaskDataController().GetAll();

                    foreach (Task obBE in objBEList)
                    {
                        TaskSO obj = new TaskSO();
                        TranslateTaskBusinessEntityToServiceObject(obBE, ref obj);
                        objList.Add(obj);
                    }
                }
                catch (Exception ex)
                {
                    
                    BVLogger.LogException("Error in OblavanServiceLibrary TaskService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                    throw;
                }
                
                return objList;
            }

            /// <summary>
            /// Returns the same TaskSO instance it was given, updated in place: only CreatedBy,
            /// CreatedOn and TaskID are copied back from the entity InsertOne returns. For example,
            /// a task sent with TaskID 0 comes back holding whatever TaskID the returned entity
            /// carries, while any other field the data layer changed is not reflected.
            /// </summary>
            public TaskSO InsertTask(TaskSO Task)
            {
                try
                {
                    BraveNor.LIMS.DAL.BusinessEntities.Task obj = new BraveNor.LIMS.DAL.BusinessEntities.Task();
                    TranslateTaskServiceObjectToBusinessEntity(Task, ref obj);
                    BraveNor.LIMS.DAL.BusinessEntities.Task objReturn = new TaskDataController().InsertOne(obj);

                    Task.CreatedBy = objReturn.CreatedBy;
                    Task.CreatedOn = objReturn.CreatedOn;
                    Task.TaskID = objReturn.TaskID;
                    
                }
                catch (Exception ex)
                {
                    
                    BVLogger.LogException("Error in OblavanServiceLibrary TaskService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                    throw;
                }
                
                return Task;
            }

            /// <summary>
            /// Unlike InsertTask, this builds brand-new TaskSO objects from every entity InsertMany
            /// returns, so all thirteen fields come from the data layer and the input objects are
            /// left untouched.
            /// </summary>
            public List<TaskSO> InsertManyTask(List<TaskSO> Task)
            {
                List<TaskSO> objList = new List<TaskSO>();
                try
                {
                    List<BraveNor.LIMS.DAL.BusinessEntities.Task> objBEList = new List<BraveNor.LIMS.DAL.BusinessEntities.Task>();
                    // A null list throws here, before the controller is reached, and the exception
                    // is logged and rethrown.
                    foreach (TaskSO so in Task)
                    {
                        BraveNor.LIMS.DAL.BusinessEntities.Task obj = new BraveNor.LIMS.DAL.BusinessEntities.Task();
                        TranslateTaskServiceObjectToBusinessEntity(so, ref obj);
                        objBEList.Add(obj);
                    }
                    List<BraveNor.LIMS.DAL.BusinessEntities.Task> returnBEList = new TaskDataController().InsertMany(objBEList);
                    foreach (BraveNor.LIMS.DAL.BusinessEntities.Task obBE in returnBEList)
                    {
                        TaskSO obj = new TaskSO();
                        TranslateTaskBusinessEntityToServiceObject(obBE, ref obj);
                        objList.Add(obj);
                    }
                }
                catch (Exception ex)
                {
                    
                    BVLogger.LogException("Error in OblavanServiceLibrary TaskService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                    throw;
                }
                
                return objList;
            }

            /// <summary>
            /// The whole TaskSO is copied, so every field, including CreatedOn and CreatedBy,
            /// reaches UpdateOne exactly as the caller supplied it; nothing is returned to show the
            /// stored result.
            /// </summary>
            public void UpdateTask(TaskSO Task)
            {
                
                try
                {
                    BraveNor.LIMS.DAL.BusinessEntities.Task obj = new BraveNor.LIMS.DAL.BusinessEntities.Task();
                    TranslateTaskServiceObjectToBusinessEntity(Task, ref obj);
                    new TaskDataController().UpdateOne(obj);
                    
                }
                catch (Exception ex)
                {
                    
                    BVLogger.LogException("Error in OblavanServiceLibrary TaskService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                    throw;
                }
                
            }

            /// <summary>
            /// Every item is translated first, and the controller is called once with the complete
            /// list.
            /// </summary>
            public void UpdateManyTask(List<TaskSO> Task)
            {
                try
                {
                    List<BraveNor.LIMS.DAL.BusinessEntities.Task> objBEList = new List<BraveNor.LIMS.DAL.BusinessEntities.Task>();
                    foreach (TaskSO so in Task)
                    {
                        BraveNor.LIMS.DAL.BusinessEntities.Task obj = new BraveNor.LIMS.DAL.BusinessEntities.Task();
                        // A null element is not rejected: the translator skips it, and an entity
                        // with default values is added in its place.
                        TranslateTaskServiceObjectToBusinessEntity(so, ref obj);
                        objBEList.Add(obj);
                    }
                    new TaskDataController().UpdateMany(objBEList);
                }
                catch (Exception ex)
                {
                    
                    BVLogger.LogException("Error in OblavanServiceLibrary TaskService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                    throw;
                }
                
            }

            /// <summary>
            /// Translates the full TaskSO, not just its TaskID, so DeleteOne receives every field
            /// the caller set.
            /// </summary>
            public void DeleteTask(TaskSO Task)
            {
                
                try
                {
                    BraveNor.LIMS.DAL.BusinessEntities.Task obj = new BraveNor.LIMS.DAL.BusinessEntities.Task();
                    TranslateTaskServiceObjectToBusinessEntity(Task, ref obj);
                    new TaskDataController().DeleteOne(obj);
                    
                }
                catch (Exception ex)
                {
                    
                    BVLogger.LogException("Error in OblavanServiceLibrary TaskService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                    throw;
                }
                
            }

            /// <summary>
            /// Builds the entity list in the same way as UpdateManyTask, null elements included,
            /// and hands it to DeleteMany in a single call.
            /// </summary>
            public void DeleteManyTask(List<TaskSO> Task)
            {
                try
                {
                    List<BraveNor.LIMS.DAL.BusinessEntities.Task> objBEList = new List<BraveNor.LIMS.DAL.BusinessEntities.Task>();
                    foreach (TaskSO so in Task)
                    {
                        BraveNor.LIMS.DAL.BusinessEntities.Task obj = new BraveNor.LIMS.DAL.BusinessEntities.Task();
                        TranslateTaskServiceObjectToBusinessEntity(so, ref obj);
                        objBEList.Add(obj);
                    }
                    new TaskDataController().DeleteMany(objBEList);
                }
                catch (Exception ex)
                {
                    
                    BVLogger.LogException("Error in OblavanServiceLibrary TaskService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                    throw;
                }
                
            }

            /// <summary>
            /// The search parameter goes to the controller's Search unchanged, and the result list
            /// is built and returned inside the try, so a mapping failure is logged like a query
            /// failure.
            /// </summary>
            public List<TaskSO> TaskSearch(WCFSearchParameter parameter)
            {
                try
                {
                    List<TaskSO> objList = new List<TaskSO>();
                    List<Task> objBEList = new TaskDataController().Search(parameter);

                    foreach (Task obBE in objBEList)
                    {
                        TaskSO obj = new TaskSO();
                        TranslateTaskBusinessEntityToServiceObject(obBE, ref obj);
                        objList.Add(obj);
                    }
                    return objList;
                }
                catch (Exception ex)
                {
                    
                    BVLogger.LogException("Error in OblavanServiceLibrary TaskService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                    throw;
                }
                
            }

            /// <summary>
            /// Makes a round trip: every incoming TaskSO becomes an entity, the whole list goes to
            /// the controller's ProcessManyTaskXML, and the returned entities are mapped to new
            /// TaskSO objects, as in InsertManyTask.
            /// </summary>
            public List<TaskSO> ProcessManyTaskXML(List<TaskSO> items)
            {
                List<TaskSO> objList = new List<TaskSO>();
                try
                { 
                    List<Task> objBEList = new List<Task>();
                    foreach (TaskSO SO in items)
                    {
                        Task obj = new Task();
                        TranslateTaskServiceObjectToBusinessEntity(SO, ref obj);
                        objBEList.Add(obj);
                    }
                    List<Task> returnBEList = new TaskDataController().ProcessManyTaskXML(objBEList);
                    foreach (Task SO in returnBEList)
                    {
                        TaskSO obj = new TaskSO();
                        TranslateTaskBusinessEntityToServiceObject(SO, ref obj);
                        objList.Add(obj);
                    }
                }
                catch (Exception ex)
                {
                    
                    BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                    throw;
                }
                
                 return objList;
            }

            #endregion

            #region private members
        /// <summary>
        /// Copies the thirteen fields from entity to service object in place; if either argument is
        /// null it does nothing, leaving the target with the values it already had. The method
        /// fills the passed object and never assigns a new one to the ref parameter.
        /// </summary>
        private void TranslateTaskBusinessEntityToServiceObject(Task _objBE, ref TaskSO _objSO)
        {
            if(_objBE !=null && _objSO!=null)
            {
                _objSO.RCount=_objBE.RCount;
                _objSO.TaskID=_objBE.TaskID;
                _objSO.DivisionID=_objBE.DivisionID;
                _objSO.Category=_objBE.Category;
                _objSO.Description=_objBE.Description;
                _objSO.CreatedOn=_objBE.CreatedOn;
                _objSO.CreatedBy=_objBE.CreatedBy;
                _objSO.LastUpdatedOn=_objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy=_objBE.LastUpdatedBy;
                _objSO.Active=_objBE.Active;
                _objSO.Flags=_objBE.Flags;
                _objSO.Type=_objBE.Type;
                _objSO.ActionRequired=_objBE.ActionRequired;
                
            }
        }
        /// <summary>
        /// Mirrors the entity-to-service translator, with the same null rule and the same field
        /// list; keep the two in step, or a field will survive only one direction of the round
        /// trip.
        /// </summary>
        private void TranslateTaskServiceObjectToBusinessEntity(TaskSO _objSO, ref Task _objBE)
        {
            if(_objBE!=null && _objSO!=null)
            {
                _objBE.RCount=_objSO.RCount;
                _objBE.TaskID=_objSO.TaskID;
                _objBE.DivisionID=_objSO.DivisionID;
                _objBE.Category=_objSO.Category;
                _objBE.Description=_objSO.Description;
                _objBE.CreatedOn=_objSO.CreatedOn;
                _objBE.CreatedBy=_objSO.CreatedBy;
                _objBE.LastUpdatedOn=_objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy=_objSO.LastUpdatedBy;
                _objBE.Active=_objSO.Active;
                _objBE.Flags=_objSO.Flags;
                _objBE.Type=_objSO.Type;
                _objBE.ActionRequired=_objSO.ActionRequired;
                
            }
        }
        #endregion

        }
#endregion
}
