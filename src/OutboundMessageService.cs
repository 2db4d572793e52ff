/*
 * Gives service callers access to outbound message records by converting between OutboundMessageSO
 * and the data-layer OutboundMessage entity around calls to OutboundMessageDataController. Each
 * public method works the same way. It translates any service-object input into entities, makes
 * one call on a newly constructed controller, and translates any returned entities back. No state
 * is kept between calls, so the methods can be called in any order. Exceptions raised inside each
 * try block are logged through BVLogger and rethrown with `throw;`, so callers still see the
 * original exception and stack trace.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Has no fields, and every method builds its own data controller, so one instance can be
    /// shared or created per call.
    /// </summary>
    public class OutboundMessageService
    {
        /// <summary>
        /// Loads one message by its key. The result object is created before the lookup, and the
        /// translator skips a null entity. So if GetOne returns null, the caller gets a
        /// default-initialised OutboundMessageSO rather than null, and a null check on the result
        /// cannot detect a missing record.
        /// </summary>
        public OutboundMessageSO GetOutboundMessageByOutboundMessageID(Int64 id)
        {
             OutboundMessageSO obj = new OutboundMessageSO();
            try
            {
                OutboundMessage objBE = new DAL.BusinessLogic.OutboundMessageDataController().GetOne(id);
                TranslateOutboundMessageBusinessEntityToServiceObject(objBE, ref obj);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary OutboundMessageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return obj;
        }
        /// <summary>
        /// Passes the key list straight to GetMany and converts each returned entity in the order
        /// the controller yields it. Duplicate or unknown keys are left entirely to the controller.
        /// </summary>
        public List<OutboundMessageSO> GetManyOutboundMessage(List<Int64> id)
        {
            List<OutboundMessageSO> obj = new List<OutboundMessageSO>();
            try
            {
                foreach (DAL.BusinessEntities.OutboundMessage objBE in new DAL.BusinessLogic.OutboundMessageDataController().GetMany(id))
                {
                     // A fresh service object per entity is needed because the translator fills
                     // its target in place; reusing one instance would make every list entry the
                     // same object holding the last entity's values.
                     OutboundMessageSO objSO = new OutboundMessageSO();
                    TranslateOutboundMessageBusinessEntityToServiceObject(objBE, ref objSO);
                    obj.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary OutboundMessageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return obj;
        }

        /// <summary>
        /// Returns whatever GetAll yields, translated one by one; nothing is filtered or paged at
        /// this layer, so the list length matches the controller result.
        /// </summary>
        public List<OutboundMessageSO> GetAllOutboundMessage()
        {
            List<OutboundMessageSO> obj = new List<OutboundMessageSO>();
            try
            {
                foreach (DAL.BusinessEntities.OutboundMessage objBE in new DAL.BusinessLogic.OutboundMessageDataController().GetAll())
                {
                    OutboundMessageSO objSO = new OutboundMessageSO();
                    TranslateOutboundMessageBusinessEntityToServiceObject(objBE, ref objSO);
                    obj.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary OutboundMessageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return obj;
        }
        /// <summary>
        /// Inserts one message and writes the values the data layer assigned back onto the caller's
        /// own object, which is then returned. Caller and result are therefore the same instance.
        /// Only CreatedBy, CreatedOn and OutboundMessageID are copied back; any other field the
        /// insert may have changed keeps the value the caller sent.
        /// </summary>
        public OutboundMessageSO InsertOutboundMessage(OutboundMessageSO OutboundMessage)
        {
            try
            {
                OutboundMessage objBE = new DAL.BusinessEntities.OutboundMessage();
                TranslateOutboundMessageServiceObjectToBusinessEntity(OutboundMessage, ref objBE);
                // The local entity is replaced by the one InsertOne returns, and the assigned key
                // and audit values are read from it.
                objBE = new DAL.BusinessLogic.OutboundMessageDataController().InsertOne(objBE);
                OutboundMessage.CreatedBy = objBE.CreatedBy;
                OutboundMessage.CreatedOn = objBE.CreatedOn;
                OutboundMessage.OutboundMessageID = objBE.OutboundMessageID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary OutboundMessageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return OutboundMessage;
        }

        /// <summary>
        /// Unlike InsertOutboundMessage, the bulk insert leaves the input objects unchanged and
        /// returns newly built service objects translated from what InsertMany returns. A null
        /// input list throws in the first loop and is logged and rethrown like any other failure.
        /// </summary>
        public List<OutboundMessageSO>  InsertManyOutboundMessage(List<OutboundMessageSO> OutboundMessage)
        {
            List<OutboundMessageSO> objSO = new List<OutboundMessageSO>();
            try
            {
                List<OutboundMessage> lstObjBE = new List<OutboundMessage>();
                foreach (OutboundMessageSO obj in OutboundMessage)
                {
                    OutboundMessage objBE = new OutboundMessage();
                    TranslateOutboundMessageServiceObjectToBusinessEntity(obj, ref objBE);
                    lstObjBE.Add(objBE);
                }
                // The output list is built from the controller's returned entities, so its count
                // and order follow InsertMany, not the input list.
                foreach (OutboundMessage objBE in new OutboundMessageDataController().InsertMany(lstObjBE))
                {
                    OutboundMessageSO objBESO = new OutboundMessageSO();
                    TranslateOutboundMessageBusinessEntityToServiceObject(objBE, ref objBESO);
                    objSO.Add(objBESO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary OutboundMessageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSO;
        }

        /// <summary>
        /// Sends UpdateOne the fully translated entity. Every mapped field, including RCount,
        /// CreatedOn and CreatedBy, comes from the caller's object, so properties the caller left
        /// unset reach the update with their default values.
        /// </summary>
        public void UpdateOutboundMessage(OutboundMessageSO OutboundMessage)
        {
            try
            {
                OutboundMessage objBE = new DAL.BusinessEntities.OutboundMessage();
                TranslateOutboundMessageServiceObjectToBusinessEntity(OutboundMessage, ref objBE);
                new DAL.BusinessLogic.OutboundMessageDataController().UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary OutboundMessageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates every item before making a single UpdateMany call, so a failure while
        /// building the list stops before the controller is called at all.
        /// </summary>
        public void UpdateManyOutboundMessage(List<OutboundMessageSO> OutboundMessage)
        {
            try
            {
                List<OutboundMessage> lstObjBE = new List<OutboundMessage>();
                foreach (OutboundMessageSO obj in OutboundMessage)
                {
                    OutboundMessage objBE = new OutboundMessage();
                    TranslateOutboundMessageServiceObjectToBusinessEntity(obj, ref objBE);
                    lstObjBE.Add(objBE);
                }
                new DAL.BusinessLogic.OutboundMessageDataController().UpdateMany(lstObjBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary OutboundMessageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
         
        /// <summary>
        /// The whole object is translated and handed to DeleteOne; which of its fields identify the
        /// row is decided by the controller.
        /// </summary>
        public void DeleteOutboundMessage(OutboundMessageSO OutboundMessage)
        {
            try
            {
                OutboundMessage objBE = new DAL.BusinessEntities.OutboundMessage();
                TranslateOutboundMessageServiceObjectToBusinessEntity(OutboundMessage, ref objBE);
                new DAL.BusinessLogic.OutboundMessageDataController().DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary OutboundMessageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Uses the same batching as UpdateManyOutboundMessage: all items are translated first,
        /// then DeleteMany is called once with the full list.
        /// </summary>
        public void DeleteManyOutboundMessage(List<OutboundMessageSO> OutboundMessage)
        {
            try
            {
                List<OutboundMessage> lstObjBE = new List<OutboundMessage>();
                foreach (OutboundMessageSO obj in OutboundMessage)
                {
                    OutboundMessage objBE = new OutboundMessage();
                    TranslateOutboundMessageServiceObjectToBusinessEntity(obj, ref objBE);
                    lstObjBE.Add(objBE);
                }
                new DAL.BusinessLogic.OutboundMessageDataController().DeleteMany(lstObjBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary OutboundMessageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the caller's WCFSearchParameter unchanged to Search and translates each hit. The
        /// list is built and returned inside the try, so a failure produces no partial result.
        /// </summary>
        public List<OutboundMessageSO> OutboundMessageSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<OutboundMessageSO> obj = new List<OutboundMessageSO>();
                foreach (OutboundMessage objBE in new OutboundMessageDataController().Search(parameter))
                {
                    OutboundMessageSO objSO = new OutboundMessageSO();
                    TranslateOutboundMessageBusinessEntityToServiceObject(objBE, ref objSO);
                    obj.Add(objSO);
                }
                return obj;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary OutboundMessageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// Copies all twenty mapped fields from entity to service object in place, including RCount
        /// and the audit fields. If either argument is null, nothing is copied and no error is
        /// raised. A field added to both types must be added here and in the reverse translator, or
        /// it is dropped on one side.
        /// </summary>
        private void TranslateOutboundMessageBusinessEntityToServiceObject(OutboundMessage _objBE, ref OutboundMessageSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.OutboundMessageID = _objBE.OutboundMessageID;
                _objSO.MessageXML = _objBE.MessageXML;
                _objSO.SourceSystem = _objBE.SourceSystem;
                _objSO.DestinationSystem = _objBE.DestinationSystem;
                _objSO.JobID = _objBE.JobID;
                _objSO.KeyID = _objBE.KeyID;
                _objSO.MessageType = _objBE.MessageType;
                _objSO.Flags = _objBE.Flags;
                _objSO.Sequence = _objBE.Sequence;
                _objSO.Priority = _objBE.Priority;
                _objSO.IsSent = _objBE.IsSent;
                _objSO.ResponseMessage = _objBE.ResponseMessage;
                _objSO.RetryCount = _objBE.RetryCount;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.Active = _objBE.Active;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            }
        }

        /// <summary>
        /// Exact inverse of the entity-to-service-object translator over the same twenty fields,
        /// with the same null guard. Every write method uses it to build the entity sent to the
        /// controller.
        /// </summary>
        private void TranslateOutboundMessageServiceObjectToBusinessEntity(OutboundMessageSO _objSO, ref OutboundMessage _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.OutboundMessageID = _objSO.OutboundMessageID;
                _objBE.MessageXML = _objSO.MessageXML;
                _objBE.SourceSystem = _objSO.SourceSystem;
                _objBE.DestinationSystem = _objSO.DestinationSystem;
                _objBE.JobID = _objSO.JobID;
                _objBE.KeyID = _objSO.KeyID;
                _objBE.MessageType = _objSO.MessageType;
                _objBE.Flags = _objSO.Flags;
                _objBE.Sequence = _objSO.Sequence;
                _objBE.Priority = _objSO.Priority;
                _objBE.IsSent = _objSO.IsSent;
                _objBE.ResponseMessage = _objSO.ResponseMessage;
                _objBE.RetryCount = _objSO.RetryCount;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.Active = _objSO.Active;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            }
        }
    }
}
