/*
 * Converts between SubmissionEmailEvent service objects and the SubmissionEmailEvent business
 * entities used by SubmissionEmailEventDataController, and runs get, insert, update, delete and
 * search calls through that controller. Each public method copies incoming service objects into
 * fresh entities with TranslateSubmissionEmailEventServiceObjectToBusinessEntity. It then passes
 * them to a controller created for that one call, and copies any returned entities into fresh
 * service objects with TranslateSubmissionEmailEventBusinessEntityToServiceObject. The class has
 * no fields, so calls share no state and need no set order. Every method logs a failure through
 * BVLogger and then rethrows it to the caller.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Summary description for SubmissionEmailEventService
    /// </summary>

    public class SubmissionEmailEventService
    {
        /// <summary>
        /// Gets SubmissionEmailEventSO
        /// </summary>
        /// <param name="id">SubmissionEmailEvent enetity id</param>
        /// <returns>returns SubmissionEmailEvent service object</returns>
        public SubmissionEmailEventSO GetSubmissionEmailEventBySubmissionEmailEventID(int id)
        {
            // Created before the try so a result object always exists: if GetOne returns null, the
            // translation copies nothing and the caller gets a service object with default field
            // values rather than null.
            var SubmissionEmailEventSO = new SubmissionEmailEventSO();
            // Any failure, whether from the controller or the mapping, is logged with a fixed
            // message naming this class and rethrown with a bare throw, which keeps the original
            // stack trace, so the exception still reaches the caller.
            try
            {
                // A new data controller is built for each call; none is kept on the class between
                // calls.
                var SubmissionEmailEventBE = new SubmissionEmailEventDataController().GetOne(id);
                TranslateSubmissionEmailEventBusinessEntityToServiceObject(SubmissionEmailEventBE, ref SubmissionEmailEventSO);
            }
            catch (Exception ex) { BVLogger.LogException("Error in OblavanServiceLibrary SubmissionEmailEventService Class -> BraveNor.LIMS.ServicesLibrary", ex); throw; }
            return SubmissionEmailEventSO;
        }



        /// <summary>
        /// Multiuple Getss SubmissionEmailEventSO
        /// </summary>
        /// <param name="id">SubmissionEmailEvent enetity id</param>
        /// <returns>returns SubmissionEmailEvent service object</returns>
        public List<SubmissionEmailEventSO> GetManySubmissionEmailEvent(List<int> id)
        {
            // The result list starts empty, so if GetMany returns no entities the caller gets an
            // empty list, not null.
            var SubmissionEmailEventSO = new List<SubmissionEmailEventSO>();
            try
            {
                // One service object is produced per entity that GetMany returns, in that order,
                // so the length of the result follows the controller's answer, not the length of
                // id.
                var SubmissionEmailEventBEList = new SubmissionEmailEventDataController().GetMany(id);
                foreach (SubmissionEmailEvent SubmissionEmailEventBE in SubmissionEmailEventBEList)
                {
                    // A fresh object is needed for each entity; reusing one instance would make
                    // every list entry point at the same object, holding the last entity's values.
                    var objSubmissionEmailEventSO = new SubmissionEmailEventSO();
                    TranslateSubmissionEmailEventBusinessEntityToServiceObject(SubmissionEmailEventBE, ref objSubmissionEmailEventSO);
                    SubmissionEmailEventSO.Add(objSubmissionEmailEventSO);
                }
            }
            catch (Exception ex) { BVLogger.LogException("Error in OblavanServiceLibrary SubmissionEmailEventService Class -> BraveNor.LIMS.ServicesLibrary", ex); throw; }
            return SubmissionEmailEventSO;
        }



        /// <summary>
        /// Same mapping loop as GetManySubmissionEmailEvent, but over every entity that GetAll
        /// returns; the result is an empty list when there are none.
        /// </summary>
        public List<SubmissionEmailEventSO> GetAllSubmissionEmailEvent()
        {
            var SubmissionEmailEventSO = new List<SubmissionEmailEventSO>();
            try
            {
                var SubmissionEmailEventBEList = new SubmissionEmailEventDataController().GetAll();
                foreach (SubmissionEmailEvent SubmissionEmailEventBE in SubmissionEmailEventBEList)
                {
                    var objSubmissionEmailEventSO = new SubmissionEmailEventSO();
                    TranslateSubmissionEmailEventBusinessEntityToServiceObject(SubmissionEmailEventBE, ref objSubmissionEmailEventSO);
                    SubmissionEmailEventSO.Add(objSubmissionEmailEventSO);
                }

            }
            catch (Exception ex) { BVLogger.LogException("Error in OblavanServiceLibrary SubmissionEmailEventService Class -> BraveNor.LIMS.ServicesLibrary", ex); throw; }
            return SubmissionEmailEventSO;
        }



        /// <summary>
        /// Inserts one record and writes the stored values back onto the caller's own object, which
        /// is also the returned object, so the argument is changed in place.
        /// </summary>
        public SubmissionEmailEventSO InsertSubmissionEmailEvent(SubmissionEmailEventSO SubmissionEmailEvent)
        {
            try
            {
                var objSubmissionEmailEventBE = new SubmissionEmailEvent();
                // With a null argument, the translation copies nothing and an entity with default
                // values is still passed to InsertOne; the write-back below then throws on the
                // null argument, and that exception is logged and rethrown.
                TranslateSubmissionEmailEventServiceObjectToBusinessEntity(SubmissionEmailEvent, ref objSubmissionEmailEventBE);
                var submissionemailevent = new SubmissionEmailEventDataController().InsertOne(objSubmissionEmailEventBE);

                // Only CreatedBy, CreatedOn and SubmissionEmailEventID are copied back from the
                // inserted entity; no other value it holds reaches the returned object.
                SubmissionEmailEvent.CreatedBy = submissionemailevent.CreatedBy;
                SubmissionEmailEvent.CreatedOn = submissionemailevent.CreatedOn;
                SubmissionEmailEvent.SubmissionEmailEventID = submissionemailevent.SubmissionEmailEventID;
            }
            catch (Exception ex) { BVLogger.LogException("Error in OblavanServiceLibrary SubmissionEmailEventService Class -> BraveNor.LIMS.ServicesLibrary", ex); throw; }
            return SubmissionEmailEvent;
        }

        /// <summary>
        /// Multiple Insert for SubmissionEmailEvent
        /// </summary>
        /// <param name="SubmissionEmailEvent">SubmissionEmailEvent Service Object</param>
        /// <returns>returns SubmissionEmailEvent service object</returns>
        public List<SubmissionEmailEventSO> InsertManySubmissionEmailEvent(List<SubmissionEmailEventSO> SubmissionEmailEvent)
        {

            // Unlike the single insert, this returns new service objects built from the entities
            // InsertMany returns; the caller's list and its objects are left unchanged.
            var submissionEmailEventSO = new List<SubmissionEmailEventSO>();

            try
            {
                var SubmissionEmailEventBEList = new List<SubmissionEmailEvent>();
                // Every object is translated before the controller is called, so the whole batch
                // goes to InsertMany in one call, in input order; a null list fails here, before
                // any controller call.
                foreach (SubmissionEmailEventSO items in SubmissionEmailEvent)
                {
                    var objSubmissionEmailEventBE = new SubmissionEmailEvent();
                    TranslateSubmissionEmailEventServiceObjectToBusinessEntity(items, ref objSubmissionEmailEventBE);
                    SubmissionEmailEventBEList.Add(objSubmissionEmailEventBE);
                }
                // The variable is reassigned to the list the controller returns, and only that
                // list is mapped back, so the result holds whatever values those entities carry,
                // in their order.
                SubmissionEmailEventBEList = new SubmissionEmailEventDataController().InsertMany(SubmissionEmailEventBEList);
                foreach (SubmissionEmailEvent items in SubmissionEmailEventBEList)
                {
                    var objSubmissionEmailEventSO = new SubmissionEmailEventSO();
                    TranslateSubmissionEmailEventBusinessEntityToServiceObject(items, ref objSubmissionEmailEventSO);
                    submissionEmailEventSO.Add(objSubmissionEmailEventSO);
                }
            }
            catch (Exception ex) { BVLogger.LogException("Error in OblavanServiceLibrary SubmissionEmailEventService Class -> BraveNor.LIMS.ServicesLibrary", ex); throw; }
            return submissionEmailEventSO;
        }

        /// <summary>
        /// Every field, CreatedOn and CreatedBy included, is copied from the caller's object, so
        /// UpdateOne receives exactly what the caller sent; nothing is returned.
        /// </summary>
        public void UpdateSubmissionEmailEvent(SubmissionEmailEventSO SubmissionEmailEvent)
        {
            try
            {
                var objSubmissionEmailEventBE = new SubmissionEmailEvent();
                TranslateSubmissionEmailEventServiceObjectToBusinessEntity(SubmissionEmailEvent, ref objSubmissionEmailEventBE);
               var  objSubmissionEmailEventBL = new SubmissionEmailEventDataController().UpdateOne(objSubmissionEmailEventBE);
            }
            catch (Exception ex) { BVLogger.LogException("Error in OblavanServiceLibrary SubmissionEmailEventService Class -> BraveNor.LIMS.ServicesLibrary", ex); throw; }
        }
        /// <summary>
        /// Multiple Update for SubmissionEmailEvent
        /// </summary>
        /// <param name="SubmissionEmailEvent">SubmissionEmailEvent Service Object</param>
        public void UpdateManySubmissionEmailEvent(List<SubmissionEmailEventSO> SubmissionEmailEvent)
        {
            // The whole list is translated first and then sent to UpdateMany in a single call; a
            // null list fails at the foreach before the controller is reached.
            try
            {
                var SubmissionEmailEventBEList = new List<SubmissionEmailEvent>();
                foreach (SubmissionEmailEventSO items in SubmissionEmailEvent)
                {
                    var objSubmissionEmailEventBE = new SubmissionEmailEvent();
                    TranslateSubmissionEmailEventServiceObjectToBusinessEntity(items, ref objSubmissionEmailEventBE);
                    SubmissionEmailEventBEList.Add(objSubmissionEmailEventBE);
                }
                var objSubmissionEmailEventBL = new SubmissionEmailEventDataController().UpdateMany(SubmissionEmailEventBEList);

            }
            catch (Exception ex) { BVLogger.LogException("Error in OblavanServiceLibrary SubmissionEmailEventService Class -> BraveNor.LIMS.ServicesLibrary", ex); throw; }
        }

        /// <summary>
        /// Single Delete for SubmissionEmailEvent
        /// </summary>
        /// <param name="SubmissionEmailEvent">SubmissionEmailEvent Service Object</param> 
        public void DeleteSubmissionEmailEvent(SubmissionEmailEventSO SubmissionEmailEvent)
        {
            // A full entity is built from the caller's object and passed to DeleteOne; the
            // controller's result is not handed back to the caller.
            try
            {
                var objSubmissionEmailEventBE = new SubmissionEmailEvent();
                TranslateSubmissionEmailEventServiceObjectToBusinessEntity(SubmissionEmailEvent, ref objSubmissionEmailEventBE);
                var objSubmissionEmailEventBL = new SubmissionEmailEventDataController().DeleteOne(objSubmissionEmailEventBE);

            }
            catch (Exception ex) { BVLogger.LogException("Error in OblavanServiceLibrary SubmissionEmailEventService Class -> BraveNor.LIMS.ServicesLibrary", ex); throw; }
        }

        /// <summary>
        /// Multiple Delete for SubmissionEmailEvent
        /// </summary>
        /// <param name="SubmissionEmailEvent">SubmissionEmailEvent Service Object</param>
        public void DeleteManySubmissionEmailEvent(List<SubmissionEmailEventSO> SubmissionEmailEvent)
        {
            // Like UpdateManySubmissionEmailEvent, this builds the whole entity list first and
            // makes one DeleteMany call with it.
            try
            {
                var SubmissionEmailEventBEList = new List<SubmissionEmailEvent>();
                foreach (SubmissionEmailEventSO items in SubmissionEmailEvent)
                {
                    var objSubmissionEmailEventBE = new SubmissionEmailEvent();
                    TranslateSubmissionEmailEventServiceObjectToBusinessEntity(items, ref objSubmissionEmailEventBE);
                    SubmissionEmailEventBEList.Add(objSubmissionEmailEventBE);
                }
                var objSubmissionEmailEventBL = new SubmissionEmailEventDataController().DeleteMany(SubmissionEmailEventBEList);

            }
            catch (Exception ex) { BVLogger.LogException("Error in OblavanServiceLibrary SubmissionEmailEventService Class -> BraveNor.LIMS.ServicesLibrary", ex); throw; }
        }

        /// <summary>
        /// The Datatable search for SubmissionEmailEvent
        /// </summary>
        /// <param name="parameter">Search Parameter</param>
        /// <returns>Returns the List of Service Object</returns>
        public List<SubmissionEmailEventSO> SubmissionEmailEventSearch(WCFSearchParameter parameter)
        {
            // The search parameter is passed unchanged to the controller's Search; this method
            // only maps each matching entity to a new service object. Its return sits inside the
            // try, so mapping failures are logged too.
            try
            {
                var SubmissionEmailEventBEList = new SubmissionEmailEventDataController().Search(parameter);
                var SubmissionEmailEventSO = new List<SubmissionEmailEventSO>();
                foreach (SubmissionEmailEvent objSubmissionEmailEventBE in SubmissionEmailEventBEList)
                {
                    var objSubmissionEmailEventSO = new SubmissionEmailEventSO();
                    TranslateSubmissionEmailEventBusinessEntityToServiceObject(objSubmissionEmailEventBE, ref objSubmissionEmailEventSO);
                    SubmissionEmailEventSO.Add(objSubmissionEmailEventSO);
                }
                return SubmissionEmailEventSO;
            }
            catch (Exception ex) { BVLogger.LogException("Error in OblavanServiceLibrary SubmissionEmailEventService Class -> BraveNor.LIMS.ServicesLibrary", ex); throw; }
        }

        /// <summary>
        /// Translation From ServiceObject to BusinessEntity
        /// </summary>
        /// <param name="_objSO">Service Object to map</param>
        /// <param name="_objBE">Business Entity to fill</param>
        private void TranslateSubmissionEmailEventServiceObjectToBusinessEntity(SubmissionEmailEventSO _objSO, ref SubmissionEmailEvent _objBE)
        {
            // Copies nothing, and raises no error, when either side is null, so the target entity
            // keeps its default values.
            if (_objSO != null && _objBE != null)
            {

                // Copies all eleven properties one for one; a property added to both types must
                // also be added here and in the reverse method, or it is lost on the way through.
                _objBE.RCount = _objSO.RCount;
                _objBE.SubmissionEmailEventID = _objSO.SubmissionEmailEventID;
                _objBE.EventName = _objSO.EventName;
                _objBE.EventNameDetail = _objSO.EventNameDetail;
                _objBE.Outcome = _objSO.Outcome;
                _objBE.SubmissionEmailEventAttachmentID = _objSO.SubmissionEmailEventAttachmentID;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            }
        }


        /// <summary>
        /// Translation From BusinessEntity to ServiceObject
        /// </summary>
        /// <param name="_objBE">Business Entity to map</param>
        /// <param name="_objSO">Service Object to fill</param>
        public void TranslateSubmissionEmailEventBusinessEntityToServiceObject(SubmissionEmailEvent _objBE, ref SubmissionEmailEventSO _objSO)
        {
            // Public, unlike the reverse translation, so it can be called from outside this class.
            // The ref parameter is only read and its properties set, never replaced, so the object
            // the caller passed is the one filled.
            if (_objBE != null && _objSO != null)
            {

                // Mirror of the copy above, over the same eleven properties; a null entity leaves
                // the service object at its defaults.
                _objSO.RCount = _objBE.RCount;
                _objSO.SubmissionEmailEventID = _objBE.SubmissionEmailEventID;
                _objSO.EventName = _objBE.EventName;
                _objSO.EventNameDetail = _objBE.EventNameDetail;
                _objSO.Outcome = _objBE.Outcome;
                _objSO.SubmissionEmailEventAttachmentID = _objBE.SubmissionEmailEventAttachmentID;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            }
        }
    }
}
