/*
 * Exposes work-type reads, inserts, updates, deletes and searches by moving data between
 * WorkTypeSO service objects and WorkType data entities. Each public method creates its own
 * WorkTypeDataController, so the class keeps no state and calls need no particular order. Reads
 * translate entities into service objects, while writes translate service objects into entities
 * before handing them to the controller. Every method logs any exception through BVLogger with the
 * same message text and then rethrows it with throw, which keeps the original stack trace.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL;
using BVLogger = BraveNor.Utilities.BVLogger;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class WorkTypeService
    {
        #region Select
        /// <summary>
        /// If GetOne returns null, the translation does nothing, and the caller gets a blank
        /// WorkTypeSO rather than null.
        /// </summary>
        public WorkTypeSO GetWorkTypeByWorkTypeID(int id)
        {
             WorkTypeSO _WorkTypeSO = new WorkTypeSO();
            try
            {
                DAL.BusinessLogic.WorkTypeDataController _WorkTypeDAL = new DAL.BusinessLogic.WorkTypeDataController();

                WorkType _WorkTypeBE = _WorkTypeDAL.GetOne(id);
                this.TranslateWorkTypeBusinessEntityToServiceObject(_WorkTypeBE, ref _WorkTypeSO);              
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkTypeService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
            return _WorkTypeSO;
        }

        /// <summary>
        /// The result holds one WorkTypeSO per entity that GetMany returns, in that order, so its
        /// count can differ from the number of ids passed in. If GetMany returns null, the foreach
        /// throws NullReferenceException, which is logged and rethrown.
        /// </summary>
        public List<WorkTypeSO> GetManyWorkType(List<int> id)
        {
            List<WorkTypeSO> _WorkTypeSOList = new List<WorkTypeSO>();
            try
            {
                DAL.BusinessLogic.WorkTypeDataController _WorkTypeDAL = new DAL.BusinessLogic.WorkTypeDataController();
                List<WorkType> _WorkTypeBEList = _WorkTypeDAL.GetMany(id);
                foreach (WorkType workType in _WorkTypeBEList)
                {
                    WorkTypeSO _WorkTypeSO = new WorkTypeSO();
                    this.TranslateWorkTypeBusinessEntityToServiceObject(workType, ref _WorkTypeSO);
                    _WorkTypeSOList.Add(_WorkTypeSO);
                }
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkTypeService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
            return _WorkTypeSOList;
        }

        /// <summary>
        /// The result has the same shape as GetManyWorkType but covers every entity GetAll returns.
        /// An empty result gives an empty list, not null.
        /// </summary>
        public List<WorkTypeSO> GetAllWorkType()
        {
            List<WorkTypeSO> _WorkTypeSOList = new List<WorkTypeSO>();
            try
            {
                DAL.BusinessLogic.WorkTypeDataController _WorkTypeDAL = new DAL.BusinessLogic.WorkTypeDataController();
                List<WorkType> _WorkTypeBEList = _WorkTypeDAL.GetAll();
                foreach (WorkType workType in _WorkTypeBEList)
                {
                    WorkTypeSO _WorkTypeSO = new WorkTypeSO();
                    this.TranslateWorkTypeBusinessEntityToServiceObject(workType, ref _WorkTypeSO);
                    _WorkTypeSOList.Add(_WorkTypeSO);
                }
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkTypeService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
            return _WorkTypeSOList;
        }
        #endregion

        #region Insert
        /// <summary>
        /// The input object is updated in place and returned. Only CreatedBy, CreatedOn and
        /// WorkTypeID are copied back from the entity InsertOne returns, so any other values the
        /// controller changes are not reflected.
        /// </summary>
        public WorkTypeSO InsertWorkType(WorkTypeSO WorkType)
        {
            try
            {
                WorkType _WorkTypeBE = new WorkType();
                this.TranslateWorkTypeServiceObjectToBusinessEntity(WorkType, ref _WorkTypeBE);

                DAL.BusinessLogic.WorkTypeDataController _WorkTypeDAL = new DAL.BusinessLogic.WorkTypeDataController();
                _WorkTypeBE = _WorkTypeDAL.InsertOne(_WorkTypeBE);
                WorkType.CreatedBy = _WorkTypeBE.CreatedBy;
                WorkType.CreatedOn = _WorkTypeBE.CreatedOn;
                WorkType.WorkTypeID = _WorkTypeBE.WorkTypeID;
                return WorkType;
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkTypeService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }

        /// <summary>
        /// Unlike InsertWorkType, this leaves the caller's objects untouched and builds fresh
        /// WorkTypeSOs from the entities InsertMany returns. Callers must read generated IDs from
        /// the returned list.
        /// </summary>
        public List<WorkTypeSO> InsertManyWorkType(List<WorkTypeSO> WorkType)
        {
            List<WorkTypeSO> _WorkTypeSOList = new List<WorkTypeSO>();
            try
            {
                List<WorkType> _WorkTypeBEList = new List<WorkType>();
                foreach (WorkTypeSO workType in WorkType)
                {
                    WorkType _WorkTypeBE = new WorkType();
                    this.TranslateWorkTypeServiceObjectToBusinessEntity(workType, ref _WorkTypeBE);
                    _WorkTypeBEList.Add(_WorkTypeBE);
                }
                DAL.BusinessLogic.WorkTypeDataController _WorkTypeDAL = new DAL.BusinessLogic.WorkTypeDataController();
                _WorkTypeBEList = _WorkTypeDAL.InsertMany(_WorkTypeBEList);

                foreach (WorkType workType in _WorkTypeBEList)
                {
                    WorkTypeSO _WorkTypeSO = new WorkTypeSO();
                    this.TranslateWorkTypeBusinessEntityToServiceObject(workType, ref _WorkTypeSO);
                    _WorkTypeSOList.Add(_WorkTypeSO);
                }
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkTypeService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
            return _WorkTypeSOList;
        }
        #endregion

        #region Update
        /// <summary>
        /// The translation copies all ten fields, including the creation and last-update values, so
        /// the entity given to UpdateOne carries exactly what the caller set on the service object.
        /// </summary>
        public void UpdateWorkType(WorkTypeSO WorkType)
        {
            try
            {
                WorkType _WorkTypeBE = new WorkType();
                this.TranslateWorkTypeServiceObjectToBusinessEntity(WorkType, ref _WorkTypeBE);

                DAL.BusinessLogic.WorkTypeDataController _WorkTypeDAL = new DAL.BusinessLogic.WorkTypeDataController();
                _WorkTypeDAL.UpdateOne(_WorkTypeBE);
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkTypeService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }

        /// <summary>
        /// Every item is translated before the controller is created, and a single UpdateMany call
        /// receives the whole list. A null list throws in the foreach before any data access.
        /// </summary>
        public void UpdateManyWorkType(List<WorkTypeSO> WorkType)
        {
            try
            {
                List<WorkType> _WorkTypeBEList = new List<WorkType>();
                foreach (WorkTypeSO workType in WorkType)
                {
                    WorkType _WorkTypeBE = new WorkType();
                    this.TranslateWorkTypeServiceObjectToBusinessEntity(workType, ref _WorkTypeBE);
                    _WorkTypeBEList.Add(_WorkTypeBE);
                }
                DAL.BusinessLogic.WorkTypeDataController _WorkTypeDAL = new DAL.BusinessLogic.WorkTypeDataController();
                _WorkTypeDAL.UpdateMany(_WorkTypeBEList);
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkTypeService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }
        #endregion

        #region Delete
        /// <summary>
        /// The controller receives a full entity built from every field of the service object, not
        /// just its ID.
        /// </summary>
        public void DeleteWorkType(WorkTypeSO WorkType)
        {
            try
            {
                WorkType _WorkTypeBE = new WorkType();
                this.TranslateWorkTypeServiceObjectToBusinessEntity(WorkType, ref _WorkTypeBE);

                DAL.BusinessLogic.WorkTypeDataController _WorkTypeDAL = new DAL.BusinessLogic.WorkTypeDataController();
                _WorkTypeDAL.DeleteOne(_WorkTypeBE);
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkTypeService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }

        /// <summary>
        /// This works like UpdateManyWorkType: all items are translated first and then passed in
        /// one DeleteMany call.
        /// </summary>
        public void DeleteManyWorkType(List<WorkTypeSO> WorkType)
        {
            try
            {
                List<WorkType> _WorkTypeBEList = new List<WorkType>();
                foreach (WorkTypeSO workType in WorkType)
                {
                    WorkType _WorkTypeBE = new WorkType();
                    this.TranslateWorkTypeServiceObjectToBusinessEntity(workType, ref _WorkTypeBE);
                    _WorkTypeBEList.Add(_WorkTypeBE);
                }
                DAL.BusinessLogic.WorkTypeDataController _WorkTypeDAL = new DAL.BusinessLogic.WorkTypeDataController();
                _WorkTypeDAL.DeleteMany(_WorkTypeBEList);
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkTypeService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }
        #endregion

        /// <summary>
        /// The parameter goes to the controller's Search unchanged. Each element it returns is
        /// taken as a WorkType and translated, so the output order follows the search result.
        /// </summary>
        public List<WorkTypeSO> WorkTypeSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<WorkTypeSO> _WorkTypeSOList = new List<WorkTypeSO>();
                var resultPair = new DAL.BusinessLogic.WorkTypeDataController().Search(parameter);
                foreach (WorkType workType in resultPair)
                {
                    WorkTypeSO _WorkTypeSO = new WorkTypeSO();
                    this.TranslateWorkTypeBusinessEntityToServiceObject(workType, ref _WorkTypeSO);
                    _WorkTypeSOList.Add(_WorkTypeSO);
                }

                return _WorkTypeSOList;
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkTypeService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }


        #region Translation
        /// <summary>
        /// Copies the same ten fields as the reverse translation, including RCount, and does
        /// nothing if either argument is null. The ref parameter is never reassigned, so callers
        /// see the changes through the instance they passed in. A field added to only one of the
        /// two methods would be lost on a round trip.
        /// </summary>
        private void TranslateWorkTypeBusinessEntityToServiceObject(WorkType _objBE, ref WorkTypeSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.WorkTypeID = _objBE.WorkTypeID;
                _objSO.WorkTypeName = _objBE.WorkTypeName;
                _objSO.WorkTypeDescription = _objBE.WorkTypeDescription;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.DivisionID = _objBE.DivisionID;
            }
        }
        /// <summary>
        /// Mirrors the entity-to-service-object translation field for field. Callers always pass a
        /// newly created entity, so any field not copied here reaches the controller with its
        /// default value.
        /// </summary>
        private void TranslateWorkTypeServiceObjectToBusinessEntity(WorkTypeSO _objSO, ref WorkType _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.WorkTypeID = _objSO.WorkTypeID;
                _objBE.WorkTypeName = _objSO.WorkTypeName;
                _objBE.WorkTypeDescription = _objSO.WorkTypeDescription;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.DivisionID = _objSO.DivisionID;
            }
        }
        #endregion

    }
}
