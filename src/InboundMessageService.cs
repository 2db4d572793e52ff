/*
 * Exposes inbound message records to callers as InboundMessageSO objects, sitting between the
 * caller and InboundMessageDataController. Each public method creates a new data controller and
 * converts between service objects and business entities with the two private translators. It then
 * hands the work to the matching controller call. Reads and inserts map the controller's results
 * back into service objects, while updates and deletes only send entities down and return nothing.
 * No state is kept between calls, and any failure is logged through BVLogger and rethrown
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
     /// <summary>
     /// Holds no fields; every method creates its own InboundMessageDataController, so no
     /// controller outlives a single call.
     /// </summary>
     public class InboundMessageService
        {
	        #region Public Function

	        /// <summary>
	        /// Fetches one message by its key and returns it translated. When GetOne yields null
	        /// the translator copies nothing, so the caller gets a default InboundMessageSO rather
	        /// than null and has to inspect its fields to detect a miss.
	        /// </summary>
	        public InboundMessageSO GetInboundMessageByInboundMessageID(long id)
	        {
		        // Created before the try so there is an object to return even when the translator
		        // skips the copy.
		        InboundMessageSO objSO = new InboundMessageSO();	

		        try
		        {
			        InboundMessageDataController objBLL = new InboundMessageDataController();
			        InboundMessage objBE = objBLL.GetOne(id);

			        this.TranslateInboundMessageBusinessEntityToServiceObject(objBE, ref objSO);							
		        }
		        catch(Exception ex)
		        {
			        BVLogger.LogException("Error in OblavanServiceLibrary InboundMessageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
			        // A bare throw rethrows the original exception with its stack trace after
			        // logging, so callers see the data layer's error rather than a wrapped one.
			        throw;
		        }
		        return objSO;
	        }

	        /// <summary>
	        /// Passes the whole id list to GetMany in one call and translates each returned entity
	        /// into a new service object. The count and order of the output follow what GetMany
	        /// returns, not the input list.
	        /// </summary>
	        public List<InboundMessageSO> GetManyInboundMessage(List<long> id)
	        {
                List<InboundMessageSO> objList = new List<InboundMessageSO>();

		        try
		        {
			        InboundMessageDataController objBLL = new InboundMessageDataController();
                    foreach (var item in objBLL.GetMany(id))
			        {		            
				        InboundMessageSO objSO = new InboundMessageSO();
				        this.TranslateInboundMessageBusinessEntityToServiceObject(item, ref objSO);
				        objList.Add(objSO);
			        }
		        }
		        catch(Exception ex)
		        {
			        BVLogger.LogException("Error in OblavanServiceLibrary InboundMessageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
			        throw;
		        }

		        return objList;
	        }

	        /// <summary>
	        /// Uses the same mapping loop as GetManyInboundMessage but with no filter; an empty
	        /// result from GetAll gives an empty list, not null.
	        /// </summary>
	        public List<InboundMessageSO> GetAllInboundMessage()
	        {
                List<InboundMessageSO> objList = new List<InboundMessageSO>();

		        try
		        {
			        InboundMessageDataController objBLL = new InboundMessageDataController();
                    foreach (var item in objBLL.GetAll())
			        {	
				        InboundMessageSO objSO = new InboundMessageSO();
				        this.TranslateInboundMessageBusinessEntityToServiceObject(item, ref objSO);
				        objList.Add(objSO);
			        }
		        }
		        catch(Exception ex)
		        {
			        BVLogger.LogException("Error in OblavanServiceLibrary InboundMessageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
			        throw;
		        }

		        return objList;
	        }

	        /// <summary>
	        /// Copies the caller's object into a new entity and inserts it. Only CreatedBy,
	        /// CreatedOn and InboundMessageID are then written back from the entity the controller
	        /// returns. The method returns the same instance that was passed in, so the caller's
	        /// reference is updated in place.
	        /// </summary>
	        public InboundMessageSO InsertInboundMessage(InboundMessageSO InboundMessage)
	        {
		        try
		        {
			        InboundMessage objBE = new InboundMessage();
			        this.TranslateInboundMessageServiceObjectToBusinessEntity(InboundMessage, ref objBE);

			        InboundMessageDataController objBLL = new InboundMessageDataController();
			        // objBE is replaced by the controller's return value, and the stored key and
			        // audit values are read from it. Any other field the controller sets on it is
			        // not copied back.
			        objBE = objBLL.InsertOne(objBE);
			        InboundMessage.CreatedBy = objBE.CreatedBy;
			        InboundMessage.CreatedOn = objBE.CreatedOn;
                    InboundMessage.InboundMessageID = objBE.InboundMessageID;
		        }
		        catch(Exception ex)
		        {
			        BVLogger.LogException("Error in OblavanServiceLibrary InboundMessageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
			        throw;
		        }		

		        return InboundMessage;
	        }

	        /// <summary>
	        /// Unlike InsertInboundMessage, this returns new service objects built from the
	        /// controller's result. The objects in the input list are left unchanged, and every
	        /// field of the returned objects comes from the inserted entities.
	        /// </summary>
	        public List<InboundMessageSO> InsertManyInboundMessage(List<InboundMessageSO> InboundMessage)
	        {
                List<InboundMessageSO> objList = new List<InboundMessageSO>();

		        try
		        {
                    List<InboundMessage> objBE = new List<InboundMessage>();
			        // A null element still produces a default entity because the translator skips
			        // the copy, so the batch sent down has the same count as the input.
			        foreach(InboundMessageSO objSO in InboundMessage)
			        {
                        InboundMessage objBEX = new InboundMessage();
				        this.TranslateInboundMessageServiceObjectToBusinessEntity(objSO, ref objBEX);
				        objBE.Add(objBEX);
			        }

			        InboundMessageDataController objBLL = new InboundMessageDataController();
			        // All entities go to InsertMany as one batch, and the results are translated
			        // only after that call returns.
			        foreach(var item in objBLL.InsertMany(objBE))
			        {
                        InboundMessageSO objSO = new InboundMessageSO();
				        this.TranslateInboundMessageBusinessEntityToServiceObject(item, ref objSO);
				        objList.Add(objSO);
			        }
		        }
		        catch(Exception ex)
		        {
			        BVLogger.LogException("Error in OblavanServiceLibrary InboundMessageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
			        throw;
		        }

		        return objList;
	        }

	        /// <summary>
	        /// Sends every field from the caller's object, including InboundMessageID and the
	        /// Created values, to UpdateOne; nothing is read back.
	        /// </summary>
	        public void UpdateInboundMessage(InboundMessageSO InboundMessage)
	        {
		        try
		        {
                    InboundMessage objBE = new InboundMessage();
			        this.TranslateInboundMessageServiceObjectToBusinessEntity(InboundMessage, ref objBE);

			        InboundMessageDataController objBLL = new InboundMessageDataController();
			        objBLL.UpdateOne(objBE);
		        }
		        catch(Exception ex)
		        {
			        BVLogger.LogException("Error in OblavanServiceLibrary InboundMessageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
			        throw;
		        }
	        }

	        /// <summary>
	        /// Builds the whole entity list first and then calls UpdateMany once. A null list
	        /// throws inside the try and is logged like any other failure.
	        /// </summary>
	        public void UpdateManyInboundMessage(List<InboundMessageSO> InboundMessage)
	        {
		        try
		        {
                    List<InboundMessage> objBE = new List<InboundMessage>();
			        foreach(InboundMessageSO objSO in InboundMessage)
			        {
                        InboundMessage objBEX = new InboundMessage();
				        this.TranslateInboundMessageServiceObjectToBusinessEntity(objSO, ref objBEX);
				        objBE.Add(objBEX);
			        }

			        InboundMessageDataController objBLL = new InboundMessageDataController();
			        objBLL.UpdateMany(objBE);
		        }
		        catch(Exception ex)
		        {
			        BVLogger.LogException("Error in OblavanServiceLibrary InboundMessageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
			        throw;
		        }
	        }

	        /// <summary>
	        /// Passes a fully translated entity to DeleteOne rather than just the id, so every
	        /// field the caller has set travels down with it.
	        /// </summary>
	        public void DeleteInboundMessage(InboundMessageSO InboundMessage)
	        {
		        try
		        {
                    InboundMessage objBE = new InboundMessage();
			        this.TranslateInboundMessageServiceObjectToBusinessEntity(InboundMessage, ref objBE);

			        InboundMessageDataController objBLL = new InboundMessageDataController();
			        objBLL.DeleteOne(objBE);
		        }
		        catch(Exception ex)
		        {
			        BVLogger.LogException("Error in OblavanServiceLibrary InboundMessageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
			        throw;
		        }
	        }
	        /// <summary>
	        /// Collects all entities before a single DeleteMany call, so a null list fails before
	        /// DeleteMany is reached.
	        /// </summary>
	        public void DeleteManyInboundMessage(List<InboundMessageSO> InboundMessage)
	        {
		        try
		        {
                    List<InboundMessage> objBE = new List<InboundMessage>();
			        foreach(InboundMessageSO objSO in InboundMessage)
			        {
                        InboundMessage objBEX = new InboundMessage();
				        this.TranslateInboundMessageServiceObjectToBusinessEntity(objSO, ref objBEX);
				        objBE.Add(objBEX);
			        }

			        InboundMessageDataController objBLL = new InboundMessageDataController();
			        objBLL.DeleteMany(objBE);
		        }
		        catch(Exception ex)
		        {
			        BVLogger.LogException("Error in OblavanServiceLibrary InboundMessageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
			        throw;
		        }
	        }

            /// <summary>
            /// Hands the WCFSearchParameter to the controller's Search without checking it and maps
            /// each hit into a new service object.
            /// </summary>
            public List<InboundMessageSO> InboundMessageSearch(WCFSearchParameter parameter)
            {
                try
                {
                                                             
                    List<InboundMessageSO> objResultSO = new List<InboundMessageSO>();
                    InboundMessageDataController sc = new InboundMessageDataController();

                    foreach (var item in sc.Search(parameter))
                    {
                        InboundMessageSO objSO = new InboundMessageSO();
                        this.TranslateInboundMessageBusinessEntityToServiceObject(item, ref objSO);
                        objResultSO.Add(objSO);
                    }
                    // Returns from inside the try. The catch always rethrows, so no path reaches
                    // the end of the method without a value.
                    return objResultSO;
                }
                catch (Exception ex)
                {
                    BVLogger.LogException("Error in OblavanServiceLibrary InboundMessageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                    throw;
                }
            }

	        #endregion

	        #region Private Function

            /// <summary>
            /// Copies every field from entity to service object one by one. It assigns into the
            /// existing _objSO and never replaces it, so callers see the result through their own
            /// reference.
            /// </summary>
            private void TranslateInboundMessageBusinessEntityToServiceObject(InboundMessage _objBE, ref InboundMessageSO _objSO)
	        {
		        // If either side is null the method does nothing, which is how a missing entity
		        // becomes a default service object instead of an exception.
		        if((_objBE != null)&&(_objSO != null))
		        {
			        _objSO.RCount = _objBE.RCount;
			        _objSO.InboundMessageID = _objBE.InboundMessageID;
			        _objSO.MessageXML = _objBE.MessageXML;
			        _objSO.SourceSystem = _objBE.SourceSystem;
			        _objSO.DestinationSystem = _objBE.DestinationSystem;
			        _objSO.JobID = _objBE.JobID;
			        _objSO.KeyID = _objBE.KeyID;
			        _objSO.MessageType = _objBE.MessageType;
			        _objSO.Flags = _objBE.Flags;
			        _objSO.Sequence = _objBE.Sequence;
			        _objSO.Priority = _objBE.Priority;
			        _objSO.IsProcessed = _objBE.IsProcessed;
			        _objSO.ErrorDescription = _objBE.ErrorDescription;
			        _objSO.LocationID = _objBE.LocationID;
			        _objSO.Active = _objBE.Active;
			        _objSO.CreatedOn = _objBE.CreatedOn;
			        _objSO.CreatedBy = _objBE.CreatedBy;
			        _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
			        _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;

		        }
	        }

            /// <summary>
            /// Mirrors the entity-to-service-object copy with the same field list. A field added to
            /// one type must be added to both translators, or it will be dropped on the way in or
            /// out.
            /// </summary>
            private void TranslateInboundMessageServiceObjectToBusinessEntity(InboundMessageSO _objSO, ref InboundMessage _objBE)
	        {
		        if((_objBE != null)&&(_objSO != null))
		        {
			        _objBE.RCount = _objSO.RCount;
			        _objBE.InboundMessageID = _objSO.InboundMessageID;
			        _objBE.MessageXML = _objSO.MessageXML;
			        _objBE.SourceSystem = _objSO.SourceSystem;
			        _objBE.DestinationSystem = _objSO.DestinationSystem;
			        _objBE.JobID = _objSO.JobID;
			        _objBE.KeyID = _objSO.KeyID;
			        _objBE.MessageType = _objSO.MessageType;
			        _objBE.Flags = _objSO.Flags;
			        _objBE.Sequence = _objSO.Sequence;
			        _objBE.Priority = _objSO.Priority;
			        _objBE.IsProcessed = _objSO.IsProcessed;
			        _objBE.ErrorDescription = _objSO.ErrorDescription;
			        _objBE.LocationID = _objSO.LocationID;
			        _objBE.Active = _objSO.Active;
			        // Created and LastUpdated values are taken from the caller as given. On
			        // insert, InsertInboundMessage then overwrites CreatedBy and CreatedOn with
			        // what the controller returns.
			        _objBE.CreatedOn = _objSO.CreatedOn;
			        _objBE.CreatedBy = _objSO.CreatedBy;
			        _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
			        _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;

		        }
	        }
	        #endregion
        }
}
