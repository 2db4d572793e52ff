/*
 * Moves work center type records between service callers and the data layer by converting between
 * the WorkCenterTypeSO shape and the WorkCenterType entity. Every public method makes a new
 * WorkCenterTypeDataController, converts its inputs with one private translator, calls exactly one
 * controller operation, and converts any returned entities back with the other translator. Nothing
 * is stored on the class, so calls are independent and need no particular order. Failures are
 * always logged through BVLogger and then rethrown unchanged.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Has no fields. Each method's controller lives only for that call, so nothing is shared
    /// between calls.
    /// </summary>
    public class WorkCenterTypeService
    {

        /// <summary>
        /// Returns one work center type by ID. The result object exists before the lookup, and the
        /// translator skips a null entity, so a null from GetOne reaches the caller as a
        /// default-valued WorkCenterTypeSO rather than null.
        /// </summary>
        public ServiceObjects.WorkCenterTypeSO GetWorkCenterTypeByWorkCenterTypeID(int id)
        {
            ServiceObjects.WorkCenterTypeSO objSO = new ServiceObjects.WorkCenterTypeSO();
            try
            {
                WorkCenterType objBE = new DAL.BusinessLogic.WorkCenterTypeDataController().GetOne(id);
                TranslateWorkCenterTypeBusinessEntityToServiceObject(objBE, ref objSO);
            }
            catch (Exception ex)
            {
                // The bare throw after logging keeps the original exception and its stack trace;
                // the same log-then-rethrow pattern closes every public method in this class.
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSO;
        }//GetWorkCenterTypeByWorkCenterTypeID

        /// <summary>
        /// Maps each entity GetMany returns, in the order returned. The result can be shorter or
        /// longer than the ID list, because its length follows the controller's output alone.
        /// </summary>
        public List<ServiceObjects.WorkCenterTypeSO> GetManyWorkCenterType(List<int> id)
        {
            List<ServiceObjects.WorkCenterTypeSO> list = new List<ServiceObjects.WorkCenterTypeSO>();
            try
            {
                List<WorkCenterType> objList = new DAL.BusinessLogic.WorkCenterTypeDataController().GetMany(id);

                foreach (WorkCenterType objBE in objList)
                {
                    // Each entity needs its own WorkCenterTypeSO. Sharing one instance would make
                    // every list element the same object, holding the final entity's values.
                    ServiceObjects.WorkCenterTypeSO objSO = new ServiceObjects.WorkCenterTypeSO();
                    TranslateWorkCenterTypeBusinessEntityToServiceObject(objBE, ref objSO);
                    list.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return list;
        }//GetManyWorkCenterType

        /// <summary>
        /// Same loop over everything GetAll returns. When there are no records, the caller receives
        /// an empty list, not null.
        /// </summary>
        public List<ServiceObjects.WorkCenterTypeSO> GetAllWorkCenterType()
        {
            List<ServiceObjects.WorkCenterTypeSO> list = new List<ServiceObjects.WorkCenterTypeSO>();
            try
            {
                List<WorkCenterType> objList = new DAL.BusinessLogic.WorkCenterTypeDataController().GetAll();

                foreach (WorkCenterType objBE in objList)
                {
                    ServiceObjects.WorkCenterTypeSO objSO = new ServiceObjects.WorkCenterTypeSO();
                    TranslateWorkCenterTypeBusinessEntityToServiceObject(objBE, ref objSO);
                    list.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return list;
        }//GetAllWorkCenterType

        /// <summary>
        /// Inserts one type and hands back the caller's own object after copying CreatedBy,
        /// CreatedOn and WorkCenterTypeID from the inserted entity. Other fields in new_objBE are
        /// not copied back. For example, an SO sent with WorkCenterTypeID 0 returns as the same
        /// reference, with the ID now taken from new_objBE.
        /// </summary>
        public ServiceObjects.WorkCenterTypeSO InsertWorkCenterType(ServiceObjects.WorkCenterTypeSO WorkCenterType)
        {
            try
            {
                WorkCenterType objBE = new WorkCenterType();
                TranslateWorkCenterTypeServiceObjectToBusinessEntity(WorkCenterType, ref objBE);
                WorkCenterType new_objBE = new DAL.BusinessLogic.WorkCenterTypeDataController().InsertOne(objBE);
                // These assignments change the argument in place, so any other reference the
                // caller holds to it sees the new ID and creation values.
                WorkCenterType.CreatedBy = new_objBE.CreatedBy;
                WorkCenterType.CreatedOn = new_objBE.CreatedOn;
                WorkCenterType.WorkCenterTypeID = new_objBE.WorkCenterTypeID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return WorkCenterType;
        }//InsertWorkCenterType

        /// <summary>
        /// Returns new SO objects made from InsertMany's results instead of updating the inputs.
        /// Callers must read IDs from the returned list, whose order is the controller's.
        /// </summary>
        public List<ServiceObjects.WorkCenterTypeSO> InsertManyWorkCenterType(List<ServiceObjects.WorkCenterTypeSO> WorkCenterType)
        {
            List<ServiceObjects.WorkCenterTypeSO> list = new List<ServiceObjects.WorkCenterTypeSO>();
            try
            {
                // The full batch is converted before the single InsertMany call, so the controller
                // always receives the whole list at once.
                List<WorkCenterType> objList = new List<WorkCenterType>();
                foreach (ServiceObjects.WorkCenterTypeSO objSO in WorkCenterType)
                {
                    WorkCenterType objBE = new WorkCenterType();
                    TranslateWorkCenterTypeServiceObjectToBusinessEntity(objSO, ref objBE);
                    objList.Add(objBE);
                }

                List<WorkCenterType> objResultList = new DAL.BusinessLogic.WorkCenterTypeDataController().InsertMany(objList);

                foreach (WorkCenterType objBE in objResultList)
                {
                    ServiceObjects.WorkCenterTypeSO objSO = new ServiceObjects.WorkCenterTypeSO();
                    TranslateWorkCenterTypeBusinessEntityToServiceObject(objBE, ref objSO);
                    list.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return list;
        }//InsertManyWorkCenterType

        /// <summary>
        /// Sends every mapped field to UpdateOne, including CreatedOn, CreatedBy, LastUpdatedOn and
        /// LastUpdatedBy as supplied by the caller. Nothing comes back, so the caller's object
        /// keeps its old values for anything the data layer might change.
        /// </summary>
        public void UpdateWorkCenterType(ServiceObjects.WorkCenterTypeSO WorkCenterType)
        {
            try
            {
                WorkCenterType objBE = new WorkCenterType();
                TranslateWorkCenterTypeServiceObjectToBusinessEntity(WorkCenterType, ref objBE);

                new DAL.BusinessLogic.WorkCenterTypeDataController().UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }//UpdateWorkCenterType

        /// <summary>
        /// Converts the list once and makes a single UpdateMany call. No per-item result is
        /// returned.
        /// </summary>
        public void UpdateManyWorkCenterType(List<ServiceObjects.WorkCenterTypeSO> WorkCenterType)
        {
            try
            {
                List<WorkCenterType> objList = new List<WorkCenterType>();
                foreach (ServiceObjects.WorkCenterTypeSO objSO in WorkCenterType)
                {
                    WorkCenterType objBE = new WorkCenterType();
                    TranslateWorkCenterTypeServiceObjectToBusinessEntity(objSO, ref objBE);
                    objList.Add(objBE);
                }

                new DAL.BusinessLogic.WorkCenterTypeDataController().UpdateMany(objList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }//UpdateManyWorkCenterType

        /// <summary>
        /// DeleteOne receives the complete translated entity, not only its ID. How the record is
        /// matched is decided by the controller.
        /// </summary>
        public void DeleteWorkCenterType(ServiceObjects.WorkCenterTypeSO WorkCenterType)
        {
            try
            {
                WorkCenterType objBE = new WorkCenterType();
                TranslateWorkCenterTypeServiceObjectToBusinessEntity(WorkCenterType, ref objBE);

                new DAL.BusinessLogic.WorkCenterTypeDataController().DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }//DeleteWorkCenterType

        /// <summary>
        /// Builds the whole entity list and deletes it through one DeleteMany call. A null input
        /// list throws in the foreach, and that exception is logged and rethrown.
        /// </summary>
        public void DeleteManyWorkCenterType(List<ServiceObjects.WorkCenterTypeSO> WorkCenterType)
        {
            try
            {
                List<WorkCenterType> objList = new List<WorkCenterType>();
                foreach (ServiceObjects.WorkCenterTypeSO objSO in WorkCenterType)
                {
                    WorkCenterType objBE = new WorkCenterType();
                    TranslateWorkCenterTypeServiceObjectToBusinessEntity(objSO, ref objBE);
                    objList.Add(objBE);
                }

                new DAL.BusinessLogic.WorkCenterTypeDataController().DeleteMany(objList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }//DeleteManyWorkCenterType

        /// <summary>
        /// Forwards the parameter to the controller's Search without inspecting it and maps each
        /// match. Keeping the list and the return inside the try does not change the outcome
        /// compared with the other methods.
        /// </summary>
        public List<ServiceObjects.WorkCenterTypeSO> WorkCenterTypeSearch(ServiceObjects.WCFSearchParameter parameter)
        {
            try
            {
                List<ServiceObjects.WorkCenterTypeSO> list = new List<ServiceObjects.WorkCenterTypeSO>();

                List<WorkCenterType> objList = new DAL.BusinessLogic.WorkCenterTypeDataController().Search(parameter);

                foreach (WorkCenterType objBE in objList)
                {
                    ServiceObjects.WorkCenterTypeSO objSO = new ServiceObjects.WorkCenterTypeSO();
                    TranslateWorkCenterTypeBusinessEntityToServiceObject(objBE, ref objSO);
                    list.Add(objSO);
                }

                return list;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkCenterTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }//WorkCenterTypeSearch

        /// <summary>
        /// Converts all inputs, makes one ProcessManyWorkCenterTypeXML call, and builds new SOs
        /// from its results. The caller's input objects stay untouched, as in
        /// InsertManyWorkCenterType.
        /// </summary>
        public List<ServiceObjects.WorkCenterTypeSO> ProcessManyWorkCenterTypeXML(List<ServiceObjects.WorkCenterTypeSO> items)
        {
            List<ServiceObjects.WorkCenterTypeSO> list = new List<ServiceObjects.WorkCenterTypeSO>();
            try
            {
                List<WorkCenterType> objList = new List<WorkCenterType>();
                foreach (ServiceObjects.WorkCenterTypeSO objSO in items)
                {
                    WorkCenterType objBE = new WorkCenterType();
                    TranslateWorkCenterTypeServiceObjectToBusinessEntity(objSO, ref objBE);
                    objList.Add(objBE);
                }

                List<WorkCenterType> objResultList = new DAL.BusinessLogic.WorkCenterTypeDataController().ProcessManyWorkCenterTypeXML(objList);

                foreach (WorkCenterType objBE in objResultList)
                {
                    ServiceObjects.WorkCenterTypeSO objSO = new ServiceObjects.WorkCenterTypeSO();
                    TranslateWorkCenterTypeBusinessEntityToServiceObject(objBE, ref objSO);
                    list.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return list;
        }//ProcessManyWorkCenterTypeXML

        /// <summary>
        /// Copies ten fields straight across. When either argument is null, the method returns
        /// without doing anything, which is why missing lookups produce default objects instead of
        /// errors. Adding a field to WorkCenterType and WorkCenterTypeSO means adding it here and
        /// in the reverse translator, or it silently drops on the way through.
        /// </summary>
        private void TranslateWorkCenterTypeBusinessEntityToServiceObject(WorkCenterType _objBE, ref ServiceObjects.WorkCenterTypeSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.WorkCenterTypeID = _objBE.WorkCenterTypeID;
                _objSO.WorkCenterTypeName = _objBE.WorkCenterTypeName;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.Flags = _objBE.Flags;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }//TranslateWorkCenterTypeBusinessEntityToServiceObject

        /// <summary>
        /// Reverse copy over the same ten fields. If the SO is null, the new entity keeps its
        /// default values and still goes on to the controller call that follows.
        /// </summary>
        private void TranslateWorkCenterTypeServiceObjectToBusinessEntity(ServiceObjects.WorkCenterTypeSO _objSO, ref WorkCenterType _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.WorkCenterTypeID = _objSO.WorkCenterTypeID;
                _objBE.WorkCenterTypeName = _objSO.WorkCenterTypeName;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.Flags = _objSO.Flags;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }//TranslateWorkCenterTypeServiceObjectToBusinessEntity

    }//WorkCenterTypeService
}
