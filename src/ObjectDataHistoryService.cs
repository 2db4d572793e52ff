/*
 * Moves object data history records between callers and the data layer. Every public method
 * creates its own ObjectDataHistoryDataController for one call, so the class holds no fields and
 * keeps no state between calls. Reads, search and field lookups turn each returned business entity
 * into a new service object through the private BE-to-SO translator. Writes copy each service
 * object into a fresh business entity through the SO-to-BE translator before handing it to the
 * controller. On any exception, each public method logs through BVLogger and rethrows, so callers
 * still receive the failure.
 */
namespace BraveNor.LIMS.ServicesLibrary
{
    using System;
    using System.Collections.Generic;
    using BraveNor.LIMS.DAL.BusinessLogic;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.ServiceObjects;
    using BraveNor.Utilities;

    /// <summary>
    /// This class contains the service methods for the ObjectDataHistory
    /// </summary>
    public class ObjectDataHistoryService
    {

        #region Get

        /// <summary>
        /// This Method Is Used TO Get ObjectDataHistory BY ObjectDataHistoryID
        /// </summary>
        /// <param name="id">id</param>
        /// <returns>ObjectDataHistory</returns>
        public ObjectDataHistorySO GetObjectDataHistoryByObjectDataHistoryID(long id)
        {
            // The result is created before the call and the translator does nothing when given a
            // null entity, so if GetOne returns null the caller gets a blank service object, not
            // null.
            ObjectDataHistorySO objObjectDataHistorySO = new ObjectDataHistorySO();

            try
            {
                ObjectDataHistory objObjectDataHistoryBE = new ObjectDataHistoryDataController().GetOne(id);
                // The translator fills the existing object's properties in place; it never
                // replaces the instance passed by ref.
                TranslateObjectDataHistoryBusinessEntityToServiceObject(objObjectDataHistoryBE, ref objObjectDataHistorySO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectDataHistoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the original exception with its stack trace intact, after
                // the log entry has been written.
                throw;
            }
            return objObjectDataHistorySO;
        }

        /// <summary>
        /// This Method Is Used TO Get ObjectDataHistory BY many ObjectDataHistoryID
        /// </summary>
        /// <param name="id">id</param>
        /// <returns>List of ObjectDataHistory</returns>
        public List<ObjectDataHistorySO> GetManyObjectDataHistory(List<long> id)
        {
            // Created outside the try so an empty data-layer result gives an empty list, never
            // null.
            List<ObjectDataHistorySO> results = new List<ObjectDataHistorySO>();

            try
            {
                // The ID list is passed through as given; the order and number of results follow
                // whatever GetMany returns, and a null return makes the foreach below throw, which
                // is logged and rethrown.
                List<ObjectDataHistory> resultsDataLayer = new ObjectDataHistoryDataController().GetMany(id);

                foreach (ObjectDataHistory fromDataLayer in resultsDataLayer)
                {
                    // A new service object per entity keeps every list element independent of the
                    // others.
                    ObjectDataHistorySO objObjectDataHistorySO = new ObjectDataHistorySO();
                    TranslateObjectDataHistoryBusinessEntityToServiceObject(fromDataLayer, ref objObjectDataHistorySO);
                    results.Add(objObjectDataHistorySO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectDataHistoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return results;
        }

        /// <summary>
        /// This Method Is Used TO Get All ObjectDataHistory
        /// </summary>
        /// <returns>List of all ObjectDataHistory</returns>
        public List<ObjectDataHistorySO> GetAllObjectDataHistory()
        {
            List<ObjectDataHistorySO> results = new List<ObjectDataHistorySO>();

            try
            {
                // Every row the controller returns is translated in one pass; this method does no
                // paging or filtering.
                List<ObjectDataHistory> resultsDataLayer = new ObjectDataHistoryDataController().GetAll();

                foreach (ObjectDataHistory fromDataLayer in resultsDataLayer)
                {
                    ObjectDataHistorySO objObjectDataHistorySO = new ObjectDataHistorySO();
                    TranslateObjectDataHistoryBusinessEntityToServiceObject(fromDataLayer, ref objObjectDataHistorySO);
                    results.Add(objObjectDataHistorySO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectDataHistoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return results;
        }

        #endregion

        #region Insert/Update/Delete

        /// <summary>
        /// This Method Is Used For Inserting a Single Record Into ObjectDataHistory
        /// </summary>
        /// <param name="objectDataHistory">ObjectDataHistory object</param>
        /// <returns>ObjectDataHistory object</returns>
        public ObjectDataHistorySO InsertObjectDataHistory(ObjectDataHistorySO objectDataHistory)
        {
            try
            {
                // Starts from a blank entity so only the values copied from the argument reach
                // InsertOne.
                ObjectDataHistory objObjectDataHistoryBE = new ObjectDataHistory();
                TranslateObjectDataHistoryServiceObjectToBusinessEntity(objectDataHistory, ref objObjectDataHistoryBE);
                ObjectDataHistory resultBE = new ObjectDataHistoryDataController().InsertOne(objObjectDataHistoryBE);
                // Only these three values are taken from the stored row and written onto the
                // caller's own object, which is then returned. For example, after the insert the
                // caller's reference shows the new ObjectDataHistoryID, while every other field
                // keeps the value the caller sent.
                objectDataHistory.CreatedBy = resultBE.CreatedBy;
                objectDataHistory.CreatedOn = resultBE.CreatedOn;
                objectDataHistory.ObjectDataHistoryID = resultBE.ObjectDataHistoryID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectDataHistoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return objectDataHistory;
        }

        /// <summary>
        /// This Method Is Used For Inserting Many Records Into ObjectDataHistory
        /// </summary>
        /// <param name="objectDataHistory">List of ObjectDataHistory objects</param>
        /// <returns>List of ObjectDataHistory objects</returns>
        public List<ObjectDataHistorySO> InsertManyObjectDataHistory(List<ObjectDataHistorySO> objectDataHistory)
        {
            // Unlike the single insert, the inputs are left unchanged; the caller gets new service
            // objects built from what InsertMany returns.
            List<ObjectDataHistorySO> results = new List<ObjectDataHistorySO>();

            try
            {
                List<ObjectDataHistory> dataLayerObject = new List<ObjectDataHistory>();
                // A null list throws here, before anything is sent to the data layer.
                foreach (ObjectDataHistorySO so in objectDataHistory)
                {
                    ObjectDataHistory objObjectDataHistoryBE = new ObjectDataHistory();
                    TranslateObjectDataHistoryServiceObjectToBusinessEntity(so, ref objObjectDataHistoryBE);
                    dataLayerObject.Add(objObjectDataHistoryBE);
                }

                // The whole batch goes to the controller in one call, after every item has been
                // translated.
                List<ObjectDataHistory> resultsBE = new ObjectDataHistoryDataController().InsertMany(dataLayerObject);

                // Results are translated in the order the controller returns them, so the returned
                // list need not line up with the input by position unless InsertMany keeps that
                // order.
                foreach (ObjectDataHistory fromDataLayer in resultsBE)
                {
                    ObjectDataHistorySO objObjectDataHistorySO = new ObjectDataHistorySO();
                    TranslateObjectDataHistoryBusinessEntityToServiceObject(fromDataLayer, ref objObjectDataHistorySO);
                    results.Add(objObjectDataHistorySO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectDataHistoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return results;
        }

        /// <summary>
        /// This Method Is Used For Updating a Single Record Into ObjectDataHistory
        /// </summary>
        /// <param name="objectDataHistory">ObjectDataHistory object</param>
        public void UpdateObjectDataHistory(ObjectDataHistorySO objectDataHistory)
        {
            try
            {
                // The full object is copied, CreatedOn and CreatedBy included, so the entity sent
                // to UpdateOne carries whatever audit values the caller holds.
                ObjectDataHistory objObjectDataHistoryBE = new ObjectDataHistory();
                TranslateObjectDataHistoryServiceObjectToBusinessEntity(objectDataHistory, ref objObjectDataHistoryBE);
                // Nothing is returned; values the data layer sets during the update do not reach
                // the caller.
                new ObjectDataHistoryDataController().UpdateOne(objObjectDataHistoryBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectDataHistoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This Method Is Used For Updating Many Records Into ObjectDataHistory
        /// </summary>
        /// <param name="objectDataHistory">Listed ObjectDataHistory objects</param>
        public void UpdateManyObjectDataHistory(List<ObjectDataHistorySO> objectDataHistory)
        {
            try
            {

                // Every item is translated before the controller is called, so a failure while
                // building the batch sends nothing.
                List<ObjectDataHistory> dataLayerObject = new List<ObjectDataHistory>();
                foreach (ObjectDataHistorySO so in objectDataHistory)
                {
                    ObjectDataHistory objObjectDataHistoryBE = new ObjectDataHistory();
                    TranslateObjectDataHistoryServiceObjectToBusinessEntity(so, ref objObjectDataHistoryBE);
                    dataLayerObject.Add(objObjectDataHistoryBE);
                }

                // One UpdateMany call receives the whole batch.
                new ObjectDataHistoryDataController().UpdateMany(dataLayerObject);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectDataHistoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This Method Is Used For Deleting a Single Record Into ObjectDataHistory
        /// </summary>
        /// <param name="objectDataHistory">ObjectDataHistory object</param>
        public void DeleteObjectDataHistory(ObjectDataHistorySO objectDataHistory)
        {
            try
            {
                // The controller gets a fully populated entity, not just the key.
                ObjectDataHistory objObjectDataHistoryBE = new ObjectDataHistory();
                TranslateObjectDataHistoryServiceObjectToBusinessEntity(objectDataHistory, ref objObjectDataHistoryBE);
                // Like the update methods, this returns nothing to the caller.
                new ObjectDataHistoryDataController().DeleteOne(objObjectDataHistoryBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectDataHistoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This Method Is Used For Deleting Many Records Into ObjectDataHistory
        /// </summary>
        /// <param name="objectDataHistory">Listed ObjectDataHistory objects</param>
        public void DeleteManyObjectDataHistory(List<ObjectDataHistorySO> objectDataHistory)
        {
            try
            {

                // Same build-then-send pattern as UpdateManyObjectDataHistory: translation
                // finishes before the single DeleteMany call.
                List<ObjectDataHistory> dataLayerObject = new List<ObjectDataHistory>();
                foreach (ObjectDataHistorySO so in objectDataHistory)
                {
                    ObjectDataHistory objObjectDataHistoryBE = new ObjectDataHistory();
                    TranslateObjectDataHistoryServiceObjectToBusinessEntity(so, ref objObjectDataHistoryBE);
                    dataLayerObject.Add(objObjectDataHistoryBE);
                }

                new ObjectDataHistoryDataController().DeleteMany(dataLayerObject);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectDataHistoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion

        #region Search

        /// <summary>
        /// Passes the search parameter unchanged to the controller and returns one translated
        /// service object per matching entity; a failure logs and rethrows, so no partial list is
        /// returned.
        /// </summary>
        public List<ObjectDataHistorySO> ObjectDataHistorySearch(WCFSearchParameter parameter)
        {
            try
            {
                List<ObjectDataHistorySO> results = new List<ObjectDataHistorySO>();
                List<ObjectDataHistory> dbResult = new ObjectDataHistoryDataController().Search(parameter);

                foreach (ObjectDataHistory entry in dbResult)
                {
                    ObjectDataHistorySO tempResult = new ObjectDataHistorySO();
                    TranslateObjectDataHistoryBusinessEntityToServiceObject(entry, ref tempResult);
                    results.Add(tempResult);
                }

                return results;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectDataHistoryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion

        #region Process XML

        /// <summary>
        /// This Method Is Used For insert and update for Objectdatahistory import
        /// </summary>
        /// <param name="items">Listed ObjectDataHistory objects</param>
        /// <returns>ObjectDataHistory Objects</returns>
        public List<ObjectDataHistorySO> ProcessManyObjectDataHistoryXML(List<ObjectDataHistorySO> items)
        {
            // Same shape as InsertManyObjectDataHistory: the inputs are translated into a batch
            // and the returned list is built from the controller's result, not from the inputs.
            List<ObjectDataHistorySO> results = new List<ObjectDataHistorySO>();

            try
            {
                List<ObjectDataHistory> dataLayerObject = new List<ObjectDataHistory>();
                foreach (ObjectDataHistorySO so in items)
                {
                    ObjectDataHistory objObjectDataHistoryBE = new ObjectDataHistory();
                    TranslateObjectDataHistoryServiceObjectToBusinessEntity(so, ref objObjectDataHistoryBE);
                    dataLayerObject.Add(objObjectDataHistoryBE);
                }

                // The controller decides per entity what the import does; this method only
                // translates in both directions.
                List<ObjectDataHistory> resultsBE = new ObjectDataHistoryDataController().ProcessManyObjectDataHistoryXML(dataLayerObject);

                foreach (ObjectDataHistory fromDataLayer in resultsBE)
                {
                    ObjectDataHistorySO objObjectDataHistorySO = new ObjectDataHistorySO();
                    TranslateObjectDataHistoryBusinessEntityToServiceObject(fromDataLayer, ref objObjectDataHistorySO);
                    results.Add(objObjectDataHistorySO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return results;
        }

        #endregion

        #region Custom Fields

        /// <summary>
        /// searchValues is passed to HelperMethods.XMLStringBuilder together with the entity name
        /// and searchField. extraParameter defaults to an empty string and is passed through
        /// untouched.
        /// </summary>
        public List<ObjectDataHistorySO> GetManyObjectDataHistoryByField(List<string> searchValues, string searchField, string extraParameter = "")
        {
            try
            {
                List<ObjectDataHistorySO> returnValues = new List<ObjectDataHistorySO>();

                // searchField is used twice, once to build the XML and once as its own argument,
                // so one value drives both.
                List<ObjectDataHistory> resultsDataLayer = new ObjectDataHistoryDataController().GetManyObjectDataHistoryByField(HelperMethods.XMLStringBuilder("ObjectDataHistory",  searchField, searchValues), searchField, extraParameter);

                foreach (ObjectDataHistory fromDataLayer in resultsDataLayer)
                {
                    ObjectDataHistorySO objObjectDataHistorySO = new ObjectDataHistorySO();
                    TranslateObjectDataHistoryBusinessEntityToServiceObject(fromDataLayer, ref objObjectDataHistorySO);
                    returnValues.Add(objObjectDataHistorySO);
                }
                
                // Returns inside the try; an empty controller result gives an empty list.
                return returnValues;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region ObjectDataHistorySO & ObjectDataHistoryBE

        /// <summary>
        /// This Method Is Used To Translate From BusinessEntity ObjectDataHistory To ObjectDataHistorySO
        /// </summary>
        /// <param name="_objBE">BusinessEntity ObjectDataHistory</param>
        /// <param name="_objSO">ObjectDataHistorySO</param>
        private void TranslateObjectDataHistoryBusinessEntityToServiceObject(ObjectDataHistory _objBE, ref ObjectDataHistorySO _objSO)
        {
            // If either argument is null this silently does nothing, and the target keeps whatever
            // values it had. All thirteen properties are copied one to one, with no conversion. A
            // property added to both types must be added here and in the reverse translator, or
            // its value is dropped on that path without any error.
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.ObjectDataHistoryID = _objBE.ObjectDataHistoryID;
                _objSO.BelongsTo = _objBE.BelongsTo;
                _objSO.RecordID = _objBE.RecordID;
                _objSO.FieldName = _objBE.FieldName;
                _objSO.FieldDataType = _objBE.FieldDataType;
                _objSO.FieldValue = _objBE.FieldValue;
                _objSO.Reason = _objBE.Reason;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedFrom = _objBE.CreatedFrom;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// This Method Is Used To Translate From ObjectDataHistorySO To BusinessEntity ObjectDataHistory
        /// </summary>
        /// <param name="_objSO">ObjectDataHistorySO</param>
        /// <param name="_objBE">BusinessEntity ObjectDataHistory</param>
        private void TranslateObjectDataHistoryServiceObjectToBusinessEntity(ObjectDataHistorySO _objSO, ref ObjectDataHistory _objBE)
        {
            // Mirror of the BE-to-SO translator with the same null rule and the same thirteen
            // properties, RCount and the audit fields included, so every write path sends back
            // whatever values the caller's object holds.
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.ObjectDataHistoryID = _objSO.ObjectDataHistoryID;
                _objBE.BelongsTo = _objSO.BelongsTo;
                _objBE.RecordID = _objSO.RecordID;
                _objBE.FieldName = _objSO.FieldName;
                _objBE.FieldDataType = _objSO.FieldDataType;
                _objBE.FieldValue = _objSO.FieldValue;
                _objBE.Reason = _objSO.Reason;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedFrom = _objSO.CreatedFrom;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
        #endregion
    }
}
