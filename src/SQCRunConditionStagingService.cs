/*
 * Converts staging records between service objects and data-layer business entities and hands
 * every read, insert, update, delete, search and batch-process call to a data controller. Each
 * instance method creates its own data controller and converts inputs field by field with one
 * private translator. It converts the controller's results back with the other translator. Each
 * public method wraps its work in a try/catch that logs through BVLogger and rethrows, so callers
 * still receive the original exception. The class has no fields, so calls share no state. The
 * static method skips the translators: it serializes ids to JSON and runs a named query through a
 * generic JSON controller, passing along the caller's optional transaction.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// SQCRunConditionStagingService methods
    /// </summary>
    public class SQCRunConditionStagingService
    {
        /// <summary>
        /// Method to get a single SQCRunConditionStaging item
        /// </summary>
        /// <param name="id">SQCRunConditionStaging identifier</param>
        /// <returns>SQCRunConditionStaging object</returns>
        public SQCRunConditionStagingSO GetSQCRunConditionStagingBySQCRunConditionStagingID(long id)
        {
            // The result object is created before the fetch. If GetOne hands back null, the
            // translator's null guard copies nothing, and the caller gets an object with default
            // values rather than null.
            SQCRunConditionStagingSO retVal = new SQCRunConditionStagingSO();
            try
            {
                // A new data controller is built for this one call; no controller instance is kept
                // between calls.
                SQCRunConditionStaging item = new SQCRunConditionStagingDataController().GetOne(id);
                TranslateSQCRunConditionStagingBusinessEntityToServiceObject(item, ref retVal);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCRunConditionStagingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the same exception with its original stack trace, after it
                // has been logged.
                throw;
            }
            return retVal;
        }

        /// <summary>
        /// Method to get a collection of specific SQCRunConditionStaging items
        /// </summary>
        /// <param name="id">List of SQCRunConditionStaging identifiers</param>
        /// <returns>List of SQCRunConditionStaging objects</returns>
        public List<SQCRunConditionStagingSO> GetManySQCRunConditionStaging(List<long> id)
        {
            List<SQCRunConditionStagingSO> retVal = new List<SQCRunConditionStagingSO>();
            try
            {
                // The list order follows whatever order GetMany returns, and each returned entity
                // gets its own fresh service object.
                List<SQCRunConditionStaging> collection = new SQCRunConditionStagingDataController().GetMany(id);

                foreach (SQCRunConditionStaging item in collection)
                {
                    SQCRunConditionStagingSO temp = new SQCRunConditionStagingSO();
                    TranslateSQCRunConditionStagingBusinessEntityToServiceObject(item, ref temp);
                    retVal.Add(temp);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCRunConditionStagingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return retVal;
        }

        /// <summary>
        /// Method to get all SQCRunConditionStaging items
        /// </summary>
        /// <returns>List of SQCRunConditionStaging objects</returns>
        public List<SQCRunConditionStagingSO> GetAllSQCRunConditionStaging()
        {
            List<SQCRunConditionStagingSO> retVal = new List<SQCRunConditionStagingSO>();
            try
            {
                // Every record the controller returns is translated, so the cost grows with the
                // table size; an empty result gives an empty list, not null.
                List<SQCRunConditionStaging> collection = new SQCRunConditionStagingDataController().GetAll();

                foreach (SQCRunConditionStaging item in collection)
                {
                    SQCRunConditionStagingSO temp = new SQCRunConditionStagingSO();
                    TranslateSQCRunConditionStagingBusinessEntityToServiceObject(item, ref temp);
                    retVal.Add(temp);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCRunConditionStagingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return retVal;
        }

        /// <summary>
        /// Method to insert a single SQCRunConditionStaging item
        /// </summary>
        /// <param name="SQCRunConditionStaging">SQCRunConditionStaging object</param>
        /// <returns>Inserted object</returns>
        public SQCRunConditionStagingSO InsertSQCRunConditionStaging(SQCRunConditionStagingSO SQCRunConditionStaging)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.SQCRunConditionStaging item = new BraveNor.LIMS.DAL.BusinessEntities.SQCRunConditionStaging();
                // All translated fields are copied onto the new entity, including
                // SQCRunConditionStagingID and the audit columns from the caller's object, so the
                // controller sees exactly what the caller sent.
                TranslateSQCRunConditionStagingServiceObjectToBusinessEntity(SQCRunConditionStaging, ref item);
                // The controller's return value replaces the local entity, so the lines below read
                // whatever InsertOne hands back.
                item = new SQCRunConditionStagingDataController().InsertOne(item);
                // Only CreatedBy, CreatedOn and the identifier are copied back. Any other column
                // the insert sets is not reflected on the object the caller gets.
                SQCRunConditionStaging.CreatedBy = item.CreatedBy;
                SQCRunConditionStaging.CreatedOn = item.CreatedOn;
                SQCRunConditionStaging.SQCRunConditionStagingID = item.SQCRunConditionStagingID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCRunConditionStagingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // The caller's own instance is changed in place and returned, so the argument and the
            // return value are the same object.
            return SQCRunConditionStaging;
        }

        /// <summary>
        /// Method to insert a collection of SQCRunConditionStaging items
        /// </summary>
        /// <param name="SQCRunConditionStaging">List of SQCRunConditionStaging objects</param>
        /// <returns>List of inserted objects</returns>
        public List<SQCRunConditionStagingSO> InsertManySQCRunConditionStaging(List<SQCRunConditionStagingSO> SQCRunConditionStaging)
        {
            List<SQCRunConditionStagingSO> retVal = new List<SQCRunConditionStagingSO>();
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.SQCRunConditionStaging> collection = new List<BraveNor.LIMS.DAL.BusinessEntities.SQCRunConditionStaging>();
                // Each input is translated into its own new entity before the one batch call, so
                // an empty input list still reaches InsertMany as an empty collection.
                foreach (SQCRunConditionStagingSO item in SQCRunConditionStaging)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.SQCRunConditionStaging temp = new BraveNor.LIMS.DAL.BusinessEntities.SQCRunConditionStaging();
                    TranslateSQCRunConditionStagingServiceObjectToBusinessEntity(item, ref temp);
                    collection.Add(temp);
                }

                // This differs from the single insert: the results are new service objects built
                // from what InsertMany returns, and the caller's input objects are left unchanged.
                collection = new SQCRunConditionStagingDataController().InsertMany(collection);

                foreach (BraveNor.LIMS.DAL.BusinessEntities.SQCRunConditionStaging item in collection)
                {
                    SQCRunConditionStagingSO temp = new SQCRunConditionStagingSO();
                    TranslateSQCRunConditionStagingBusinessEntityToServiceObject(item, ref temp);
                    retVal.Add(temp);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCRunConditionStagingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return retVal;
        }

        /// <summary>
        /// Method to update a single SQCRunConditionStaging item
        /// </summary>
        /// <param name="SQCRunConditionStaging">SQCRunConditionStaging object</param>
        public void UpdateSQCRunConditionStaging(SQCRunConditionStagingSO SQCRunConditionStaging)
        {
            try
            {
                // The update sends the whole translated entity, identifier included. Every field
                // of the passed object, not just changed ones, goes to UpdateOne.
                BraveNor.LIMS.DAL.BusinessEntities.SQCRunConditionStaging item = new BraveNor.LIMS.DAL.BusinessEntities.SQCRunConditionStaging();
                TranslateSQCRunConditionStagingServiceObjectToBusinessEntity(SQCRunConditionStaging, ref item);
                new SQCRunConditionStagingDataController().UpdateOne(item);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCRunConditionStagingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Method to update a collection of SQCRunConditionStaging items
        /// </summary>
        /// <param name="SQCRunConditionStaging">List of SQCRunConditionStaging objects</param>
        public void UpdateManySQCRunConditionStaging(List<SQCRunConditionStagingSO> SQCRunConditionStaging)
        {
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.SQCRunConditionStaging> collection = new List<BraveNor.LIMS.DAL.BusinessEntities.SQCRunConditionStaging>();
                foreach (SQCRunConditionStagingSO item in SQCRunConditionStaging)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.SQCRunConditionStaging temp = new BraveNor.LIMS.DAL.BusinessEntities.SQCRunConditionStaging();
                    TranslateSQCRunConditionStagingServiceObjectToBusinessEntity(item, ref temp);
                    collection.Add(temp);
                }

                // All entities go to the controller in one UpdateMany call rather than one update
                // per item.
                new SQCRunConditionStagingDataController().UpdateMany(collection);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCRunConditionStagingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Method to delete a single SQCRunConditionStaging item
        /// </summary>
        /// <param name="SQCRunConditionStaging">SQCRunConditionStaging object</param>
        public void DeleteSQCRunConditionStaging(SQCRunConditionStagingSO SQCRunConditionStaging)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.SQCRunConditionStaging item = new BraveNor.LIMS.DAL.BusinessEntities.SQCRunConditionStaging();
                // The full object is translated for a delete, not only its identifier, and
                // DeleteOne receives the complete entity.
                TranslateSQCRunConditionStagingServiceObjectToBusinessEntity(SQCRunConditionStaging, ref item);
                new SQCRunConditionStagingDataController().DeleteOne(item);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCRunConditionStagingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Method to delete a collection of SQCRunConditionStaging items
        /// </summary>
        /// <param name="SQCRunConditionStaging">List of SQCRunConditionStaging objects</param>
        public void DeleteManySQCRunConditionStaging(List<SQCRunConditionStagingSO> SQCRunConditionStaging)
        {
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.SQCRunConditionStaging> collection = new List<BraveNor.LIMS.DAL.BusinessEntities.SQCRunConditionStaging>();
                foreach (SQCRunConditionStagingSO item in SQCRunConditionStaging)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.SQCRunConditionStaging temp = new BraveNor.LIMS.DAL.BusinessEntities.SQCRunConditionStaging();
                    TranslateSQCRunConditionStagingServiceObjectToBusinessEntity(item, ref temp);
                    collection.Add(temp);
                }

                // One DeleteMany call handles the whole batch after every input has been
                // translated.
                new SQCRunConditionStagingDataController().DeleteMany(collection);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCRunConditionStagingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Method to search SQCRunConditionStaging items
        /// </summary>
        /// <returns>List of SQCRunConditionStaging objects</returns>
        public List<SQCRunConditionStagingSO> SQCRunConditionStagingSearch(WCFSearchParameter parameter)
        {
            try
            {
                // The list is declared inside the try and returned from it. The catch always
                // rethrows, so no path reaches the end of the method without a return.
                List<SQCRunConditionStagingSO> retVal = new List<SQCRunConditionStagingSO>();
                // The search parameter goes to the controller as it is; this method only
                // translates the matching entities that come back.
                List<SQCRunConditionStaging> collection = new SQCRunConditionStagingDataController().Search(parameter);

                foreach (SQCRunConditionStaging item in collection)
                {
                    SQCRunConditionStagingSO temp = new SQCRunConditionStagingSO();
                    TranslateSQCRunConditionStagingBusinessEntityToServiceObject(item, ref temp);
                    retVal.Add(temp);
                }
                return retVal;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCRunConditionStagingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Sends a batch of staging objects to the controller's XML processing call and returns the
        /// records it hands back, each translated into a new service object. The inputs are
        /// translated first, and the call runs only after every item has been converted.
        /// </summary>
        public List<SQCRunConditionStagingSO> ProcessManySQCRunConditionStagingXML(List<SQCRunConditionStagingSO> items)
        {
            List<SQCRunConditionStagingSO> retVal = new List<SQCRunConditionStagingSO>();

            try
            {
                List<SQCRunConditionStaging> collection = new List<SQCRunConditionStaging>();
                foreach (SQCRunConditionStagingSO item in items)
                {
                    SQCRunConditionStaging temp = new SQCRunConditionStaging();
                    TranslateSQCRunConditionStagingServiceObjectToBusinessEntity(item, ref temp);
                    collection.Add(temp);
                }
                // The controller's result replaces the local collection, so only the entities it
                // returns are translated back. Their count and order come from the controller, not
                // from the input list.
                collection = new SQCRunConditionStagingDataController().ProcessManySQCRunConditionStagingXML(collection);
                foreach (SQCRunConditionStaging item in collection)
                {
                    SQCRunConditionStagingSO temp = new SQCRunConditionStagingSO();
                    TranslateSQCRunConditionStagingBusinessEntityToServiceObject(item, ref temp);
                    retVal.Add(temp);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // If the input list is empty, the controller still gets an empty collection, and this
            // returns whatever it sends back.
            return retVal;
        }


        /// <summary>
        /// Private method to translate business entity 2 service object
        /// </summary>
        /// <param name="_objBE"></param>
        /// <param name="_objSO"></param>
        private void TranslateSQCRunConditionStagingBusinessEntityToServiceObject(SQCRunConditionStaging _objBE, ref SQCRunConditionStagingSO _objSO)
        {
            // When either argument is null, nothing is copied and no exception is raised; the
            // target keeps its current values. Seventeen properties are copied one by one, so any
            // property added to both types must be added here and in the reverse translator, or it
            // is silently dropped.
            if (_objBE != null && _objSO != null)
            {
                // Each assignment copies a value or a reference directly; this copy adds no
                // conversion, defaulting or validation.
                _objSO.RCount = _objBE.RCount;
                _objSO.SQCRunConditionStagingID = _objBE.SQCRunConditionStagingID;
                _objSO.TestID = _objBE.TestID;
                _objSO.Status = _objBE.Status;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.DigestCode = _objBE.DigestCode;
                _objSO.InstrumentID = _objBE.InstrumentID;
                _objSO.ProcessedBy = _objBE.ProcessedBy;
                _objSO.ProcessedOn = _objBE.ProcessedOn;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.SchemeID = _objBE.SchemeID;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Private method to translate service object 2 business entity 
        /// </summary>
        /// <param name="_objSO"></param>
        /// <param name="_objBE"></param>
        private void TranslateSQCRunConditionStagingServiceObjectToBusinessEntity(SQCRunConditionStagingSO _objSO, ref SQCRunConditionStaging _objBE)
        {
            // The null guard works the same way in this direction. Because the identifier and the
            // audit columns are copied as well, a service object that leaves them unset passes its
            // default values into inserts, updates and deletes.
            if (_objBE != null && _objSO != null)
            {
                // The property list matches the reverse translator one for one, so a round trip
                // keeps all seventeen fields.
                _objBE.RCount = _objSO.RCount;
                _objBE.SQCRunConditionStagingID = _objSO.SQCRunConditionStagingID;
                _objBE.TestID = _objSO.TestID;
                _objBE.Status = _objSO.Status;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.DigestCode = _objSO.DigestCode;
                _objBE.InstrumentID = _objSO.InstrumentID;
                _objBE.ProcessedBy = _objSO.ProcessedBy;
                _objBE.ProcessedOn = _objSO.ProcessedOn;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.SchemeID = _objSO.SchemeID;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
        /// <summary>
        /// Static, so callers can queue staging rows for new tests without creating a service
        /// instance. The optional transaction is passed straight to the data controller, so the
        /// query can run inside a caller's open unit of work.
        /// </summary>
        public static void InsertNewTestsToSQCRunConditionStaging(IList<long> testIds, IList<long> sampleIds, short divisionID, string createdBy, DbTransaction dbTransaction = null)
        {
            try
            {
                // The anonymous object's property names become the JSON keys sampleIds, testIds,
                // divisionId and userId. Renaming them changes the document the named query
                // receives. For example, testIds [1, 2], sampleIds [10] and divisionID 3 serialize
                // to an indented object holding those two arrays, divisionId 3 and the createdBy
                // string under userId.
                string json = JsonConvert.SerializeObject(new { sampleIds = sampleIds, testIds = testIds, divisionId = divisionID, userId = createdBy }, Formatting.Indented);
                var dataController = new GenericJsonDataController();
                // The first argument names the query that the generic controller runs with this
                // JSON and the given transaction. This method returns nothing, so it reports no
                // result to the caller.
                dataController.ExecuteQueryByJson("SQCRunConditionStaging.InsertNewTestsToSQCRunConditionStaging", json, dbTransaction);
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown; if the caller owns the transaction, that
                // caller decides what happens to it.
                BVLogger.LogException("Error in OblavanServiceLibrary InsertNewTestsToSQCRunConditionStaging Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
    }
}
