/*
 * Maps temporary notification queue records between NotificationTempQueueSO and the
 * NotificationTempQueue entity used by NotificationTempQueueDataController, and forwards reads,
 * inserts, updates, deletes, searches and an XML batch call to that controller. Each public method
 * creates its own controller, so no state is shared across calls. PushNewNotificationTempQueueSos
 * is a guarded entry point: it skips the data layer for null or empty input and otherwise goes
 * through InsertManyNotificationTempQueue. The two private translators copy the same ten fields in
 * opposite directions, and every method with a try block logs failures through BVLogger and
 * rethrows them.
 */
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Holds no fields. Its translators carry no created or last-updated values, so those never
    /// pass to or from the controller through this class.
    /// </summary>
    public class NotificationTempQueueService
    {
        /// <summary>
        /// Takes an int ID, unlike the long ID in NotificationQueueService. If GetOne returns null,
        /// the caller gets a NotificationTempQueueSO with default values, not null, because the
        /// result object exists before the lookup.
        /// </summary>
        public NotificationTempQueueSO GetNotificationTempQueueByNotificationTempQueueID(int id)
        {
            NotificationTempQueueSO _objSO = new NotificationTempQueueSO();
            try
            {
                NotificationTempQueue _objBE = new NotificationTempQueueDataController().GetOne(id);
                TranslateNotificationTempQueueBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (System.Exception ex)
            {
                // Logging happens before the bare throw, so the exception reaches the caller with
                // its original stack trace after being recorded.
                BVLogger.LogException("Error in OblavanServiceLibrary NotificationTempQueueService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }
        /// <summary>
        /// Returns one SO per entity that GetMany yields, in that order. The count follows the
        /// controller's result, not the ID list, and a null entity in that result becomes a default
        /// SO.
        /// </summary>
        public List<NotificationTempQueueSO> GetManyNotificationTempQueue(List<int> id)
        {
            List<NotificationTempQueueSO> _lstNotificationTempQueue = new List<NotificationTempQueueSO>();
            try
            {
                List<NotificationTempQueue> _lstBENotificationTempQueue = new NotificationTempQueueDataController().GetMany(id);
                foreach (NotificationTempQueue _objBENotificationTempQueue in _lstBENotificationTempQueue)
                {
                    NotificationTempQueueSO _objSO = new NotificationTempQueueSO();
                    TranslateNotificationTempQueueBusinessEntityToServiceObject(_objBENotificationTempQueue, ref _objSO);
                    _lstNotificationTempQueue.Add(_objSO);
                }
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NotificationTempQueueService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _lstNotificationTempQueue;
        }
        /// <summary>
        /// Translates every row GetAll returns; an empty result gives an empty list rather than
        /// null.
        /// </summary>
        public List<NotificationTempQueueSO> GetAllNotificationTempQueue()
        {
            List<NotificationTempQueueSO> _lstNotificationTempQueue = new List<NotificationTempQueueSO>();
            try
            {
                List<NotificationTempQueue> _lstBENotificationTempQueue = new NotificationTempQueueDataController().GetAll();
                foreach (NotificationTempQueue _objBENotificationTempQueue in _lstBENotificationTempQueue)
                {
                    NotificationTempQueueSO _objSO = new NotificationTempQueueSO();
                    TranslateNotificationTempQueueBusinessEntityToServiceObject(_objBENotificationTempQueue, ref _objSO);
                    _lstNotificationTempQueue.Add(_objSO);
                }
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NotificationTempQueueService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _lstNotificationTempQueue;
        }
        /// <summary>
        /// Returns the caller's own SO, updated in place with only the NotificationTempQueueID of
        /// the inserted entity. Unlike InsertNotificationQueue in the other service, no created-by
        /// or created-on values are copied back, because this mapping has none.
        /// </summary>
        public NotificationTempQueueSO InsertNotificationTempQueue(NotificationTempQueueSO NotificationTempQueue)
        {

            try
            {
                NotificationTempQueue _objBENotificationTempQueue = new NotificationTempQueue();
                TranslateNotificationTempQueueServiceObjectToBusinessEntity(NotificationTempQueue, ref _objBENotificationTempQueue);
                // The reassignment lets the next line read the ID from the entity InsertOne
                // returns instead of from the pre-insert copy.
                _objBENotificationTempQueue = new NotificationTempQueueDataController().InsertOne(_objBENotificationTempQueue);
                NotificationTempQueue.NotificationTempQueueID = _objBENotificationTempQueue.NotificationTempQueueID;
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NotificationTempQueueService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return NotificationTempQueue;
        }
        /// <summary>
        /// Translates all inputs, inserts them with one InsertMany call, and returns new SO objects
        /// built from the controller's result; the input objects keep their old IDs. A null element
        /// becomes a default entity, because the translator skips copying from it. A null list
        /// throws in the foreach and is logged and rethrown.
        /// </summary>
        public List<NotificationTempQueueSO> InsertManyNotificationTempQueue(List<NotificationTempQueueSO> NotificationTempQueue)
        {
            List<NotificationTempQueueSO> _lstNotificationTempQueue = new List<NotificationTempQueueSO>();
            try
            {
                List<NotificationTempQueue> _lstBENotificationTempQueue = new List<NotificationTempQueue>();
                foreach (NotificationTempQueueSO _objSO in NotificationTempQueue)
                {
                    NotificationTempQueue _objBENotificationTempQueue = new NotificationTempQueue();
                    TranslateNotificationTempQueueServiceObjectToBusinessEntity(_objSO, ref _objBENotificationTempQueue);
                    _lstBENotificationTempQueue.Add(_objBENotificationTempQueue);
                }
                // This translates the returned list rather than the list sent, so the output
                // mirrors InsertMany's result.
                List<NotificationTempQueue> newlstBENotificationTempQueue = new NotificationTempQueueDataController().InsertMany(_lstBENotificationTempQueue);
                foreach (NotificationTempQueue _objBENotificationTempQueue in newlstBENotificationTempQueue)
                {
                    NotificationTempQueueSO _objSO = new NotificationTempQueueSO();
                    TranslateNotificationTempQueueBusinessEntityToServiceObject(_objBENotificationTempQueue, ref _objSO);
                    _lstNotificationTempQueue.Add(_objSO);
                }
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NotificationTempQueueService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _lstNotificationTempQueue;
        }
        /// <summary>
        /// Every field of the SO, not only changed ones, goes into the entity handed to UpdateOne,
        /// including IsProcessing and DivisionID. Nothing comes back to the caller.
        /// </summary>
        public void UpdateNotificationTempQueue(NotificationTempQueueSO NotificationTempQueue)
        {
            try
            {
                NotificationTempQueue _objBENotificationTempQueue = new NotificationTempQueue();
                TranslateNotificationTempQueueServiceObjectToBusinessEntity(NotificationTempQueue, ref _objBENotificationTempQueue);
                new NotificationTempQueueDataController().UpdateOne(_objBENotificationTempQueue);
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NotificationTempQueueService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Converts the whole list first and calls UpdateMany once. A null list throws in the
        /// foreach and is logged and rethrown before any controller is created.
        /// </summary>
        public void UpdateManyNotificationTempQueue(List<NotificationTempQueueSO> NotificationTempQueue)
        {
            try
            {
                List<NotificationTempQueue> _lstBENotificationTempQueue = new List<NotificationTempQueue>();
                foreach (NotificationTempQueueSO _objSO in NotificationTempQueue)
                {
                    NotificationTempQueue _objBENotificationTempQueue = new NotificationTempQueue();
                    TranslateNotificationTempQueueServiceObjectToBusinessEntity(_objSO, ref _objBENotificationTempQueue);
                    _lstBENotificationTempQueue.Add(_objBENotificationTempQueue);
                }
                new NotificationTempQueueDataController().UpdateMany(_lstBENotificationTempQueue);
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NotificationTempQueueService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// The entity passed to DeleteOne is a full translation of the SO, carrying its ID and
        /// every other mapped field.
        /// </summary>
        public void DeleteNotificationTempQueue(NotificationTempQueueSO NotificationTempQueue)
        {
            try
            {
                NotificationTempQueue _objBENotificationTempQueue = new NotificationTempQueue();
                TranslateNotificationTempQueueServiceObjectToBusinessEntity(NotificationTempQueue, ref _objBENotificationTempQueue);
                new NotificationTempQueueDataController().DeleteOne(_objBENotificationTempQueue);
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NotificationTempQueueService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Batch form of DeleteNotificationTempQueue, with one DeleteMany call after the loop. Null
        /// elements turn into default entities in the batch.
        /// </summary>
        public void DeleteManyNotificationTempQueue(List<NotificationTempQueueSO> NotificationTempQueue)
        {
            try
            {
                List<NotificationTempQueue> _lstBENotificationTempQueue = new List<NotificationTempQueue>();
                foreach (NotificationTempQueueSO _objSO in NotificationTempQueue)
                {
                    NotificationTempQueue _objBENotificationTempQueue = new NotificationTempQueue();
                    TranslateNotificationTempQueueServiceObjectToBusinessEntity(_objSO, ref _objBENotificationTempQueue);
                    _lstBENotificationTempQueue.Add(_objBENotificationTempQueue);
                }
                new NotificationTempQueueDataController().DeleteMany(_lstBENotificationTempQueue);
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NotificationTempQueueService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Forwards the search parameter unchanged to Search and translates each match. The return
        /// is inside try, so a partial list is never returned on failure.
        /// </summary>
        public List<NotificationTempQueueSO> NotificationTempQueueSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<NotificationTempQueueSO> _lstNotificationTempQueue = new List<NotificationTempQueueSO>();
                List<NotificationTempQueue> _lstBENotificationTempQueue = new NotificationTempQueueDataController().Search(parameter);
                foreach (NotificationTempQueue _objBENotificationTempQueue in _lstBENotificationTempQueue)
                {
                    NotificationTempQueueSO _objSO = new NotificationTempQueueSO();
                    TranslateNotificationTempQueueBusinessEntityToServiceObject(_objBENotificationTempQueue, ref _objSO);
                    _lstNotificationTempQueue.Add(_objSO);
                }
                return _lstNotificationTempQueue;
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NotificationTempQueueService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Same round trip as InsertManyNotificationTempQueue, but through the controller's
        /// ProcessManyNotificationTempQueueXML. The result list comes only from what that call
        /// returns.
        /// </summary>
        public List<NotificationTempQueueSO> ProcessManyNotificationTempQueueXML(List<NotificationTempQueueSO> items)
        {

            List<NotificationTempQueueSO> _lstNotificationTempQueue = new List<NotificationTempQueueSO>();
            try
            {
                List<NotificationTempQueue> _lstBENotificationTempQueue = new List<NotificationTempQueue>();
                foreach (NotificationTempQueueSO _objSO in items)
                {
                    NotificationTempQueue _objBENotificationTempQueue = new NotificationTempQueue();
                    TranslateNotificationTempQueueServiceObjectToBusinessEntity(_objSO, ref _objBENotificationTempQueue);
                    _lstBENotificationTempQueue.Add(_objBENotificationTempQueue);
                }
                List<NotificationTempQueue> newlstBENotificationTempQueue = new NotificationTempQueueDataController().ProcessManyNotificationTempQueueXML(_lstBENotificationTempQueue);
                foreach (NotificationTempQueue _objBENotificationTempQueue in newlstBENotificationTempQueue)
                {
                    NotificationTempQueueSO _objSO = new NotificationTempQueueSO();
                    TranslateNotificationTempQueueBusinessEntityToServiceObject(_objBENotificationTempQueue, ref _objSO);
                    _lstNotificationTempQueue.Add(_objSO);
                }
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _lstNotificationTempQueue;
        }

        /// <summary>
        /// Guards InsertManyNotificationTempQueue and has no try block of its own; failures are
        /// logged inside InsertMany. Null input returns null, and an empty list returns that same
        /// empty instance, both without touching the data layer. A list of two goes to InsertMany,
        /// and the caller gets the new list built from its result, not the list passed in.
        /// </summary>
        public List<NotificationTempQueueSO> PushNewNotificationTempQueueSos(List<NotificationTempQueueSO> notificationEvents)
        {
            if (notificationEvents != null && notificationEvents.Count > 0)
                return InsertManyNotificationTempQueue(notificationEvents);
            else
                return notificationEvents;
        }

        /// <summary>
        /// Copies ten fields from entity to SO in place and does nothing when either side is null,
        /// which is how a missing record turns into a default SO. Keep this field list in step with
        /// the reverse translator, or a field will be lost in one direction of the round trip.
        /// </summary>
        private void TranslateNotificationTempQueueBusinessEntityToServiceObject(NotificationTempQueue _objBE, ref NotificationTempQueueSO _objSO)
        {

            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.NotificationTempQueueID = _objBE.NotificationTempQueueID;
                _objSO.NotificationCategoryName = _objBE.NotificationCategoryName;
                _objSO.NotificationTriggerName = _objBE.NotificationTriggerName;
                _objSO.BelongsTo = _objBE.BelongsTo;
                _objSO.RecordID = _objBE.RecordID;
                _objSO.IsProcessing = _objBE.IsProcessing;
                _objSO.Flags = _objBE.Flags;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }
        /// <summary>
        /// Reverse copy with the same null guard. Callers always pass a newly created entity, so
        /// the ref target is filled, not replaced.
        /// </summary>
        private void TranslateNotificationTempQueueServiceObjectToBusinessEntity(NotificationTempQueueSO _objSO, ref NotificationTempQueue _objBE)
        {

            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.NotificationTempQueueID = _objSO.NotificationTempQueueID;
                _objBE.NotificationCategoryName = _objSO.NotificationCategoryName;
                _objBE.NotificationTriggerName = _objSO.NotificationTriggerName;
                _objBE.BelongsTo = _objSO.BelongsTo;
                _objBE.RecordID = _objSO.RecordID;
                _objBE.IsProcessing = _objSO.IsProcessing;
                _objBE.Flags = _objSO.Flags;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
    }
}
