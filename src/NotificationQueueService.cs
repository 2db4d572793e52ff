/*
 * Maps notification queue records between the service-side NotificationQueueSO shape and the
 * NotificationQueue entity used by NotificationQueueDataController, and forwards reads, inserts,
 * updates, deletes, searches and an XML batch call to that controller. Each public method builds a
 * new controller for its one call, so the class keeps no state between calls and needs no
 * particular call order. Outgoing objects pass through
 * TranslateNotificationQueueServiceObjectToBusinessEntity, and results come back through
 * TranslateNotificationQueueBusinessEntityToServiceObject; both copy the same fifteen fields.
 * Every public method logs any exception through BVLogger and rethrows it, so callers still see
 * the original error.
 */
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Holds no fields; each method works only through its arguments and a freshly created data
    /// controller.
    /// </summary>
    public class NotificationQueueService
    {
        /// <summary>
        /// The result object is created before the lookup. If GetOne returns null, the translator
        /// returns early and the caller receives a NotificationQueueSO with default field values
        /// rather than null.
        /// </summary>
        public NotificationQueueSO GetNotificationQueueByNotificationQueueID(long id)
        {
            NotificationQueueSO _objSO = new NotificationQueueSO();
            try
            {
                NotificationQueue _objBE = new NotificationQueueDataController().GetOne(id);
                TranslateNotificationQueueBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (System.Exception ex)
            {
                // The exception is logged before the bare throw, which keeps the original stack
                // trace. Without the throw, the method would fall through and return the default
                // or partly filled object.
                BVLogger.LogException("Error in OblavanServiceLibrary NotificationQueueService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }
        /// <summary>
        /// Returns one new NotificationQueueSO per entity that GetMany yields, in the order the
        /// controller returns them. The result count follows that list, not the length of the ID
        /// list.
        /// </summary>
        public List<NotificationQueueSO> GetManyNotificationQueue(List<long> id)
        {
            List<NotificationQueueSO> _lstNotificationQueue = new List<NotificationQueueSO>();
            try
            {
                List<NotificationQueue> _lstBENotificationQueue = new NotificationQueueDataController().GetMany(id);
                // A null entity in the returned list still adds an SO with default values: the
                // translator skips the copy, but the loop adds the object anyway.
                foreach (NotificationQueue _objBENotificationQueue in _lstBENotificationQueue)
                {
                    NotificationQueueSO _objSO = new NotificationQueueSO();
                    TranslateNotificationQueueBusinessEntityToServiceObject(_objBENotificationQueue, ref _objSO);
                    _lstNotificationQueue.Add(_objSO);
                }
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NotificationQueueService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _lstNotificationQueue;
        }
        /// <summary>
        /// Uses the same translation loop as GetManyNotificationQueue over every row GetAll
        /// returns. An empty result gives an empty list, not null.
        /// </summary>
        public List<NotificationQueueSO> GetAllNotificationQueue()
        {
            List<NotificationQueueSO> _lstNotificationQueue = new List<NotificationQueueSO>();
            try
            {
                List<NotificationQueue> _lstBENotificationQueue = new NotificationQueueDataController().GetAll();
                foreach (NotificationQueue _objBENotificationQueue in _lstBENotificationQueue)
                {
                    NotificationQueueSO _objSO = new NotificationQueueSO();
                    TranslateNotificationQueueBusinessEntityToServiceObject(_objBENotificationQueue, ref _objSO);
                    _lstNotificationQueue.Add(_objSO);
                }
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NotificationQueueService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _lstNotificationQueue;
        }
        /// <summary>
        /// Returns the same SO instance the caller passed, updated in place. Only CreatedBy,
        /// CreatedOn and NotificationQueueID are copied back from the inserted entity, so other
        /// values the insert may set stay unseen by the caller.
        /// </summary>
        public NotificationQueueSO InsertNotificationQueue(NotificationQueueSO NotificationQueue)
        {

            try
            {
                NotificationQueue _objBENotificationQueue = new NotificationQueue();
                TranslateNotificationQueueServiceObjectToBusinessEntity(NotificationQueue, ref _objBENotificationQueue);
                // The local is reassigned to the entity InsertOne returns, so the copy-back below
                // reads the controller's values rather than the ones just translated.
                _objBENotificationQueue = new NotificationQueueDataController().InsertOne(_objBENotificationQueue);
                NotificationQueue.CreatedBy = _objBENotificationQueue.CreatedBy;
                NotificationQueue.CreatedOn = _objBENotificationQueue.CreatedOn;
                NotificationQueue.NotificationQueueID = _objBENotificationQueue.NotificationQueueID;
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NotificationQueueService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return NotificationQueue;
        }
        /// <summary>
        /// Translates the whole input list first, hands it to InsertMany in one call, and then
        /// builds fresh SO objects from the returned entities. The input SO objects are not
        /// updated, so callers must read the returned list. A null input list throws in the first
        /// foreach, and the exception is logged and rethrown before any controller is made.
        /// </summary>
        public List<NotificationQueueSO> InsertManyNotificationQueue(List<NotificationQueueSO> NotificationQueue)
        {
            List<NotificationQueueSO> _lstNotificationQueue = new List<NotificationQueueSO>();
            try
            {
                List<NotificationQueue> _lstBENotificationQueue = new List<NotificationQueue>();
                foreach (NotificationQueueSO _objSO in NotificationQueue)
                {
                    NotificationQueue _objBENotificationQueue = new NotificationQueue();
                    TranslateNotificationQueueServiceObjectToBusinessEntity(_objSO, ref _objBENotificationQueue);
                    _lstBENotificationQueue.Add(_objBENotificationQueue);
                }
                // The returned list is translated back, not _lstBENotificationQueue, so the output
                // reflects whatever InsertMany produced.
                List<NotificationQueue> newlstBENotificationQueue = new NotificationQueueDataController().InsertMany(_lstBENotificationQueue);
                foreach (NotificationQueue _objBENotificationQueue in newlstBENotificationQueue)
                {
                    NotificationQueueSO _objSO = new NotificationQueueSO();
                    TranslateNotificationQueueBusinessEntityToServiceObject(_objBENotificationQueue, ref _objSO);
                    _lstNotificationQueue.Add(_objSO);
                }
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NotificationQueueService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _lstNotificationQueue;
        }
        /// <summary>
        /// Every field of the SO, including the created and last-updated values, goes into the new
        /// entity handed to UpdateOne. Nothing is returned, so values the controller might set
        /// never reach the caller.
        /// </summary>
        public void UpdateNotificationQueue(NotificationQueueSO NotificationQueue)
        {
            try
            {
                NotificationQueue _objBENotificationQueue = new NotificationQueue();
                TranslateNotificationQueueServiceObjectToBusinessEntity(NotificationQueue, ref _objBENotificationQueue);
                new NotificationQueueDataController().UpdateOne(_objBENotificationQueue);
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NotificationQueueService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Builds the full entity list before calling UpdateMany once. A null element is not
        /// rejected: the translator skips it, and a default NotificationQueue is added to the batch
        /// in its place.
        /// </summary>
        public void UpdateManyNotificationQueue(List<NotificationQueueSO> NotificationQueue)
        {
            try
            {
                List<NotificationQueue> _lstBENotificationQueue = new List<NotificationQueue>();
                foreach (NotificationQueueSO _objSO in NotificationQueue)
                {
                    NotificationQueue _objBENotificationQueue = new NotificationQueue();
                    TranslateNotificationQueueServiceObjectToBusinessEntity(_objSO, ref _objBENotificationQueue);
                    _lstBENotificationQueue.Add(_objBENotificationQueue);
                }
                new NotificationQueueDataController().UpdateMany(_lstBENotificationQueue);
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NotificationQueueService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// The whole SO is translated, so the entity passed to DeleteOne carries its
        /// NotificationQueueID together with every other mapped field.
        /// </summary>
        public void DeleteNotificationQueue(NotificationQueueSO NotificationQueue)
        {
            try
            {
                NotificationQueue _objBENotificationQueue = new NotificationQueue();
                TranslateNotificationQueueServiceObjectToBusinessEntity(NotificationQueue, ref _objBENotificationQueue);
                new NotificationQueueDataController().DeleteOne(_objBENotificationQueue);
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NotificationQueueService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Same batching as UpdateManyNotificationQueue, ending in a single DeleteMany call; null
        /// elements become default entities here too.
        /// </summary>
        public void DeleteManyNotificationQueue(List<NotificationQueueSO> NotificationQueue)
        {
            try
            {
                List<NotificationQueue> _lstBENotificationQueue = new List<NotificationQueue>();
                foreach (NotificationQueueSO _objSO in NotificationQueue)
                {
                    NotificationQueue _objBENotificationQueue = new NotificationQueue();
                    TranslateNotificationQueueServiceObjectToBusinessEntity(_objSO, ref _objBENotificationQueue);
                    _lstBENotificationQueue.Add(_objBENotificationQueue);
                }
                new NotificationQueueDataController().DeleteMany(_lstBENotificationQueue);
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NotificationQueueService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Passes the WCFSearchParameter unchanged to the controller's Search and translates each
        /// match. The return sits inside try, so a list is only returned when the whole loop
        /// succeeds.
        /// </summary>
        public List<NotificationQueueSO> NotificationQueueSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<NotificationQueueSO> _lstNotificationQueue = new List<NotificationQueueSO>();
                List<NotificationQueue> _lstBENotificationQueue = new NotificationQueueDataController().Search(parameter);
                foreach (NotificationQueue _objBENotificationQueue in _lstBENotificationQueue)
                {
                    NotificationQueueSO _objSO = new NotificationQueueSO();
                    TranslateNotificationQueueBusinessEntityToServiceObject(_objBENotificationQueue, ref _objSO);
                    _lstNotificationQueue.Add(_objSO);
                }
                return _lstNotificationQueue;
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NotificationQueueService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Same round trip as InsertManyNotificationQueue, but through the controller's
        /// ProcessManyNotificationQueueXML. The output is built only from the entities that call
        /// returns, so its length can differ from items.
        /// </summary>
        public List<NotificationQueueSO> ProcessManyNotificationQueueXML(List<NotificationQueueSO> items)
        {

            List<NotificationQueueSO> _lstNotificationQueue = new List<NotificationQueueSO>();
            try
            {
                List<NotificationQueue> _lstBENotificationQueue = new List<NotificationQueue>();
                foreach (NotificationQueueSO _objSO in items)
                {
                    NotificationQueue _objBENotificationQueue = new NotificationQueue();
                    TranslateNotificationQueueServiceObjectToBusinessEntity(_objSO, ref _objBENotificationQueue);
                    _lstBENotificationQueue.Add(_objBENotificationQueue);
                }
                List<NotificationQueue> newlstBENotificationQueue = new NotificationQueueDataController().ProcessManyNotificationQueueXML(_lstBENotificationQueue);
                foreach (NotificationQueue _objBENotificationQueue in newlstBENotificationQueue)
                {
                    NotificationQueueSO _objSO = new NotificationQueueSO();
                    TranslateNotificationQueueBusinessEntityToServiceObject(_objBENotificationQueue, ref _objSO);
                    _lstNotificationQueue.Add(_objSO);
                }
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _lstNotificationQueue;
        }
        /// <summary>
        /// Copies each of the fifteen fields from entity to SO in place. If either argument is
        /// null, it returns without touching the target; this is how a missing record becomes a
        /// default SO in the callers above. A field added to both types must be added here and in
        /// the reverse translator, or it is dropped on one leg of the round trip.
        /// </summary>
        private void TranslateNotificationQueueBusinessEntityToServiceObject(NotificationQueue _objBE, ref NotificationQueueSO _objSO)
        {

            if (_objBE == null || _objSO == null)
                return;
            _objSO.RCount = _objBE.RCount;
            _objSO.NotificationQueueID = _objBE.NotificationQueueID;
            _objSO.SubscriptionID = _objBE.SubscriptionID;
            _objSO.BelongsTo = _objBE.BelongsTo;
            _objSO.RecordID = _objBE.RecordID;
            _objSO.Equation = _objBE.Equation;
            _objSO.Status = _objBE.Status;
            _objSO.IsPassed = _objBE.IsPassed;
            _objSO.Flags = _objBE.Flags;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.EvaluatedResult = _objBE.EvaluatedResult;
            _objSO.ActionRequired = _objBE.ActionRequired;
        }
        /// <summary>
        /// Mirrors the entity-to-SO copy with the same null guard. Callers always create the target
        /// entity before the call, so the ref parameter is filled rather than replaced.
        /// </summary>
        private void TranslateNotificationQueueServiceObjectToBusinessEntity(NotificationQueueSO _objSO, ref NotificationQueue _objBE)
        {

            if (_objBE == null || _objSO == null)
                return;
            _objBE.RCount = _objSO.RCount;
            _objBE.NotificationQueueID = _objSO.NotificationQueueID;
            _objBE.SubscriptionID = _objSO.SubscriptionID;
            _objBE.BelongsTo = _objSO.BelongsTo;
            _objBE.RecordID = _objSO.RecordID;
            _objBE.Equation = _objSO.Equation;
            _objBE.Status = _objSO.Status;
            _objBE.IsPassed = _objSO.IsPassed;
            _objBE.Flags = _objSO.Flags;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.EvaluatedResult = _objSO.EvaluatedResult;
            _objBE.ActionRequired = _objSO.ActionRequired;
        }
    }
}
