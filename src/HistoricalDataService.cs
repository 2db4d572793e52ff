/*
 * Converts historical-data records between the data-layer entity `HistoricalData` and the
 * `HistoricalDataSO` service object, and passes reads, inserts, updates, deletes and searches
 * through to `HistoricalDataDataController`. Each public method builds a new controller, converts
 * its input field by field with the two private translators, calls the controller, then converts
 * the result back. Any exception is logged through `BVLogger` and rethrown unchanged. The search
 * path can attach related objects by name by calling other services, and the two key-based methods
 * build one search per key from a `HistoricalDataCriteria`. The class has no fields, so no state
 * is shared between calls and methods may be called in any order.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class HistoricalDataService
    {
        public HistoricalDataSO GetHistoricalDataByHistoricalDataID(long id)
        {
            // The result is created before the lookup, and the translator skips a null entity, so
            // if `GetOne` returns null the caller gets a default `HistoricalDataSO` rather than
            // null.
            HistoricalDataSO objectToReturn = new HistoricalDataSO();
            try
            {
                HistoricalData objectToConvert = new HistoricalDataDataController().GetOne(id);
                TranslateHistoricalDataBusinessEntityToServiceObject(objectToConvert, ref objectToReturn);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HistoricalDataService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare `throw` keeps the original stack trace. Every method in this class logs
                // the same message text, so the log entry alone does not say which method failed.
                throw;
            }
            return objectToReturn;
        }

        public List<HistoricalDataSO> GetManyHistoricalData(List<long> id)
        {
            List<HistoricalDataSO> objectToReturn = new List<HistoricalDataSO>();
            try
            {
                // The output has one service object per entity the controller returns, in the
                // controller's order; it is not matched position by position against the requested
                // ids.
                List<HistoricalData> itemsFromBE = new HistoricalDataDataController().GetMany(id);
                foreach (HistoricalData objectView in itemsFromBE)
                {
                    HistoricalDataSO itemToReturn = new HistoricalDataSO();
                    TranslateHistoricalDataBusinessEntityToServiceObject(objectView, ref itemToReturn);
                    objectToReturn.Add(itemToReturn);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HistoricalDataService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objectToReturn;
        }

        public List<HistoricalDataSO> GetAllHistoricalData()
        {
            List<HistoricalDataSO> objectToReturn = new List<HistoricalDataSO>();
            try
            {
                // Every record is loaded and then converted, so memory and time grow with the
                // table's size.
                List<HistoricalData> itemsFromBE = new HistoricalDataDataController().GetAll();
                foreach (HistoricalData objectView in itemsFromBE)
                {
                    HistoricalDataSO itemToReturn = new HistoricalDataSO();
                    TranslateHistoricalDataBusinessEntityToServiceObject(objectView, ref itemToReturn);
                    objectToReturn.Add(itemToReturn);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HistoricalDataService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objectToReturn;
        }

        public HistoricalDataSO InsertHistoricalData(HistoricalDataSO HistoricalData)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.HistoricalData objectToinsert = new BraveNor.LIMS.DAL.BusinessEntities.HistoricalData();
                // The whole service object is translated, so identity and audit fields supplied by
                // the caller also go to `InsertOne`.
                TranslateHistoricalDataServiceObjectToBusinessEntity(HistoricalData, ref objectToinsert);
                BraveNor.LIMS.DAL.BusinessEntities.HistoricalData response = new HistoricalDataDataController().InsertOne(objectToinsert);
                // Only `CreatedBy`, `CreatedOn` and `HistoricalDataID` are copied back from the
                // response, and they are written onto the caller's own object, which is then
                // returned. Other values in the response are not copied back.
                HistoricalData.CreatedBy = response.CreatedBy;
                HistoricalData.CreatedOn = response.CreatedOn;
                HistoricalData.HistoricalDataID = response.HistoricalDataID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HistoricalDataService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return HistoricalData;
        }

        public List<HistoricalDataSO> InsertManyHistoricalData(List<HistoricalDataSO> HistoricalData)
        {
            List<HistoricalDataSO> objectToReturn = new List<HistoricalDataSO>();
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.HistoricalData> itemsToInsertInBE = new List<BraveNor.LIMS.DAL.BusinessEntities.HistoricalData>();
                //Converting all SO to BE 
                foreach (HistoricalDataSO itemView in HistoricalData)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.HistoricalData objectToInsert = new BraveNor.LIMS.DAL.BusinessEntities.HistoricalData();
                    TranslateHistoricalDataServiceObjectToBusinessEntity(itemView, ref objectToInsert);
                    itemsToInsertInBE.Add(objectToInsert);
                }
                //Calling Cintroller to Insert All records in DB
                List<BraveNor.LIMS.DAL.BusinessEntities.HistoricalData> insAllItems = new HistoricalDataDataController().InsertMany(itemsToInsertInBE);
                //Converting insAll Response BE to SO
                foreach (BraveNor.LIMS.DAL.BusinessEntities.HistoricalData respItem in insAllItems)
                {
                    HistoricalDataSO respItemResp = new HistoricalDataSO();
                    TranslateHistoricalDataBusinessEntityToServiceObject(respItem, ref respItemResp);
                    objectToReturn.Add(respItemResp);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HistoricalDataService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objectToReturn;
        }

        public void UpdateHistoricalData(HistoricalDataSO HistoricalData)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.HistoricalData objectToUpdate = new BraveNor.LIMS.DAL.BusinessEntities.HistoricalData();
                // All mapped fields are sent, including `CreatedOn` and `CreatedBy` as the caller
                // holds them, so a partly filled object still sends the defaults in its unset
                // fields.
                TranslateHistoricalDataServiceObjectToBusinessEntity(HistoricalData, ref objectToUpdate);
                new HistoricalDataDataController().UpdateOne(objectToUpdate);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HistoricalDataService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        public void UpdateManyHistoricalData(List<HistoricalDataSO> HistoricalData)
        {
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.HistoricalData> itemsToUpdateInBE = new List<BraveNor.LIMS.DAL.BusinessEntities.HistoricalData>();
                //Converting all SO to BE 
                foreach (HistoricalDataSO itemView in HistoricalData)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.HistoricalData objectToUpdate = new BraveNor.LIMS.DAL.BusinessEntities.HistoricalData();
                    TranslateHistoricalDataServiceObjectToBusinessEntity(itemView, ref objectToUpdate);
                    itemsToUpdateInBE.Add(objectToUpdate);
                }
                //Calling Cintroller to Update All records in DB
                new HistoricalDataDataController().UpdateMany(itemsToUpdateInBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HistoricalDataService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        public void DeleteHistoricalData(HistoricalDataSO HistoricalData)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.HistoricalData objectToDelete = new BraveNor.LIMS.DAL.BusinessEntities.HistoricalData();
                // The full object is translated, although a delete may need only the id; which
                // fields `DeleteOne` reads is decided by the controller.
                TranslateHistoricalDataServiceObjectToBusinessEntity(HistoricalData, ref objectToDelete);
                new HistoricalDataDataController().DeleteOne(objectToDelete);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HistoricalDataService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        public void DeleteManyHistoricalData(List<HistoricalDataSO> HistoricalData)
        {
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.HistoricalData> itemsToDeleteInBE = new List<BraveNor.LIMS.DAL.BusinessEntities.HistoricalData>();
                //Converting all SO to BE  
                foreach (HistoricalDataSO itemView in HistoricalData)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.HistoricalData objectToDelete = new BraveNor.LIMS.DAL.BusinessEntities.HistoricalData();
                    TranslateHistoricalDataServiceObjectToBusinessEntity(itemView, ref objectToDelete);
                    itemsToDeleteInBE.Add(objectToDelete);
                }
                //Calling Cintroller to delete All records in DB
                new HistoricalDataDataController().DeleteMany(itemsToDeleteInBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HistoricalDataService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Private one-argument overload with no related-object loading. Inside this class, a call
        /// with a single argument binds here rather than to the public overload, because C# prefers
        /// the candidate that needs no omitted optional parameters. That is why the public
        /// overload's call below does not recurse.
        /// </summary>
        List<HistoricalDataSO> HistoricalDataSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<HistoricalDataSO> objectToReturn = new List<HistoricalDataSO>();
                List<HistoricalData> itemsFromBE = new HistoricalDataDataController().Search(parameter);
                foreach (HistoricalData objectView in itemsFromBE)
                {
                    HistoricalDataSO itemToReturn = new HistoricalDataSO();
                    TranslateHistoricalDataBusinessEntityToServiceObject(objectView, ref itemToReturn);
                    objectToReturn.Add(itemToReturn);
                }
                return objectToReturn;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HistoricalDataService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// A null `extendedObjects` returns the plain results, and an empty list has the same
        /// effect because the inner loop never runs. Names not listed in the switch are ignored.
        /// Each name costs one service call per item: 3 results with `{"Product","Client"}` make 6
        /// lookups, and a name listed twice is fetched twice.
        /// </summary>
        public List<HistoricalDataSO> HistoricalDataSearch(WCFSearchParameter parameter, List<string> extendedObjects = null)
        {
            // Binds to the private one-argument overload above.
            List<HistoricalDataSO> itemToReturn = HistoricalDataSearch(parameter);
            if (extendedObjects == null)
            {
                return itemToReturn;
            }
            foreach (HistoricalDataSO item in itemToReturn)
            {
                foreach (string extendingObject in extendedObjects)
                {
                    switch (extendingObject)
                    {
                        case "Product":
                            ProductService productSvc = new ProductService();
                            item.ProductSO = productSvc.GetProductByProductID(item.ProductID);
                            // `ProductName` on the item is overwritten with the name from the
                            // fetched product, replacing whatever the translator copied.
                            item.ProductName = item.ProductSO.ProductName;
                            break;
                        case "Client":
                            ClientService clientSvc = new ClientService();
                            item.ClientSO = clientSvc.GetClientByID(item.ClientID);
                            break;
                        case "Trials":
                            HistoricalDataTrialService trialSvc = new HistoricalDataTrialService();
                            // The trial collection is loaded by the record's own id.
                            // `GetMatchingHistoricalData` depends on this to find the trial for a
                            // job type.
                            item.TrialCollectionSO = trialSvc.GetHistoricalDataTrialCollectionByHistoricalDataID(item.HistoricalDataID);
                            break;
                        case "Grade":
                            GradeService gradesvc = new GradeService();
                            item.GradeSO = gradesvc.GetGradeByGradeID(item.GradeID);
                            break;
                        case "Scheme":
                            SchemeService schemeSvc = new SchemeService();
                            item.SchemeSO = schemeSvc.GetSchemeByID(item.SchemeID);
                            break;
                        case "PreformedHeader":
                            // The header is fetched only when the id is present and greater than
                            // zero. A null, zero or negative id leaves `PreFormedHeaderSO` unset,
                            // so callers must check it before use.
                            if (item.PreformedHeaderID.HasValue)
                            {
                                if (item.PreformedHeaderID.Value > 0)
                                {
                                    PreFormedHeaderService preformedHeaderSvc = new PreFormedHeaderService();
                                    item.PreFormedHeaderSO = preformedHeaderSvc.GetPreFormedHeaderByID(item.PreformedHeaderID.Value);
                                }
                            }
                            break;
                    }
                }
            }
            return itemToReturn;
        }

        public List<HistoricalDataSO> ProcessManyHistoricalDataXML(List<HistoricalDataSO> items)
        {
            List<HistoricalDataSO> objectToReturn = new List<HistoricalDataSO>();
            try
            {
                List<HistoricalData> itemsToProcess = new List<HistoricalData>();
                //Converting all SO to BE  
                foreach (HistoricalDataSO itemView in items)
                {
                    HistoricalData objectToProcess = new HistoricalData();
                    TranslateHistoricalDataServiceObjectToBusinessEntity(itemView, ref objectToProcess);
                    itemsToProcess.Add(objectToProcess);
                }
                //Calling Controller to Process All records in DB
                List<HistoricalData> list = new HistoricalDataDataController().ProcessManyHistoricalDataXML(itemsToProcess);
                //Converting Response BE to SO
                foreach (HistoricalData respItem in list)
                {
                    HistoricalDataSO respItemResp = new HistoricalDataSO();
                    TranslateHistoricalDataBusinessEntityToServiceObject(respItem, ref respItemResp);
                    objectToReturn.Add(respItemResp);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objectToReturn;
        }

        #region Translators
        /// <summary>
        /// Copies the same 34 scalar fields, one to one. Related objects such as `ProductSO`,
        /// `ClientSO`, `TrialCollectionSO` and `PreFormedHeaderSO` are not copied; only the search
        /// overload fills them. If either argument is null nothing happens, which leaves the target
        /// at its defaults. A field added to either type must be added here and in the reverse
        /// translator, or it is silently dropped on that path.
        /// </summary>
        void TranslateHistoricalDataBusinessEntityToServiceObject(HistoricalData _objBE, ref HistoricalDataSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.HistoricalDataID = _objBE.HistoricalDataID;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.ClientID = _objBE.ClientID;
                _objSO.ProductID = _objBE.ProductID;
                _objSO.ProductSubCategory = _objBE.ProductSubCategory;
                _objSO.GradeID = _objBE.GradeID;
                _objSO.SchemeID = _objBE.SchemeID;
                _objSO.ElementName = _objBE.ElementName;
                _objSO.PreformedHeaderID = _objBE.PreformedHeaderID;
                _objSO.UnitID = _objBE.UnitID;
                _objSO.Calculation = _objBE.Calculation;
                _objSO.PrepWeight = _objBE.PrepWeight;
                _objSO.PilotType = _objBE.PilotType;
                _objSO.PilotFrequency = _objBE.PilotFrequency;
                _objSO.LastPilotDate = _objBE.LastPilotDate;
                _objSO.IsPilotFirstSample = _objBE.IsPilotFirstSample;
                _objSO.LCL = _objBE.LCL;
                _objSO.LCLWarning = _objBE.LCLWarning;
                _objSO.UCL = _objBE.UCL;
                _objSO.UCLWarning = _objBE.UCLWarning;
                _objSO.Active = _objBE.Active;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.TotalResult = _objBE.TotalResult;
                _objSO.EvaluatedResult = _objBE.EvaluatedResult;
                _objSO.STDDEV = _objBE.STDDEV;
                _objSO.MeanValue = _objBE.MeanValue;
                _objSO.ActionRequired = _objBE.ActionRequired;
                _objSO.DepartmentID = _objBE.DepartmentID;
            }
        }
        /// <summary>
        /// Mirrors the forward translator field for field. Keep both field lists the same, or
        /// values will be lost in one direction of a round trip.
        /// </summary>
        void TranslateHistoricalDataServiceObjectToBusinessEntity(HistoricalDataSO _objSO, ref HistoricalData _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.HistoricalDataID = _objSO.HistoricalDataID;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.ClientID = _objSO.ClientID;
                _objBE.ProductID = _objSO.ProductID;
                _objBE.ProductSubCategory = _objSO.ProductSubCategory;
                _objBE.GradeID = _objSO.GradeID;
                _objBE.SchemeID = _objSO.SchemeID;
                _objBE.ElementName = _objSO.ElementName;
                _objBE.PreformedHeaderID = _objSO.PreformedHeaderID;
                _objBE.UnitID = _objSO.UnitID;
                _objBE.Calculation = _objSO.Calculation;
                _objBE.PrepWeight = _objSO.PrepWeight;
                _objBE.PilotType = _objSO.PilotType;
                _objBE.PilotFrequency = _objSO.PilotFrequency;
                _objBE.LastPilotDate = _objSO.LastPilotDate;
                _objBE.IsPilotFirstSample = _objSO.IsPilotFirstSample;
                _objBE.LCL = _objSO.LCL;
                _objBE.LCLWarning = _objSO.LCLWarning;
                _objBE.UCL = _objSO.UCL;
                _objBE.UCLWarning = _objSO.UCLWarning;
                _objBE.Active = _objSO.Active;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.TotalResult = _objSO.TotalResult;
                _objBE.EvaluatedResult = _objSO.EvaluatedResult;
                _objBE.STDDEV = _objSO.STDDEV;
                _objBE.MeanValue = _objSO.MeanValue;
                _objBE.ActionRequired = _objSO.ActionRequired;
                _objBE.DepartmentID = _objSO.DepartmentID;
            }
        }
        #endregion

        /// <summary>
        /// Each key is parsed into client, product, grade, variant and job type. Matching records
        /// are searched with trials and preformed headers attached, and the first match that has a
        /// trial for the key's `JobTypeID` yields one mapping. A key yields at most one mapping and
        /// keys with no such match yield none, so the result can be shorter than `KeyCollection`;
        /// the `key` field, not the list position, links a mapping back to its key.
        /// </summary>
        public List<HistoricalDataCriteriaResultMapping> GetMatchingHistoricalData(short divisionID, List<string> KeyCollection, int locationID)
        {
            var returnValue = new List<HistoricalDataCriteriaResultMapping>();
            var extendedObjectList = new List<string> { "Trials", "PreformedHeader" };
            foreach (string key in KeyCollection)
            {
                var criteria = new HistoricalDataCriteria(key);
                var searchParams = new WCFSearchParameter();
                // The search arrays are filled by position. Slots 0 to 4 and 10 of `SearchInts`
                // hold division, location, client, product, grade and the active status, and slot
                // 1 of `SearchStrings` holds the variant name. `GetManyHistoricalDataSearch`
                // builds identical arrays, so change both together.
                searchParams.SearchObjects = new object[] { null, null, null, null, null, true };
                searchParams.SearchInts = new int?[] { (int)divisionID, locationID, criteria.ClientID, criteria.ProductID, criteria.GradeID, null, null, null, null, null, (int)ActiveStatus.Active, null, null, null, null, null, null, null };
                searchParams.SearchStrings = new[] { null, criteria.VariantName, null, null, null, null, null };
                // One-element arrays, so `SearchBigInts` and `SearchDates` each carry a single
                // null entry instead of being null.
                searchParams.SearchBigInts = new long?[1];
                searchParams.SearchDates = new DateTime?[1];
                var matches = HistoricalDataSearch(searchParams, extendedObjectList);
                foreach (var match in matches)
                {
                    // A match whose trial collection is null gives a null trial through `?.` and
                    // is skipped, as is one with no trial for this job type.
                    var trial = match.TrialCollectionSO?.FirstOrDefault(x => x.JobTypeID == criteria.JobTypeID);
                    if (trial != null)
                    {
                        var hdResult = new HistoricalDataCriteriaResultMapping
                        {
                            key = key,
                            UnitID = match.UnitID,
                            NumberOfTrials = trial.NoOfTrial,
                        };

                        // When the id is present but not positive, no header was loaded by the
                        // search, so the name stays null while the id is still copied.
                        if (match.PreformedHeaderID.HasValue)
                        {
                            hdResult.PreformedHeaderID = match.PreformedHeaderID;
                            hdResult.PreformedHeaderName = match.PreFormedHeaderSO?.PreFormedHeaderName;
                        }

                        returnValue.Add(hdResult);
                        // Stops at the first qualifying match for this key. Which record wins
                        // therefore depends on the order of the search results.
                        break;
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Uses the same per-key search as `GetMatchingHistoricalData`, but loads no related
        /// objects and keeps every match. A record that matches two keys appears twice, and the
        /// output carries nothing that ties a row to the key that found it.
        /// </summary>
        public List<HistoricalDataSO> GetManyHistoricalDataSearch(short divisionID, List<string> KeyCollection, int locationID)
        {
            var returnValue = new List<HistoricalDataSO>();
            foreach (string key in KeyCollection)
            {
                var criteria = new HistoricalDataCriteria(key);
                var searchParams = new WCFSearchParameter();
                searchParams.SearchObjects = new object[] { null, null, null, null, null, true };
                searchParams.SearchInts = new int?[] { (int)divisionID, locationID, criteria.ClientID, criteria.ProductID, criteria.GradeID, null, null, null, null, null, (int)ActiveStatus.Active, null, null, null, null, null, null, null };
                searchParams.SearchStrings = new[] { null, criteria.VariantName, null, null, null, null, null };
                searchParams.SearchBigInts = new long?[1];
                searchParams.SearchDates = new DateTime?[1];
                // With one argument this binds to the private overload, so no related objects are
                // loaded.
                var matches = HistoricalDataSearch(searchParams);
                foreach (var match in matches)
                {
                    returnValue.Add(match);
                }
            }

            return returnValue;
        }
    }
}
