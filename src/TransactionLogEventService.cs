/*
 * Converts transaction log event records between the data layer's business entities and the
 * service objects returned to callers, wrapping each read, insert, update, delete, search and
 * batch call to TransactionLogEventDataController. Each public method creates a fresh data
 * controller, maps its inputs with TranslateTransactionLogEventServiceObjectToBusinessEntity,
 * calls the controller, and maps any returned entities back with
 * TranslateTransactionLogEventBusinessEntityToServiceObject. The service holds no fields, so calls
 * share no state and need no particular order. Any exception is logged through BVLogger and then
 * rethrown, so callers see the original error and never a partial result.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Has no fields, so one instance can be reused for any number of calls, or a new one created
    /// per call, with the same behaviour.
    /// </summary>
    public class TransactionLogEventService
    {
        /// <summary>
        /// Never returns null from a successful call: if GetOne yields null, the translator skips
        /// copying and the caller gets a fresh TransactionLogEventSO with default field values.
        /// </summary>
        public TransactionLogEventSO GetTransactionLogEventByTransactionLogEventID(long id)
        {

            TransactionLogEventSO objSO = new TransactionLogEventSO();
            try
            {
                TransactionLogEvent objBE = new TransactionLogEventDataController().GetOne(id);
                TranslateTransactionLogEventBusinessEntityToServiceObject(objBE, ref objSO);

            }
            catch (Exception Ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary TransactionLogEventService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
                // A bare throw rethrows the same exception with its original stack trace once it
                // has been logged; every public method ends with this log-then-rethrow pattern.
                throw;
            }
            return objSO;
        }
        /// <summary>
        /// Builds one service object per entity the controller returns, in the controller's order,
        /// so the result's length follows GetMany and need not equal the number of IDs passed in.
        /// </summary>
        public List<TransactionLogEventSO> GetManyTransactionLogEvent(List<long> id)
        {
            List<TransactionLogEventSO> lstSO = new List<TransactionLogEventSO>();
            try
            {
                List<TransactionLogEvent> lstBE = new TransactionLogEventDataController().GetMany(id);
                foreach (TransactionLogEvent objBE in lstBE)
                {
                    TransactionLogEventSO objSO = new TransactionLogEventSO();
                    TranslateTransactionLogEventBusinessEntityToServiceObject(objBE, ref objSO);
                    lstSO.Add(objSO);
                }
            }
            catch (Exception Ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary TransactionLogEventService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
                throw;
            }
            return lstSO;
        }
        /// <summary>
        /// Translates every entity GetAll returns; when there are none, the result is an empty
        /// list, not null.
        /// </summary>
        public List<TransactionLogEventSO> GetAllTransactionLogEvent()
        {
            List<TransactionLogEventSO> lstSO = new List<TransactionLogEventSO>();
            try
            {
                List<TransactionLogEvent> lstBE = new TransactionLogEventDataController().GetAll();
                foreach (TransactionLogEvent objBE in lstBE)
                {
                    TransactionLogEventSO objSO = new TransactionLogEventSO();
                    TranslateTransactionLogEventBusinessEntityToServiceObject(objBE, ref objSO);
                    lstSO.Add(objSO);
                }
            }
            catch (Exception Ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary TransactionLogEventService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
                throw;
            }
            return lstSO;
        }

        /// <summary>
        /// Updates and returns the same object the caller passed in. After the insert, only
        /// CreatedBy, CreatedOn and TransactionLogEventID are copied back from the returned entity,
        /// so any other value the data layer sets during the insert is not reflected here.
        /// </summary>
        public TransactionLogEventSO InsertTransactionLogEvent(TransactionLogEventSO TransactionLogEvent)
        {

            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.TransactionLogEvent objBE = new BraveNor.LIMS.DAL.BusinessEntities.TransactionLogEvent();
                TranslateTransactionLogEventServiceObjectToBusinessEntity(TransactionLogEvent, ref objBE);
                BraveNor.LIMS.DAL.BusinessEntities.TransactionLogEvent objReturnBE = new TransactionLogEventDataController().InsertOne(objBE);
                TransactionLogEvent.CreatedBy = objReturnBE.CreatedBy;
                TransactionLogEvent.CreatedOn = objReturnBE.CreatedOn;
                // With the new key copied back, a later update or delete built from this object
                // carries the key of the stored record.
                TransactionLogEvent.TransactionLogEventID = objReturnBE.TransactionLogEventID;

            }
            catch (Exception Ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary TransactionLogEventService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
                throw;
            }
            return TransactionLogEvent;
        }
        /// <summary>
        /// Unlike the single insert, returns new service objects built from the entities InsertMany
        /// hands back, so the objects in the input list are not modified. A null input list fails
        /// in the foreach with a NullReferenceException, which is logged and rethrown.
        /// </summary>
        public List<TransactionLogEventSO> InsertManyTransactionLogEvent(List<TransactionLogEventSO> TransactionLogEvent)
        {
            List<TransactionLogEventSO> lstSO = new List<TransactionLogEventSO>();
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.TransactionLogEvent> lstInsert = new List<BraveNor.LIMS.DAL.BusinessEntities.TransactionLogEvent>();
                foreach (TransactionLogEventSO objSO in TransactionLogEvent)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.TransactionLogEvent objBE = new BraveNor.LIMS.DAL.BusinessEntities.TransactionLogEvent();
                    TranslateTransactionLogEventServiceObjectToBusinessEntity(objSO, ref objBE);
                    lstInsert.Add(objBE);
                }
                // The whole input list is translated before this single controller call, so an
                // error during translation means nothing is inserted.
                List<BraveNor.LIMS.DAL.BusinessEntities.TransactionLogEvent> lstBE = new TransactionLogEventDataController().InsertMany(lstInsert);
                foreach (BraveNor.LIMS.DAL.BusinessEntities.TransactionLogEvent objBE in lstBE)
                {
                    TransactionLogEventSO objSO = new TransactionLogEventSO();
                    TranslateTransactionLogEventBusinessEntityToServiceObject(objBE, ref objSO);
                    lstSO.Add(objSO);
                }

            }
            catch (Exception Ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary TransactionLogEventService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
                throw;
            }
            return lstSO;
        }

        /// <summary>
        /// Sends every mapped field, audit fields included, to the controller; which of them
        /// UpdateOne actually writes is decided in the controller.
        /// </summary>
        public void UpdateTransactionLogEvent(TransactionLogEventSO TransactionLogEvent)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.TransactionLogEvent objBE = new BraveNor.LIMS.DAL.BusinessEntities.TransactionLogEvent();
                TranslateTransactionLogEventServiceObjectToBusinessEntity(TransactionLogEvent, ref objBE);
                new TransactionLogEventDataController().UpdateOne(objBE);
            }
            catch (Exception Ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary TransactionLogEventService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
                throw;
            }


        }
        /// <summary>
        /// Translates the full list first and then makes one UpdateMany call; if translation
        /// throws, no update is sent.
        /// </summary>
        public void UpdateManyTransactionLogEvent(List<TransactionLogEventSO> TransactionLogEvent)
        {
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.TransactionLogEvent> lstUpdate = new List<BraveNor.LIMS.DAL.BusinessEntities.TransactionLogEvent>();
                foreach (TransactionLogEventSO objSO in TransactionLogEvent)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.TransactionLogEvent objBE = new BraveNor.LIMS.DAL.BusinessEntities.TransactionLogEvent();
                    TranslateTransactionLogEventServiceObjectToBusinessEntity(objSO, ref objBE);
                    lstUpdate.Add(objBE);
                }
                new TransactionLogEventDataController().UpdateMany(lstUpdate);

            }
            catch (Exception Ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary TransactionLogEventService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
                throw;
            }
        }

        /// <summary>
        /// The whole object is translated, not just its key, because DeleteOne takes a business
        /// entity.
        /// </summary>
        public void DeleteTransactionLogEvent(TransactionLogEventSO TransactionLogEvent)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.TransactionLogEvent objBE = new BraveNor.LIMS.DAL.BusinessEntities.TransactionLogEvent();
                TranslateTransactionLogEventServiceObjectToBusinessEntity(TransactionLogEvent, ref objBE);
                new TransactionLogEventDataController().DeleteOne(objBE);

            }
            catch (Exception Ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary TransactionLogEventService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
                throw;
            }
        }
        /// <summary>
        /// Same shape as the batch update: the full list is translated, then passed to DeleteMany
        /// in one call.
        /// </summary>
        public void DeleteManyTransactionLogEvent(List<TransactionLogEventSO> TransactionLogEvent)
        {
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.TransactionLogEvent> lstUpdate = new List<BraveNor.LIMS.DAL.BusinessEntities.TransactionLogEvent>();
                foreach (TransactionLogEventSO objSO in TransactionLogEvent)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.TransactionLogEvent objBE = new BraveNor.LIMS.DAL.BusinessEntities.TransactionLogEvent();
                    TranslateTransactionLogEventServiceObjectToBusinessEntity(objSO, ref objBE);
                    lstUpdate.Add(objBE);
                }
                new TransactionLogEventDataController().DeleteMany(lstUpdate);
            }
            catch (Exception Ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary TransactionLogEventService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
                throw;
            }
        }
        /// <summary>
        /// Passes the search parameter through unchanged, so all filtering happens in the
        /// controller's Search and this method only translates the matches. No matches yields an
        /// empty list.
        /// </summary>
        public List<TransactionLogEventSO> TransactionLogEventSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<TransactionLogEventSO> lstSO = new List<TransactionLogEventSO>();
                List<TransactionLogEvent> lstBE = new TransactionLogEventDataController().Search(parameter);
                foreach (TransactionLogEvent objBE in lstBE)
                {
                    TransactionLogEventSO objSO = new TransactionLogEventSO();
                    TranslateTransactionLogEventBusinessEntityToServiceObject(objBE, ref objSO);
                    lstSO.Add(objSO);
                }
                return lstSO;
            }
            catch (Exception Ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary TransactionLogEventService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
                throw;
            }
        }

        /// <summary>
        /// Same translate, call, translate-back shape as InsertManyTransactionLogEvent, but the
        /// batch goes to the controller's ProcessManyTransactionLogEventXML. The result is built
        /// only from the entities that call returns, so its length and order follow the controller
        /// and not the input list.
        /// </summary>
        public List<TransactionLogEventSO> ProcessManyTransactionLogEventXML(List<TransactionLogEventSO> items)
        {
            List<TransactionLogEventSO> lstSO = new List<TransactionLogEventSO>();
            try
            {
                List<TransactionLogEvent> lstInsert = new List<TransactionLogEvent>();
                foreach (TransactionLogEventSO objSO in items)
                {
                    TransactionLogEvent objBE = new TransactionLogEvent();
                    TranslateTransactionLogEventServiceObjectToBusinessEntity(objSO, ref objBE);
                    lstInsert.Add(objBE);
                }
                List<TransactionLogEvent> lstBE = new TransactionLogEventDataController().ProcessManyTransactionLogEventXML(lstInsert);
                foreach (TransactionLogEvent objBE in lstBE)
                {
                    TransactionLogEventSO objSO = new TransactionLogEventSO();
                    TranslateTransactionLogEventBusinessEntityToServiceObject(objBE, ref objSO);
                    lstSO.Add(objSO);
                }
            }
            catch (Exception Ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
                throw;
            }
            return lstSO;

        }
        #region "Private Methods"

        /// <summary>
        /// Copies thirteen fields from the entity onto the existing service object. The object is
        /// filled in place and never reassigned, so the ref modifier does not change which object
        /// the caller holds. If either argument is null, nothing is copied and no error is raised.
        /// </summary>
        private void TranslateTransactionLogEventBusinessEntityToServiceObject(TransactionLogEvent _objBE, ref TransactionLogEventSO _objSO)
        {

            if ((_objBE != null) && (_objSO != null))
            {
                // RCount is copied as stored; the translator does not compute it.
                _objSO.RCount = _objBE.RCount; //RCount
                _objSO.TransactionLogEventID = _objBE.TransactionLogEventID; //TransactionLogEventID
                _objSO.BelongTo = _objBE.BelongTo; //BelongTo
                _objSO.RecordID = _objBE.RecordID; //RecordID
                _objSO.EventMessage = _objBE.EventMessage; //EventMessage
                _objSO.LogLevel = _objBE.LogLevel; //LogLevel
                _objSO.OutCome = _objBE.OutCome; //OutCome
                _objSO.Flags = _objBE.Flags; //Flags
                _objSO.CreatedOn = _objBE.CreatedOn; //CreatedOn
                _objSO.CreatedBy = _objBE.CreatedBy; //CreatedBy
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn; //LastUpdatedOn
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy; //LastUpdatedBy
                _objSO.ActionRequired = _objBE.ActionRequired; //ActionRequired

            }

        }

        /// <summary>
        /// Copies the same thirteen fields in the other direction. A property added to the entity
        /// and the service object must be added to both translators, or its value is lost in one
        /// direction.
        /// </summary>
        private void TranslateTransactionLogEventServiceObjectToBusinessEntity(TransactionLogEventSO _objSO, ref TransactionLogEvent _objBE)
        {

            if ((_objBE != null) && (_objSO != null))
            {
                _objBE.RCount = _objSO.RCount; //RCount
                _objBE.TransactionLogEventID = _objSO.TransactionLogEventID; //TransactionLogEventID
                _objBE.BelongTo = _objSO.BelongTo; //BelongTo
                _objBE.RecordID = _objSO.RecordID; //RecordID
                _objBE.EventMessage = _objSO.EventMessage; //EventMessage
                _objBE.LogLevel = _objSO.LogLevel; //LogLevel
                _objBE.OutCome = _objSO.OutCome; //OutCome
                _objBE.Flags = _objSO.Flags; //Flags
                // CreatedOn and CreatedBy are taken from the caller's object, so updates and
                // deletes pass to the controller whatever audit values the caller holds.
                _objBE.CreatedOn = _objSO.CreatedOn; //CreatedOn
                _objBE.CreatedBy = _objSO.CreatedBy; //CreatedBy
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn; //LastUpdatedOn
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy; //LastUpdatedBy
                _objBE.ActionRequired = _objSO.ActionRequired; //ActionRequired

            }

        }

        #endregion
    }
}
