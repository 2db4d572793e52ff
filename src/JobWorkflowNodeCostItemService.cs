/*
 * Exposes job workflow node cost items to callers as service objects, passing each request through
 * to a JobWorkflowNodeCostItemDataController. Reads fetch business entities and copy them into
 * service objects with TranslateJobWorkflowNodeCostItemBusinessEntityToServiceObject; writes copy
 * service objects into business entities with the reverse translator before handing them to the
 * controller. The class holds no fields, and each call creates its own controller, so calls share
 * no state. All ten public methods log any exception through BVLogger and then rethrow it
 * unchanged.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class JobWorkflowNodeCostItemService
    {
        /// <summary>
        /// Fetches one record by its ID and returns it as a service object. If GetOne returns null,
        /// the translator copies nothing, so the caller gets a new default
        /// JobWorkflowNodeCostItemSO rather than null.
        /// </summary>
        public JobWorkflowNodeCostItemSO GetJobWorkflowNodeCostItemByJobWorkflowNodeCostItemID(int id)
        {
            JobWorkflowNodeCostItemSO _objSO = new JobWorkflowNodeCostItemSO();
            try
            {
                JobWorkflowNodeCostItem _objBE = new JobWorkflowNodeCostItemDataController().GetOne(id);
                TranslateJobWorkflowNodeCostItemBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception _objException)
            {
                // The bare throw rethrows the original exception with its stack trace intact, so
                // callers see the controller's failure and not a new one raised here.
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowNodeCostItemService Class -> BraveNor.LIMS.ServicesLibrary", _objException);
                throw;
            }

            return _objSO;
        }

        /// <summary>
        /// Translates the controller's results in the order GetMany returns them. The output has
        /// one service object per returned entity, so its length follows the controller's result,
        /// not the number of IDs passed in.
        /// </summary>
        public List<JobWorkflowNodeCostItemSO> GetManyJobWorkflowNodeCostItem(List<int> id)
        {
            List<JobWorkflowNodeCostItemSO> _objListSO = new List<JobWorkflowNodeCostItemSO>();
            try
            {
                List<JobWorkflowNodeCostItem> _objLstBE = new JobWorkflowNodeCostItemDataController().GetMany(id);
                foreach (JobWorkflowNodeCostItem item in _objLstBE)
                {
                    JobWorkflowNodeCostItemSO _objSO = new JobWorkflowNodeCostItemSO();
                    TranslateJobWorkflowNodeCostItemBusinessEntityToServiceObject(item, ref _objSO);
                    _objListSO.Add(_objSO);
                }
            }
            catch (Exception _objException)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowNodeCostItemService Class -> BraveNor.LIMS.ServicesLibrary", _objException);
                throw;
            }

            return _objListSO;
        }

        /// <summary>
        /// Fetches every record the controller's GetAll returns and converts each one to a service
        /// object. An empty result gives an empty list.
        /// </summary>
        public List<JobWorkflowNodeCostItemSO> GetAllJobWorkflowNodeCostItem()
        {
            List<JobWorkflowNodeCostItemSO> _objListSO = new List<JobWorkflowNodeCostItemSO>();
            try
            {
                List<JobWorkflowNodeCostItem> _objLstBE = new JobWorkflowNodeCostItemDataController().GetAll();
                foreach (JobWorkflowNodeCostItem item in _objLstBE)
                {
                    JobWorkflowNodeCostItemSO _objSO = new JobWorkflowNodeCostItemSO();
                    TranslateJobWorkflowNodeCostItemBusinessEntityToServiceObject(item, ref _objSO);
                    _objListSO.Add(_objSO);
                }
            }
            catch (Exception _objException)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowNodeCostItemService Class -> BraveNor.LIMS.ServicesLibrary", _objException);
                throw;
            }

            return _objListSO;
        }

        /// <summary>
        /// Inserts one record and returns the same object the caller passed in, not a copy. After
        /// InsertOne only CreatedBy, CreatedOn and JobWorkflowNodeCostItemID are copied back, so
        /// any other value the controller sets on the inserted entity is not seen by the caller.
        /// </summary>
        public JobWorkflowNodeCostItemSO InsertJobWorkflowNodeCostItem(JobWorkflowNodeCostItemSO JobWorkflowNodeCostItem)
        {
            try
            {
                JobWorkflowNodeCostItem _objBE = new JobWorkflowNodeCostItem();
                TranslateJobWorkflowNodeCostItemServiceObjectToBusinessEntity(JobWorkflowNodeCostItem, ref _objBE);
                JobWorkflowNodeCostItem _objInsertedBE = new JobWorkflowNodeCostItemDataController().InsertOne(_objBE);
                // These three copies are how a caller learns the new record's ID and creation
                // audit values. Without them, the returned object would keep whatever ID and
                // creation values it was sent with.
                JobWorkflowNodeCostItem.CreatedBy = _objInsertedBE.CreatedBy;
                JobWorkflowNodeCostItem.CreatedOn = _objInsertedBE.CreatedOn;
                JobWorkflowNodeCostItem.JobWorkflowNodeCostItemID = _objInsertedBE.JobWorkflowNodeCostItemID;

            }
            catch (Exception _objException)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowNodeCostItemService Class -> BraveNor.LIMS.ServicesLibrary", _objException);
                throw;
            }
            return JobWorkflowNodeCostItem;
        }

        /// <summary>
        /// Unlike the single insert, this returns new service objects built from the controller's
        /// InsertMany result, and the caller's input objects are not updated. For example, three
        /// inputs are translated into three entities in input order, and the output then holds one
        /// object for each entity that InsertMany returns.
        /// </summary>
        public List<JobWorkflowNodeCostItemSO> InsertManyJobWorkflowNodeCostItem(List<JobWorkflowNodeCostItemSO> JobWorkflowNodeCostItem)
        {
            List<JobWorkflowNodeCostItemSO> _objListSO = new List<JobWorkflowNodeCostItemSO>();
            try
            {
                List<JobWorkflowNodeCostItem> _objLstBE = new List<JobWorkflowNodeCostItem>();
                foreach (JobWorkflowNodeCostItemSO item in JobWorkflowNodeCostItem)
                {
                    JobWorkflowNodeCostItem _objBE = new JobWorkflowNodeCostItem();
                    TranslateJobWorkflowNodeCostItemServiceObjectToBusinessEntity(item, ref _objBE);
                    _objLstBE.Add(_objBE);
                }

                // All entities go to the controller in a single call, and only after every input
                // has been translated. A failure in translation therefore happens before anything
                // is inserted.
                List<JobWorkflowNodeCostItem> _objLstInsertedBE = new JobWorkflowNodeCostItemDataController().InsertMany(_objLstBE);

                foreach (JobWorkflowNodeCostItem item in _objLstInsertedBE)
                {
                    JobWorkflowNodeCostItemSO _objSO = new JobWorkflowNodeCostItemSO();
                    TranslateJobWorkflowNodeCostItemBusinessEntityToServiceObject(item, ref _objSO);
                    _objListSO.Add(_objSO);
                }

            }
            catch (Exception _objException)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowNodeCostItemService Class -> BraveNor.LIMS.ServicesLibrary", _objException);
                throw;
            }
            return _objListSO;
        }

        /// <summary>
        /// Copies all 19 properties from the service object, including ID and audit fields, into a
        /// fresh entity and passes it to UpdateOne. The caller's object is not modified and nothing
        /// is returned.
        /// </summary>
        public void UpdateJobWorkflowNodeCostItem(JobWorkflowNodeCostItemSO JobWorkflowNodeCostItem)
        {
            try
            {
                JobWorkflowNodeCostItem _objBE = new JobWorkflowNodeCostItem();
                TranslateJobWorkflowNodeCostItemServiceObjectToBusinessEntity(JobWorkflowNodeCostItem, ref _objBE);
                new JobWorkflowNodeCostItemDataController().UpdateOne(_objBE);

            }
            catch (Exception _objException)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowNodeCostItemService Class -> BraveNor.LIMS.ServicesLibrary", _objException);
                throw;
            }
        }

        /// <summary>
        /// Builds the whole entity list before making a single UpdateMany call, so the controller
        /// receives the records in the order of the input list.
        /// </summary>
        public void UpdateManyJobWorkflowNodeCostItem(List<JobWorkflowNodeCostItemSO> JobWorkflowNodeCostItem)
        {
            try
            {
                List<JobWorkflowNodeCostItem> _objLstBE = new List<JobWorkflowNodeCostItem>();
                foreach (JobWorkflowNodeCostItemSO item in JobWorkflowNodeCostItem)
                {
                    JobWorkflowNodeCostItem _objBE = new JobWorkflowNodeCostItem();
                    TranslateJobWorkflowNodeCostItemServiceObjectToBusinessEntity(item, ref _objBE);
                    _objLstBE.Add(_objBE);
                }

                new JobWorkflowNodeCostItemDataController().UpdateMany(_objLstBE);

            }
            catch (Exception _objException)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowNodeCostItemService Class -> BraveNor.LIMS.ServicesLibrary", _objException);
                throw;
            }
        }

        /// <summary>
        /// Delete takes a full service object rather than an ID. The entire object is translated,
        /// so the controller receives every property the caller supplied, not just the key.
        /// </summary>
        public void DeleteJobWorkflowNodeCostItem(JobWorkflowNodeCostItemSO JobWorkflowNodeCostItem)
        {
            try
            {
                JobWorkflowNodeCostItem _objBE = new JobWorkflowNodeCostItem();
                TranslateJobWorkflowNodeCostItemServiceObjectToBusinessEntity(JobWorkflowNodeCostItem, ref _objBE);
                new JobWorkflowNodeCostItemDataController().DeleteOne(_objBE);

            }
            catch (Exception _objException)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowNodeCostItemService Class -> BraveNor.LIMS.ServicesLibrary", _objException);
                throw;
            }
        }

        /// <summary>
        /// Translates each input into an entity, keeping the input order, then passes the whole
        /// list to the controller in one DeleteMany call.
        /// </summary>
        public void DeleteManyJobWorkflowNodeCostItem(List<JobWorkflowNodeCostItemSO> JobWorkflowNodeCostItem)
        {
            try
            {
                List<JobWorkflowNodeCostItem> _objLstBE = new List<JobWorkflowNodeCostItem>();
                foreach (JobWorkflowNodeCostItemSO item in JobWorkflowNodeCostItem)
                {
                    JobWorkflowNodeCostItem _objBE = new JobWorkflowNodeCostItem();
                    TranslateJobWorkflowNodeCostItemServiceObjectToBusinessEntity(item, ref _objBE);
                    _objLstBE.Add(_objBE);
                }

                new JobWorkflowNodeCostItemDataController().DeleteMany(_objLstBE);

            }
            catch (Exception _objException)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowNodeCostItemService Class -> BraveNor.LIMS.ServicesLibrary", _objException);
                throw;
            }
        }


        /// <summary>
        /// Passes the search parameter unchanged to the controller's Search and converts each
        /// matching entity to a service object. Unlike the other list methods, it builds and
        /// returns the list inside the try block, so on failure nothing is returned and the
        /// exception is rethrown after logging.
        /// </summary>
        public List<JobWorkflowNodeCostItemSO> JobWorkflowNodeCostItemSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<JobWorkflowNodeCostItemSO> _objLstSO = new List<JobWorkflowNodeCostItemSO>();
                List<JobWorkflowNodeCostItem> _objLstBE = new JobWorkflowNodeCostItemDataController().Search(parameter);

                foreach (JobWorkflowNodeCostItem item in _objLstBE)
                {
                    JobWorkflowNodeCostItemSO _objSO = new JobWorkflowNodeCostItemSO();
                    TranslateJobWorkflowNodeCostItemBusinessEntityToServiceObject(item, ref _objSO);
                    _objLstSO.Add(_objSO);
                }

                return _objLstSO;

            }
            catch (Exception _objException)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowNodeCostItemService Class -> BraveNor.LIMS.ServicesLibrary", _objException);
                throw;
            }
        }
        /// <summary>
        /// Copies the same 19 properties as the reverse translator, one by one, onto an existing
        /// service object. If either argument is null, nothing is copied and the target keeps its
        /// current values, which for the callers here are the defaults of a newly constructed
        /// object.
        /// </summary>
        private void TranslateJobWorkflowNodeCostItemBusinessEntityToServiceObject(JobWorkflowNodeCostItem _objBE, ref JobWorkflowNodeCostItemSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                // RCount is copied as stored data. A property added to the entity or service
                // object is carried across only if it is also listed here and in the reverse
                // translator.
                _objSO.RCount = _objBE.RCount;

                _objSO.JobWorkflowNodeCostItemID = _objBE.JobWorkflowNodeCostItemID;

                _objSO.JobWorkflowNodeID = _objBE.JobWorkflowNodeID;

                _objSO.CostItemID = _objBE.CostItemID;

                _objSO.CostItemCategoryID = _objBE.CostItemCategoryID;

                _objSO.CostItemUnitID = _objBE.CostItemUnitID;

                _objSO.CostCode = _objBE.CostCode;

                _objSO.CostDesc = _objBE.CostDesc;

                _objSO.CostAmount = _objBE.CostAmount;

                _objSO.ObjectVal = _objBE.ObjectVal;

                _objSO.ObjectType = _objBE.ObjectType;

                _objSO.ObjectKey = _objBE.ObjectKey;

                _objSO.Active = _objBE.Active;

                _objSO.Flags = _objBE.Flags;

                _objSO.LocationID = _objBE.LocationID;

                // The audit fields pass through as they are, so a service object shows whatever
                // creation and update values the entity carried.
                _objSO.CreatedOn = _objBE.CreatedOn;

                _objSO.CreatedBy = _objBE.CreatedBy;

                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;

                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;

            }
        }
        /// <summary>
        /// Fills an existing entity from a service object, mirroring the other translator field for
        /// field. Callers always pass a newly constructed entity, so a null service object leaves
        /// that entity at its default values, and the default is what reaches the data controller.
        /// </summary>
        private void TranslateJobWorkflowNodeCostItemServiceObjectToBusinessEntity(JobWorkflowNodeCostItemSO _objSO, ref JobWorkflowNodeCostItem _objBE)
        {
            if (_objBE != null && _objSO != null)
            {

                _objBE.RCount = _objSO.RCount;

                // The ID travels from the service object into the entity, and UpdateOne and
                // DeleteOne receive this entity. For an insert, whatever ID the caller sends is
                // also passed to InsertOne.
                _objBE.JobWorkflowNodeCostItemID = _objSO.JobWorkflowNodeCostItemID;

                _objBE.JobWorkflowNodeID = _objSO.JobWorkflowNodeID;

                _objBE.CostItemID = _objSO.CostItemID;

                _objBE.CostItemCategoryID = _objSO.CostItemCategoryID;

                _objBE.CostItemUnitID = _objSO.CostItemUnitID;

                _objBE.CostCode = _objSO.CostCode;

                _objBE.CostDesc = _objSO.CostDesc;

                _objBE.CostAmount = _objSO.CostAmount;

                _objBE.ObjectVal = _objSO.ObjectVal;

                _objBE.ObjectType = _objSO.ObjectType;

                _objBE.ObjectKey = _objSO.ObjectKey;

                _objBE.Active = _objSO.Active;

                _objBE.Flags = _objSO.Flags;

                _objBE.LocationID = _objSO.LocationID;

                // CreatedOn and CreatedBy are copied from the caller on every write, so a caller
                // sending default values passes those defaults through to the controller on update
                // and delete as well as on insert.
                _objBE.CreatedOn = _objSO.CreatedOn;

                _objBE.CreatedBy = _objSO.CreatedBy;

                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;

                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;

            }
        }
    }
}
