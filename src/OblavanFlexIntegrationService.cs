/*
 * Translates integration records between service objects and data-layer business entities and
 * relays each single, list, search and XML-processing request to a fresh
 * OblavanFlexIntegrationDataController. Writes go one way: each incoming service object is copied
 * field by field into a new entity, which is handed to the controller. Reads go the other way:
 * each entity the controller returns is copied into a new service object. The class has no fields,
 * so calls share no state and need no set order. Every public method logs a failure through
 * BVLogger and then rethrows it, so callers still see the exception.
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
    /// Class for OblavanFlexIntegration
    /// </summary>
    public class OblavanFlexIntegrationService
    {
        #region Get Methods
        /// <summary>
        /// Get by OblavanFlexIntegrationID
        /// </summary>
        /// <param name="id">id</param>
        /// <returns></returns>
        public OblavanFlexIntegrationSO GetOblavanFlexIntegrationByOblavanFlexIntegrationID(long id)
        {
            // The result object exists before the lookup, so a null from GetOne hits the mapper's
            // null guard. The caller then gets a service object with default values, not null.
            OblavanFlexIntegrationSO entityDataObject = new OblavanFlexIntegrationSO();
            try
            {
                // A new controller is made on every call, so this method shares nothing with other
                // calls or with other methods of this class.
                OblavanFlexIntegration objOblavanFlexIntegration = new OblavanFlexIntegrationDataController().GetOne(id);
                this.TranslateOblavanFlexIntegrationBusinessEntityToServiceObject(objOblavanFlexIntegration, ref entityDataObject);
            }
            catch (Exception ex)
            {
                string errorMsg = "Error in OblavanServiceLibrary OblavanFlexIntegrationService Class -> BraveNor.LIMS.ServicesLibrary";
                BVLogger.LogException(errorMsg, ex);
                // A bare throw keeps the original stack trace, so logging here does not hide where
                // the failure happened.
                throw;
            }
            return entityDataObject;
        }

        /// <summary>
        /// Search By List of Id
        /// </summary>
        /// <param name="id">id List</param>
        /// <returns></returns>
        public List<OblavanFlexIntegrationSO> GetManyOblavanFlexIntegration(List<long> id)
        {
            // Starts empty and gains one service object per entity the controller returns, in the
            // controller's order.
            List<OblavanFlexIntegrationSO> entityDataObject = new List<OblavanFlexIntegrationSO>();
            try
            {
                // The id list goes to the controller unchanged. Any filtering, ordering or
                // handling of duplicate or missing ids is left to GetMany.
                List<OblavanFlexIntegration> arrOblavanFlexIntegration = new OblavanFlexIntegrationDataController().GetMany(id);
                foreach (OblavanFlexIntegration objOblavanFlexIntegration in arrOblavanFlexIntegration)
                {
                    OblavanFlexIntegrationSO objOblavanFlexIntegrationSO = new OblavanFlexIntegrationSO();
                    // A new service object is made for each entity. Entries in the returned list
                    // are therefore never the same instance.
                    this.TranslateOblavanFlexIntegrationBusinessEntityToServiceObject(objOblavanFlexIntegration, ref objOblavanFlexIntegrationSO);
                    entityDataObject.Add(objOblavanFlexIntegrationSO);
                }

            }
            catch (Exception ex)
            {
                string errorMsg = "Error in OblavanServiceLibrary OblavanFlexIntegrationService Class -> BraveNor.LIMS.ServicesLibrary";
                BVLogger.LogException(errorMsg, ex);
                throw;
            }
            return entityDataObject;
        }

        /// <summary>
        /// Get All Rcords
        /// </summary>
        /// <returns></returns>
        public List<OblavanFlexIntegrationSO> GetAllOblavanFlexIntegration()
        {
            List<OblavanFlexIntegrationSO> entityDataObject = new List<OblavanFlexIntegrationSO>();
            try
            {
                // Every row the controller returns is mapped. The list has no size limit at this
                // layer.
                List<OblavanFlexIntegration> arrOblavanFlexIntegration = new OblavanFlexIntegrationDataController().GetAll();
                foreach (OblavanFlexIntegration objOblavanFlexIntegration in arrOblavanFlexIntegration)
                {
                    OblavanFlexIntegrationSO objOblavanFlexIntegrationSO = new OblavanFlexIntegrationSO();
                    this.TranslateOblavanFlexIntegrationBusinessEntityToServiceObject(objOblavanFlexIntegration, ref objOblavanFlexIntegrationSO);
                    entityDataObject.Add(objOblavanFlexIntegrationSO);
                }

            }
            catch (Exception ex)
            {
                string errorMsg = "Error in OblavanServiceLibrary OblavanFlexIntegrationService Class -> BraveNor.LIMS.ServicesLibrary";
                BVLogger.LogException(errorMsg, ex);
                throw;
            }
            return entityDataObject;
        }
        #endregion

        #region Insert Methods
        /// <summary>
        /// Insert
        /// </summary>
        /// <param name="OblavanFlexIntegration">OblavanFlexIntegrationSO</param>
        /// <returns></returns>
        public OblavanFlexIntegrationSO InsertOblavanFlexIntegration(OblavanFlexIntegrationSO oblavanFlexIntegration)
        {
            try
            {
                // A new entity gets all 22 fields from the caller's object, including
                // OblavanFlexIntegrationID and the audit fields. What InsertOne does with an ID or
                // audit values set by the caller is decided there.
                OblavanFlexIntegration objMergeOblavanFlexIntegrationSO = new OblavanFlexIntegration();
                this.TranslateOblavanFlexIntegrationServiceObjectToBusinessEntity(oblavanFlexIntegration, ref objMergeOblavanFlexIntegrationSO);
                // InsertOne returns an entity, and only three of its values are copied back in the
                // next steps.
                OblavanFlexIntegration objGetMergeOblavanFlexIntegration = new OblavanFlexIntegrationDataController().InsertOne(objMergeOblavanFlexIntegrationSO);
                // The caller's own object is updated in place with the stored creation audit
                // values and the new ID, then returned. The caller sees these changes through its
                // own reference too. All other fields keep the values the caller sent.
                oblavanFlexIntegration.CreatedBy = objGetMergeOblavanFlexIntegration.CreatedBy;
                oblavanFlexIntegration.CreatedOn = objGetMergeOblavanFlexIntegration.CreatedOn;
                oblavanFlexIntegration.OblavanFlexIntegrationID = objGetMergeOblavanFlexIntegration.OblavanFlexIntegrationID;
            }
            catch (Exception ex)
            {
                string errorMsg = "Error in OblavanServiceLibrary OblavanFlexIntegrationService Class -> BraveNor.LIMS.ServicesLibrary";
                BVLogger.LogException(errorMsg, ex);
                throw;
            }
            return oblavanFlexIntegration;
        }

        /// <summary>
        /// Insert List
        /// </summary>
        /// <param name="OblavanFlexIntegration">OblavanFlexIntegrationSO List</param>
        /// <returns></returns>
        public List<OblavanFlexIntegrationSO> InsertManyOblavanFlexIntegration(List<OblavanFlexIntegrationSO> oblavanFlexIntegration)
        {
            // Unlike the single insert, this list holds new service objects built from what
            // InsertMany returns. The caller's input objects are not updated with IDs or audit
            // values.
            List<OblavanFlexIntegrationSO> entityDataObject = new List<OblavanFlexIntegrationSO>();
            try
            {
                // The whole batch is mapped before the controller is called once. A mapping
                // failure therefore stops the method before anything is sent to InsertMany.
                List<OblavanFlexIntegration> objEntityData = new List<OblavanFlexIntegration>();
                foreach (OblavanFlexIntegrationSO objOblavanFlexIntegration in oblavanFlexIntegration)
                {
                    OblavanFlexIntegration objMergeOblavanFlexIntegrationSO = new OblavanFlexIntegration();
                    this.TranslateOblavanFlexIntegrationServiceObjectToBusinessEntity(objOblavanFlexIntegration, ref objMergeOblavanFlexIntegrationSO);
                    objEntityData.Add(objMergeOblavanFlexIntegrationSO);
                }


                // The count and order of the result follow the controller's returned list, not the
                // input list.
                List<OblavanFlexIntegration> arrGetOblavanFlexIntegration = new OblavanFlexIntegrationDataController().InsertMany(objEntityData);
                foreach (OblavanFlexIntegration objOblavanFlexIntegration in arrGetOblavanFlexIntegration)
                {
                    OblavanFlexIntegrationSO objOblavanFlexIntegrationSO = new OblavanFlexIntegrationSO();
                    this.TranslateOblavanFlexIntegrationBusinessEntityToServiceObject(objOblavanFlexIntegration, ref objOblavanFlexIntegrationSO);
                    entityDataObject.Add(objOblavanFlexIntegrationSO);
                }
            }
            catch (Exception ex)
            {
                string errorMsg = "Error in OblavanServiceLibrary OblavanFlexIntegrationService Class -> BraveNor.LIMS.ServicesLibrary";
                BVLogger.LogException(errorMsg, ex);
                throw;
            }
            return entityDataObject;
        }
        #endregion

        #region UPDATE Methods
        /// <summary>
        /// Update
        /// </summary>
        /// <param name="OblavanFlexIntegration">OblavanFlexIntegrationSO</param>
        public void UpdateOblavanFlexIntegration(OblavanFlexIntegrationSO oblavanFlexIntegration)
        {
            try
            {
                // The entity is built from all 22 fields of the service object. Whatever the
                // caller left at default values is sent to UpdateOne as those defaults.
                OblavanFlexIntegration objOblavanFlexIntegration = new OblavanFlexIntegration();
                this.TranslateOblavanFlexIntegrationServiceObjectToBusinessEntity(oblavanFlexIntegration, ref objOblavanFlexIntegration);
                // Nothing is returned. Values set during the update are not copied back onto the
                // caller's object.
                new OblavanFlexIntegrationDataController().UpdateOne(objOblavanFlexIntegration);
            }
            catch (Exception ex)
            {
                string errorMsg = "Error in OblavanServiceLibrary OblavanFlexIntegrationService Class -> BraveNor.LIMS.ServicesLibrary";
                BVLogger.LogException(errorMsg, ex);
                throw;
            }

        }
        /// <summary>
        /// Update Many
        /// </summary>
        /// <param name="OblavanFlexIntegration">OblavanFlexIntegrationSO List</param>
        public void UpdateManyOblavanFlexIntegration(List<OblavanFlexIntegrationSO> oblavanFlexIntegration)
        {
            try
            {
                List<OblavanFlexIntegration> arrOblavanFlexIntegration = new List<OblavanFlexIntegration>();
                foreach (OblavanFlexIntegrationSO objOblavanFlexIntegrationSO in oblavanFlexIntegration)
                {
                    // Each item gets its own new entity. The same service object listed twice
                    // gives two separate entities in the batch.
                    OblavanFlexIntegration objOblavanFlexIntegration = new OblavanFlexIntegration();
                    this.TranslateOblavanFlexIntegrationServiceObjectToBusinessEntity(objOblavanFlexIntegrationSO, ref objOblavanFlexIntegration);
                    arrOblavanFlexIntegration.Add(objOblavanFlexIntegration);
                }

                // The batch goes to the controller in one call, after every item has been mapped.
                new OblavanFlexIntegrationDataController().UpdateMany(arrOblavanFlexIntegration);
            }
            catch (Exception ex)
            {
                string errorMsg = "Error in OblavanServiceLibrary OblavanFlexIntegrationService Class -> BraveNor.LIMS.ServicesLibrary";
                BVLogger.LogException(errorMsg, ex);
                throw;
            }

        }
        #endregion

        #region Delete Method 
        /// <summary>
        /// Delete
        /// </summary>
        /// <param name="OblavanFlexIntegration">OblavanFlexIntegrationSO</param>
        public void DeleteOblavanFlexIntegration(OblavanFlexIntegrationSO oblavanFlexIntegration)
        {
            try
            {
                // A full entity is built even for a delete. Which fields DeleteOne reads to find
                // the row is decided by the controller.
                OblavanFlexIntegration objOblavanFlexIntegration = new OblavanFlexIntegration();
                this.TranslateOblavanFlexIntegrationServiceObjectToBusinessEntity(oblavanFlexIntegration, ref objOblavanFlexIntegration);
                new OblavanFlexIntegrationDataController().DeleteOne(objOblavanFlexIntegration);
            }
            catch (Exception ex)
            {

                string errorMsg = "Error in OblavanServiceLibrary OblavanFlexIntegrationService Class -> BraveNor.LIMS.ServicesLibrary";
                BVLogger.LogException(errorMsg, ex);
                throw;
            }
        }

        /// <summary>
        /// Delete Many
        /// </summary>
        /// <param name="OblavanFlexIntegration">OblavanFlexIntegrationSO List</param>
        public void DeleteManyOblavanFlexIntegration(List<OblavanFlexIntegrationSO> oblavanFlexIntegration)
        {
            try
            {
                List<OblavanFlexIntegration> arrOblavanFlexIntegration = new List<OblavanFlexIntegration>();
                foreach (OblavanFlexIntegrationSO objOblavanFlexIntegrationSO in oblavanFlexIntegration)
                {
                    OblavanFlexIntegration objOblavanFlexIntegration = new OblavanFlexIntegration();
                    // Mapping happens for every item before DeleteMany runs. An exception in the
                    // loop therefore means no delete call is made.
                    this.TranslateOblavanFlexIntegrationServiceObjectToBusinessEntity(objOblavanFlexIntegrationSO, ref objOblavanFlexIntegration);
                    arrOblavanFlexIntegration.Add(objOblavanFlexIntegration);
                }
                // The whole list goes to the controller in one call. Any all-or-nothing behaviour
                // across items depends on DeleteMany.
                new OblavanFlexIntegrationDataController().DeleteMany(arrOblavanFlexIntegration);
            }
            catch (Exception ex)
            {

                string errorMsg = "Error in OblavanServiceLibrary OblavanFlexIntegrationService Class -> BraveNor.LIMS.ServicesLibrary";
                BVLogger.LogException(errorMsg, ex);
                throw;
            }
        }
        #endregion

        #region Search Methods
        /// <summary>
        /// OblavanFlex Integration Search
        /// </summary>
        /// <param name="parameter">WCFSearchParameter define the parameter</param>
        /// <returns></returns>
        public List<OblavanFlexIntegrationSO> OblavanFlexIntegrationSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<OblavanFlexIntegrationSO> arrOblavanFlexIntegrationSO = new List<OblavanFlexIntegrationSO>();
                // The search parameter goes to the controller unchanged. Filtering, paging and
                // sorting are all decided by the controller.
                List<OblavanFlexIntegration> arrOblavanFlexIntegration = new OblavanFlexIntegrationDataController().Search(parameter);

                foreach (OblavanFlexIntegration objOblavanFlexIntegration in arrOblavanFlexIntegration)
                {
                    OblavanFlexIntegrationSO objOblavanFlexIntegrationSO = new OblavanFlexIntegrationSO();
                    this.TranslateOblavanFlexIntegrationBusinessEntityToServiceObject(objOblavanFlexIntegration, ref objOblavanFlexIntegrationSO);
                    arrOblavanFlexIntegrationSO.Add(objOblavanFlexIntegrationSO);
                }
                // Here the return sits inside the try, while the other methods return after the
                // catch. The result is the same, because the catch always rethrows.
                return arrOblavanFlexIntegrationSO;
            }
            catch (Exception ex)
            {
                string errorMsg = "Error in OblavanServiceLibrary OblavanFlexIntegrationService Class -> BraveNor.LIMS.ServicesLibrary";
                BVLogger.LogException(errorMsg, ex);
                throw;
            }
        }

        /// <summary>
        /// Works like InsertManyOblavanFlexIntegration, but the batch goes to the controller's
        /// ProcessManyOblavanFlexIntegrationXML. The caller's items are mapped into new entities
        /// and sent together. Each returned entity becomes a new service object, and the input
        /// items are left unchanged.
        /// </summary>
        public List<OblavanFlexIntegrationSO> ProcessManyOblavanFlexIntegrationXML(List<OblavanFlexIntegrationSO> items)
        {
            List<OblavanFlexIntegrationSO> entityDataObject = new List<OblavanFlexIntegrationSO>();
            try
            {
                List<OblavanFlexIntegration> objEntityData = new List<OblavanFlexIntegration>();
                foreach (OblavanFlexIntegrationSO objOblavanFlexIntegration in items)
                {
                    OblavanFlexIntegration objMergeOblavanFlexIntegrationSO = new OblavanFlexIntegration();
                    this.TranslateOblavanFlexIntegrationServiceObjectToBusinessEntity(objOblavanFlexIntegration, ref objMergeOblavanFlexIntegrationSO);
                    objEntityData.Add(objMergeOblavanFlexIntegrationSO);
                }
                // What is done with ObjectXML or the other fields during processing is up to the
                // controller. This layer only maps the values in and out.
                List<OblavanFlexIntegration> arrGetOblavanFlexIntegration = new OblavanFlexIntegrationDataController().ProcessManyOblavanFlexIntegrationXML(objEntityData);
                foreach (OblavanFlexIntegration objOblavanFlexIntegration in arrGetOblavanFlexIntegration)
                {
                    OblavanFlexIntegrationSO objOblavanFlexIntegrationSO = new OblavanFlexIntegrationSO();
                    this.TranslateOblavanFlexIntegrationBusinessEntityToServiceObject(objOblavanFlexIntegration, ref objOblavanFlexIntegrationSO);
                    entityDataObject.Add(objOblavanFlexIntegrationSO);
                }
            }
            catch (Exception ex)
            {
                // This message names a different service class, so log entries from this method do
                // not point at OblavanFlexIntegrationService; search logs by the exception rather
                // than this text.
                string errorMsg = "Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary";
                BVLogger.LogException(errorMsg, ex);
                throw;
            }
            return entityDataObject;
        }

        /// <summary>
        /// Mapping Function 
        /// Function related to Mapping the BusinessEntity to ServiceObject
        /// </summary>
        /// <param name="_objBE">_objBE:Name of the Object</param>
        /// <param name="_objSO">_objSO:Name of the Object</param>
        private void TranslateOblavanFlexIntegrationBusinessEntityToServiceObject(OblavanFlexIntegration _objBE, ref OblavanFlexIntegrationSO _objSO)
        {
            // If either argument is null, nothing is copied and no exception is raised. For
            // example, a null entity from GetOne leaves the target service object exactly as it
            // was built.
            if (_objBE != null && _objSO != null)
            {
                // All 22 fields are copied one to one with no conversion. RCount and RetryCounter
                // are passed through like any other value.
                _objSO.RCount = _objBE.RCount;
                _objSO.OblavanFlexIntegrationID = _objBE.OblavanFlexIntegrationID;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.SourceSystemID = _objBE.SourceSystemID;
                _objSO.Object_Type = _objBE.Object_Type;
                _objSO.Object_Action = _objBE.Object_Action;
                _objSO.Object_Key = _objBE.Object_Key;
                _objSO.DestinationSystem = _objBE.DestinationSystem;
                _objSO.MessageType = _objBE.MessageType;
                // IsIntegrated, ProcessedOn, ProcessedBy, ResponseMessage, RetryCounter and
                // ActionRequired come back to callers exactly as the entity holds them. This
                // mapper sets no defaults for them.
                _objSO.IsIntegrated = _objBE.IsIntegrated;
                _objSO.RecordID = _objBE.RecordID;
                _objSO.Flags = _objBE.Flags;
                _objSO.ObjectXML = _objBE.ObjectXML;
                _objSO.ResponseMessage = _objBE.ResponseMessage;
                _objSO.ProcessedOn = _objBE.ProcessedOn;
                _objSO.ProcessedBy = _objBE.ProcessedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.RetryCounter = _objBE.RetryCounter;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Mapping Function 
        /// Function related to Mapping the ServiceObject to BusinessEntity
        /// </summary>
        /// <param name="_objSO">_objSO:Name of the Object</param>
        /// <param name="_objBE">_objBE:Name of the Object</param>
        private void TranslateOblavanFlexIntegrationServiceObjectToBusinessEntity(OblavanFlexIntegrationSO _objSO, ref OblavanFlexIntegration _objBE)
        {
            // Same null guard as the reverse mapper. A null service object leaves the new entity
            // at its default values, and that entity still goes on to the controller call. The ref
            // parameter is never reassigned here, so all changes happen on the object passed in.
            if (_objBE != null && _objSO != null)
            {
                // This list must match the reverse mapper field for field. A property added to
                // only one direction would be lost on a round trip through the service.
                _objBE.RCount = _objSO.RCount;
                _objBE.OblavanFlexIntegrationID = _objSO.OblavanFlexIntegrationID;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.SourceSystemID = _objSO.SourceSystemID;
                _objBE.Object_Type = _objSO.Object_Type;
                _objBE.Object_Action = _objSO.Object_Action;
                _objBE.Object_Key = _objSO.Object_Key;
                _objBE.DestinationSystem = _objSO.DestinationSystem;
                _objBE.MessageType = _objSO.MessageType;
                _objBE.IsIntegrated = _objSO.IsIntegrated;
                _objBE.RecordID = _objSO.RecordID;
                _objBE.Flags = _objSO.Flags;
                _objBE.ObjectXML = _objSO.ObjectXML;
                _objBE.ResponseMessage = _objSO.ResponseMessage;
                _objBE.ProcessedOn = _objSO.ProcessedOn;
                _objBE.ProcessedBy = _objSO.ProcessedBy;
                // Audit fields come from the caller on every write, including update and delete.
                // This layer does not stamp them itself.
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.RetryCounter = _objSO.RetryCounter;
                _objBE.ActionRequired = _objSO.ActionRequired;

            }
        }
        #endregion
    }
}
