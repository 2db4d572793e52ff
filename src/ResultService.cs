/*
 * Moves laboratory result records between the service-object form (ResultSO) and the data-layer
 * entity form and passes them to ResultDataController for inserts, updates, mixed saves, lookups
 * and deletes. Most methods copy each incoming object into a fresh entity with
 * TranslateServiceObjectToBusinessEntity, make a single controller call, and map any returned
 * entities back with TranslateBusinessEntityToServiceObject. Many read methods then call
 * AssignResultAdditionalUnitsToResult, which fetches additional-unit records for every returned
 * result ID in one request and sorts them into two lists by flag bits. Two report methods build
 * CSV text for a job or a batch by filtering results by element symbol, joining them to samples
 * and writing one row per sample. The class keeps no fields, and nearly every failure is logged
 * and then rethrown.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Text;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System.Linq;
using Newtonsoft.Json;
using BusinessEntities = BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Holds no fields, so an instance carries no state from one call to the next, and each public
    /// method creates its own data controllers. Callers can create a new instance per request or
    /// share one.
    /// </summary>
    public class ResultService
    {


        #region Insert Methods

        /// <summary>
        /// Calls the DAL Insert one 
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public ServiceObjects.ResultSO InsertResult(ServiceObjects.ResultSO result)
        {
            try
            {
                // The entity starts empty and only receives the values that the translator copies.
                // Additional-unit and additional-limit lists on the service object are not part of
                // that mapping, so they never reach the insert.
                BusinessEntities.Result objBE = new BusinessEntities.Result();
                TranslateServiceObjectToBusinessEntity(result, ref objBE);
                // InsertOne returns an entity, and objBE is replaced with it. The fields copied
                // back below are read from this returned entity, which is where the new ResultID
                // and the creation audit values appear.
                objBE = new ResultDataController().InsertOne(objBE);
                // Only CreatedBy, CreatedOn and ResultID are written back. Every other property
                // keeps the caller's value, and the same ResultSO instance is returned, so the
                // caller's object is changed in place.
                result.CreatedBy = objBE.CreatedBy;
                result.CreatedOn = objBE.CreatedOn;
                result.ResultID = objBE.ResultID;
            }
            catch (Exception ex)
            {
                // The exception is logged with a fixed message, and the bare throw then rethrows
                // it with its original stack trace. Callers still receive the failure; the log
                // entry does not replace it.
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ResultService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return result;
        }

        /// <summary>
        /// Calls the DAL Insert many 
        /// </summary>
        /// <param name="results"></param>
        /// <returns></returns>
        public List<ServiceObjects.ResultSO> InsertManyResults(List<ServiceObjects.ResultSO> results)
        {
            // The returned list is built from the entities that InsertMany hands back, not from
            // the input list. Its count and order therefore follow the controller's output.
            List<ServiceObjects.ResultSO> finalResults = new List<ServiceObjects.ResultSO>();
            try
            {
                List<BusinessEntities.Result> resultBEs = new List<BusinessEntities.Result>();
                // A null results list throws a NullReferenceException here. That exception is
                // logged and rethrown like any other failure.
                foreach (ServiceObjects.ResultSO result in results)
                {
                    BusinessEntities.Result resultBE = new BusinessEntities.Result();
                    TranslateServiceObjectToBusinessEntity(result, ref resultBE);
                    resultBEs.Add(resultBE);
                }
                // The whole batch is sent in one call. If that call throws, nothing is mapped back
                // and no partial list is returned.
                var insertedResults = new ResultDataController().InsertMany(resultBEs);
                foreach (BusinessEntities.Result insert in insertedResults)
                {
                    ServiceObjects.ResultSO resultSO = new ServiceObjects.ResultSO();
                    TranslateBusinessEntityToServiceObject(insert, ref resultSO);
                    // Each inserted row is matched to an input object on four keys: SampleID,
                    // TestID, DigestCode and ElementSymbol. List.Find returns the first match, so
                    // when two inputs share all four keys, both inserted rows take their unit
                    // lists from the earlier input.
                    ResultSO interFaceResult = results.Find(r => r.SampleID == insert.SampleID
                 && r.TestID == insert.TestID && r.DigestCode == insert.DigestCode && r.ElementSymbol == insert.ElementSymbol);
                    if (interFaceResult != null)
                    {
                        // The additional-unit lists travel only on the service objects, so they
                        // are carried over from the matched input. AddRange puts the same item
                        // references into a new list: items are shared with the input, but adding
                        // to or removing from one list does not affect the other.
                        if (interFaceResult.ReportSettingAdditionalUnitList != null && interFaceResult.ReportSettingAdditionalUnitList.Count > 0)
                        {
                            resultSO.ReportSettingAdditionalUnitList = new List<ResultAdditionalUnitSO>();
                            resultSO.ReportSettingAdditionalUnitList.AddRange(interFaceResult.ReportSettingAdditionalUnitList);
                        }
                        // Follows the same copy rule as the report-setting list above. An empty or
                        // null list on the input leaves the output's list at whatever a new
                        // ResultSO holds.
                        if (interFaceResult.AdditionalLimitList != null && interFaceResult.AdditionalLimitList.Count > 0)
                        {
                            resultSO.AdditionalLimitList = new List<ResultAdditionalUnitSO>();
                            resultSO.AdditionalLimitList.AddRange(interFaceResult.AdditionalLimitList);
                        }
                    }
                    // An inserted row with no matching input is still returned, just without
                    // either unit list.
                    finalResults.Add(resultSO);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ResultService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return finalResults;
        }

        /// <summary>
        /// InsertManyXML
        /// </summary>
        /// <param name="resultSOs"></param>
        /// <param name="insertedResultIds"></param>
        /// <param name="auditID"></param>
        public void InsertManyXML(List<ServiceObjects.ResultSO> resultSOs, List<long> insertedResultIds = null, long auditID = 0, long weighingAuditDetailID = -1)
        {
            try
            {
                // Every input is translated, whatever its ResultID, and sent as one batch.
                List<BusinessEntities.Result> resultBEs = new List<BusinessEntities.Result>();
                foreach (ServiceObjects.ResultSO result in resultSOs)
                {
                    BusinessEntities.Result resultBE = new BusinessEntities.Result();
                    TranslateServiceObjectToBusinessEntity(result, ref resultBE);
                    resultBEs.Add(resultBE);
                }
                // The optional arguments are passed through unchanged, with defaults of null, 0
                // and -1. This method returns nothing.
                new ResultDataController().InsertManyXML(resultBEs, insertedResultIds, auditID, weighingAuditDetailID);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ResultService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// CreateAndGetResults
        /// </summary>
        /// <param name="commaSeparatedTestIds"></param>
        /// <returns></returns>
        public List<ServiceObjects.ResultSO> CreateAndGetResults(string commaSeparatedTestIds)
        {
            try
            {
                // The comma-separated ID string is passed to the controller as given, with no
                // parsing or trimming here. If the controller returned null, the foreach below
                // would throw, and that exception would be logged and rethrown.
                List<BusinessEntities.Result> results = new ResultDataController().CreateAndGetResults(commaSeparatedTestIds);
                List<ResultSO> resultSOs = new List<ResultSO>();
                foreach (BusinessEntities.Result result in results)
                {
                    ResultSO resultSO = new ResultSO();
                    TranslateBusinessEntityToServiceObject(result, ref resultSO);
                    resultSOs.Add(resultSO);
                }

                // The results are mapped field by field only. Unlike most getters, this method
                // does not attach additional units.
                return resultSOs;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ResultService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        public List<ServiceObjects.ResultSO> CreateResultsForTests(List<ServiceObjects.TestSO> tests)
        {
            try
            {
                // The incoming tests are turned into test entities before the controller creates
                // result rows for them.
                List<BusinessEntities.Test> testBEs = new List<BusinessEntities.Test>();

                // A single TestService instance is reused for every test. Its public translator
                // fills each new test entity.
                TestService testService = new TestService();
                foreach (ServiceObjects.TestSO test in tests)
                {
                    BusinessEntities.Test testBE = new BusinessEntities.Test();
                    testService.TranslateTestServiceObjectToBusinessEntity(test, ref testBE);
                    testBEs.Add(testBE);
                }
                // The created result entities are mapped back in the order the controller returns
                // them. No additional-unit lookup is made.
                var results = new ResultDataController().CreateResultsForTests(testBEs);
                List<ResultSO> resultSOs = new List<ResultSO>();
                foreach (BusinessEntities.Result result in results)
                {
                    ResultSO resultSO = new ResultSO();
                    TranslateBusinessEntityToServiceObject(result, ref resultSO);
                    resultSOs.Add(resultSO);
                }
                return resultSOs;
            }
            catch (Exception ex)
            {
                // Logs under a different fixed message than most methods in this class, then
                // rethrows.
                Utilities.BVLogger.LogException("Error in ServicesLibraryDirect ResultDTOService Class ", ex);
                throw;
            }
        }

        /// <summary>
        /// Insert XML
        /// </summary>
        /// <param name="xml"></param>
        public void ResultReportInsertXML(string xml, long jobID)
        {
            try
            {
                // The XML text and the job ID go to the controller unchanged. This method does not
                // check or parse the XML.
                new ResultDataController().ResultReportInsertXML(xml, jobID);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ResultService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// ResultReportInsert
        /// </summary>
        /// <param name="jobID"></param>
        /// <param name="sampleCategoryID"></param>
        /// <param name="sampleCategoryList"></param>
        public void ResultReportInsert(long jobID, int sampleCategoryID, string sampleCategoryList)
        {
            try
            {
                // The three arguments are forwarded as given. sampleCategoryList is passed as a
                // plain string.
                new ResultDataController().ResultReportInsert(jobID, sampleCategoryID, sampleCategoryList);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ResultService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion

        #region Update Methods
        /// <summary>
        /// UpdateManyXML
        /// </summary>
        /// <param name="resultSOs"></param>
        /// <param name="belongsTo"></param>
        /// <param name="objectID"></param>
        /// <param name="fileName"></param>
        /// <param name="auditID"></param>
        public string UpdateManyXML(List<ServiceObjects.ResultSO> resultSOs, string belongsTo = "", long objectID = -1, string fileName = "", long auditID = -1, long weighingAuditDetailID = -1, System.Data.Common.DbTransaction dbTransaction = null)
        {
            try
            {
                // Every result is translated without looking at its ResultID; selection by ID is
                // left to the controller.
                List<BusinessEntities.Result> resultBEs = new List<BusinessEntities.Result>();
                foreach (ServiceObjects.ResultSO result in resultSOs)
                {
                    BusinessEntities.Result resultBE = new BusinessEntities.Result();
                    TranslateServiceObjectToBusinessEntity(result, ref resultBE);
                    resultBEs.Add(resultBE);
                }
                // The controller's string result is returned to the caller unchanged.
                // dbTransaction is passed through, so a caller that supplies one hands its own
                // transaction to the controller; the default is null.
                return new ResultDataController().UpdateManyXML(resultBEs, belongsTo, objectID, fileName, auditID, weighingAuditDetailID, dbTransaction);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ResultService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// UpdateResultXMLBalance
        /// </summary>
        /// <param name="resultSOs"></param>
        public void UpdateResultXMLBalance(List<ServiceObjects.ResultSO> resultSOs)
        {
            try
            {
                // All inputs are sent, including ones with a ResultID below 1.
                // SaveManyResultsXMLBalance calls the same controller method but first drops
                // those.
                List<BusinessEntities.Result> resultBEs = new List<BusinessEntities.Result>();
                foreach (ServiceObjects.ResultSO result in resultSOs)
                {
                    BusinessEntities.Result resultBE = new BusinessEntities.Result();
                    TranslateServiceObjectToBusinessEntity(result, ref resultBE);
                    resultBEs.Add(resultBE);
                }
                new ResultDataController().UpdateResultXMLBalance(resultBEs);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ResultService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// SaveManyResultsXMLStatus
        /// </summary>
        /// <param name="resultSOs"></param>
        public void SaveManyResultsXMLStatus(List<ServiceObjects.ResultSO> resultSOs)
        {
            try
            {
                List<BusinessEntities.Result> resultBEs = new List<BusinessEntities.Result>();
                foreach (ServiceObjects.ResultSO result in resultSOs)
                {
                    BusinessEntities.Result resultBE = new BusinessEntities.Result();
                    TranslateServiceObjectToBusinessEntity(result, ref resultBE);
                    resultBEs.Add(resultBE);
                }
                // The list is forwarded to UpdateResultXMLStatus with every entry included,
                // whatever its ResultID.
                new ResultDataController().UpdateResultXMLStatus(resultBEs);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ResultService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Update one
        /// </summary>
        /// <param name="result"></param>
        public void UpdateResult(ResultSO result)
        {
            try
            {
                // The whole object is translated, so every mapped field is sent, not only the
                // fields that changed.
                BusinessEntities.Result resultBE = new BusinessEntities.Result();
                TranslateServiceObjectToBusinessEntity(result, ref resultBE);
                new ResultDataController().UpdateOne(resultBE);

            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ResultService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Update many
        /// </summary>
        /// <param name="results"></param>
        public void UpdateManyResults(List<ServiceObjects.ResultSO> results)
        {
            try
            {
                List<BusinessEntities.Result> resultBEs = new List<BusinessEntities.Result>();
                foreach (ServiceObjects.ResultSO result in results)
                {
                    BusinessEntities.Result resultBE = new BusinessEntities.Result();
                    TranslateServiceObjectToBusinessEntity(result, ref resultBE);
                    resultBEs.Add(resultBE);
                }
                // A single batch call is made. No per-item ID check happens here.
                new ResultDataController().UpdateMany(resultBEs);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ResultService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region General Save Methods
        /// <summary>
        /// Save Many
        /// </summary>
        /// <param name="results">The list of the element to save </param>
        public List<ServiceObjects.ResultSO> SaveManyResults(List<ServiceObjects.ResultSO> results)
        {
            // Results are split by ResultID. A value of 1 or more means the row is updated;
            // anything else means it is inserted. For example, inputs with IDs 12, 0 and -3 send
            // 12 to UpdateMany, and 0 and -3 to InsertMany.
            List<ServiceObjects.ResultSO> finalResults = new List<ServiceObjects.ResultSO>();
            try
            {
                List<BusinessEntities.Result> toInsertResultBEs = new List<BusinessEntities.Result>();
                List<BusinessEntities.Result> toUpdateResultBEs = new List<BusinessEntities.Result>();
                foreach (ServiceObjects.ResultSO result in results)
                {
                    BusinessEntities.Result resultBE = new BusinessEntities.Result();
                    TranslateServiceObjectToBusinessEntity(result, ref resultBE);
                    if (resultBE.ResultID >= 1)
                    {
                        toUpdateResultBEs.Add(resultBE);
                    }
                    else
                    {
                        toInsertResultBEs.Add(resultBE);
                    }
                }

                ResultDataController resultDataController = new ResultDataController();
                // Inserts run before updates, and both use the same controller instance. These are
                // two separate calls, and this method starts no transaction around them.
                var insertedResults = resultDataController.InsertMany(toInsertResultBEs);
                resultDataController.UpdateMany(toUpdateResultBEs);
                // The returned list holds the inserted rows first and the updated rows after them,
                // so its order differs from the input. Updated rows are mapped from the entities
                // that were sent, not re-read, and neither group carries additional-unit lists.
                foreach (BusinessEntities.Result insert in insertedResults)
                {
                    ServiceObjects.ResultSO resultSO = new ServiceObjects.ResultSO();
                    TranslateBusinessEntityToServiceObject(insert, ref resultSO);
                    finalResults.Add(resultSO);
                }
                foreach (BusinessEntities.Result update in toUpdateResultBEs)
                {
                    ServiceObjects.ResultSO resultSO = new ServiceObjects.ResultSO();
                    TranslateBusinessEntityToServiceObject(update, ref resultSO);
                    finalResults.Add(resultSO);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ResultService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return finalResults;
        }
        /// <summary>
        /// Save Many XML
        /// </summary>
        /// <param name="results"></param>
        public void SaveManyResultsXML(List<ServiceObjects.ResultSO> results, long auditDetailID = -1)
        {
            try
            {
                // Uses the same ResultID split as SaveManyResults, but through the XML-based
                // controller methods, and returns nothing.
                List<BusinessEntities.Result> toInsertResultBEs = new List<BusinessEntities.Result>();
                List<BusinessEntities.Result> toUpdateResultBEs = new List<BusinessEntities.Result>();
                foreach (ServiceObjects.ResultSO result in results)
                {
                    BusinessEntities.Result resultBE = new BusinessEntities.Result();
                    TranslateServiceObjectToBusinessEntity(result, ref resultBE);
                    if (resultBE.ResultID >= 1)
                    {
                        toUpdateResultBEs.Add(resultBE);
                    }
                    else
                    {
                        toInsertResultBEs.Add(resultBE);
                    }
                }

                ResultDataController resultDataController = new ResultDataController();
                // The inserted-ID list is passed as null. auditDetailID is passed in the audit
                // position of InsertManyXML.
                resultDataController.InsertManyXML(toInsertResultBEs, null, auditDetailID);
                // Only auditID is set, using a named argument. The string that UpdateManyXML
                // returns is discarded.
                resultDataController.UpdateManyXML(toUpdateResultBEs, auditID: auditDetailID);

            }
            catch
            {
                // Rethrows without logging. Unlike most methods here, this one writes no log
                // entry.
                throw;
            }
        }

        public void SaveManyResultsXMLBalance(List<ServiceObjects.ResultSO> results)
        {
            try
            {
                // Only results with a ResultID of 1 or more are collected. Entries with 0 or less
                // are silently dropped and are neither inserted nor reported.
                List<BusinessEntities.Result> toInsertResultBEs = new List<BusinessEntities.Result>();
                foreach (ServiceObjects.ResultSO result in results)
                {
                    BusinessEntities.Result resultBE = new BusinessEntities.Result();
                    TranslateServiceObjectToBusinessEntity(result, ref resultBE);
                    if (resultBE.ResultID >= 1)
                    {
                        toInsertResultBEs.Add(resultBE);
                    }
                }
                // The filtered list goes to UpdateResultXMLBalance. An input made only of new
                // results therefore produces a call with an empty list.
                new ResultDataController().UpdateResultXMLBalance(toInsertResultBEs);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ResultService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Save XML
        /// </summary>
        /// <param name="results"></param>
        public void SaveResultXMLValueOnIntergration(List<ServiceObjects.ResultSO> results)
        {
            try
            {
                // Keeps only results that already have a ResultID of 1 or more; any others are
                // skipped without notice.
                List<BusinessEntities.Result> toUpdateResultBEs = new List<BusinessEntities.Result>();
                foreach (ServiceObjects.ResultSO result in results)
                {
                    BusinessEntities.Result resultBE = new BusinessEntities.Result();
                    TranslateServiceObjectToBusinessEntity(result, ref resultBE);
                    if (resultBE.ResultID >= 1)
                    {
                        toUpdateResultBEs.Add(resultBE);
                    }
                }
                new ResultDataController().UpdateResultXMLValueOnIntergration(toUpdateResultBEs);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ResultService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region ProcessManyResultXML Method
        /// <summary>
        /// ProcessManyResultXML
        /// </summary>
        /// <param name="items"></param>
        public List<ServiceObjects.ResultSO> ProcessManyResultXML(List<ServiceObjects.ResultSO> items)
        {
            List<ServiceObjects.ResultSO> finalResults = new List<ServiceObjects.ResultSO>();
            try
            {
                // Every item is translated and sent together. The controller decides what happens
                // to each one, and its returned entities are what the caller receives.
                List<BusinessEntities.Result> BEs = new List<BusinessEntities.Result>();
                foreach (ServiceObjects.ResultSO item in items)
                {
                    BusinessEntities.Result BE = new BusinessEntities.Result();
                    TranslateServiceObjectToBusinessEntity(item, ref BE);
                    BEs.Add(BE);
                }
                ResultDataController resultDataController = new ResultDataController();
                // The returned entities are mapped back in the controller's order. No additional
                // units are attached.
                var results = resultDataController.ProcessManyResultXML(BEs);
                foreach (var res in results)
                {
                    ServiceObjects.ResultSO resultSO = new ServiceObjects.ResultSO();
                    TranslateBusinessEntityToServiceObject(res, ref resultSO);
                    finalResults.Add(resultSO);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return finalResults;
        }

        #endregion

        #region Get methods

        /// <summary>
        /// Gets the ResultDTO service object by ID
        /// </summary>
        /// <param name="id">ID of the result</param>
        /// <returns>Service object</returns>
        public ServiceObjects.ResultSO GetResultByID(int id)
        {
            // The result starts as a new, empty ResultSO. When the controller finds nothing, that
            // empty object is returned instead of null, so callers must check its fields rather
            // than test for null.
            ServiceObjects.ResultSO resultSO = new ServiceObjects.ResultSO();
            try
            {
                BusinessEntities.Result r = new ResultDataController().GetOne(id);
                if (r != null)
                {
                    TranslateBusinessEntityToServiceObject(r, ref resultSO);
                    // The single result is wrapped in a one-item list so it can reuse the batched
                    // additional-unit lookup.
                    AssignResultAdditionalUnitsToResult(new List<ResultSO>() { resultSO });
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ResultService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return resultSO;
        }

        /// <summary>
        /// Try Gets the ResultDTO service object by DigestCode, ElementID, JobID, LocationID AND SampleID
        /// </summary>
        /// <returns>Service object</returns>
        public ServiceObjects.ResultSO GetResultByDigestCodeAndByElementIDAndByJobIDAndByLocationIDAndBySampleID(string digestCode, int elementID, int jobID, int locationID, int sampleID)
        {
            ServiceObjects.ResultSO resultSO = new ServiceObjects.ResultSO();
            try
            {
                // All five keys are passed through. As in GetResultByID, an empty ResultSO comes
                // back when nothing matches.
                BusinessEntities.Result r = new ResultDataController().GetResultByDigestCodeAndByElementIDAndByJobIDAndByLocationIDAndBySampleID(digestCode, elementID, jobID, locationID, sampleID);
                if (r != null)
                {
                    TranslateBusinessEntityToServiceObject(r, ref resultSO);
                    AssignResultAdditionalUnitsToResult(new List<ResultSO>() { resultSO });
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ResultService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return resultSO;
        }

        public List<ServiceObjects.ResultSO> GetResultForWeighing(string sampleXML, string elementSymbolXML)
        {
            List<ServiceObjects.ResultSO> resultSOLists = new List<ServiceObjects.ResultSO>();
            try
            {
                // Both arguments are XML strings and are passed through unchanged. A null or empty
                // reply skips mapping and the unit lookup, and an empty list is returned.
                List<BusinessEntities.Result> results = new ResultDataController().GetResultForWeighing(sampleXML, elementSymbolXML);
                if (results != null && results.Count > 0)
                {
                    foreach (BusinessEntities.Result result in results)
                    {
                        ResultSO resultSO = new ServiceObjects.ResultSO();
                        TranslateBusinessEntityToServiceObject(result, ref resultSO);
                        resultSOLists.Add(resultSO);
                    }
                    AssignResultAdditionalUnitsToResult(resultSOLists);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ResultService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return resultSOLists;
        }

        public List<ServiceObjects.ResultSO> GetManyResults(List<int> id)
        {
            List<ServiceObjects.ResultSO> results = new List<ServiceObjects.ResultSO>();
            try
            {
                // Additional units are fetched only when at least one result came back, so an
                // empty ID list costs no second request.
                List<BusinessEntities.Result> resultDTOs = new ResultDataController().GetMany(id);
                if (resultDTOs != null && resultDTOs.Count > 0)
                {
                    foreach (BusinessEntities.Result r in resultDTOs)
                    {
                        ServiceObjects.ResultSO resultSO = new ServiceObjects.ResultSO();
                        TranslateBusinessEntityToServiceObject(r, ref resultSO);
                        results.Add(resultSO);
                    }
                    AssignResultAdditionalUnitsToResult(results);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ResultService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return results;
        }
        public List<ServiceObjects.ResultSO> GetAllResults()
        {
            List<ServiceObjects.ResultSO> Results = new List<ServiceObjects.ResultSO>();
            try
            {
                // Unlike the other list getters, this one attaches no additional units. A null
                // reply from GetAll would throw in the foreach and be logged.
                List<BusinessEntities.Result> ResultBEs = new ResultDataController().GetAll();
                foreach (BusinessEntities.Result resultBE in ResultBEs)
                {
                    ServiceObjects.ResultSO resultSO = new ServiceObjects.ResultSO();
                    TranslateBusinessEntityToServiceObject(resultBE, ref resultSO);
                    Results.Add(resultSO);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ResultService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return Results;
        }

        /// <summary>
        /// Search using the WCF search parameter
        /// 
        /// and the search addecuate flags wit proper operator
        /// Value join
        /// 0 = AND
        /// 1 = OR
        /// 2 = XOR
        /// 
        /// Flags to search for
        /// Rept  //Reportable
        /// IS    //Internal Standard
        /// OoSp  //Out of Spec
        /// Sec   //Secondary
        /// Av    //Average
        /// NR    //Not Required
        /// Edt   //Edit
        /// Rem   //Remeasure
        /// SLRem  //SL Rem
        /// </summary>
        /// <param name="parameter">Search parameter</param>
        /// <returns>List of results</returns>
        public List<ServiceObjects.ResultSO> ResultSearch(ServiceObjects.WCFSearchParameter parameter)
        {
            List<ResultSO> resultSOs = new List<ResultSO>();
            try
            {
                // The search parameter goes to the controller as given. Its array positions carry
                // meaning there, as the overload further down shows.
                List<BusinessEntities.Result> results = new ResultDataController().Search(parameter);
                if (results != null && results.Count > 0)
                {
                    //Translate to service object
                    foreach (BusinessEntities.Result result in results)
                    {
                        ResultSO resultSO = new ServiceObjects.ResultSO();
                        TranslateBusinessEntityToServiceObject(result, ref resultSO);
                        // ClientSampleNo, SampleBarcode, SampleSequence and SampleCategoryID are
                        // not part of the shared translator, so search results receive them here,
                        // straight from the entity.
                        resultSO.ClientSampleNo = result.ClientSampleNo;
                        resultSO.SampleBarcode = result.SampleBarcode;
                        resultSO.SampleSequence = result.SampleSequence;
                        resultSO.SampleCategoryID = result.SampleCategoryID;
                        resultSO.SampleID = result.SampleID;
                        resultSO.StandardID = result.StandardID;
                        resultSOs.Add(resultSO);
                    }
                    // A single batched request fetches units for all matched results. The call
                    // sits inside the non-empty check, so an empty search makes no extra request.
                    AssignResultAdditionalUnitsToResult(resultSOs);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> StandardSearch() method. BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return resultSOs;
        }

        /// <summary>
        /// Gets Results by JobId
        /// </summary>
        /// <param name="jobID">The job ID</param>
        /// <returns></returns>
        public List<ServiceObjects.ResultSO> GetResultsByJobID(long jobID)
        {
            List<ServiceObjects.ResultSO> resultSOs = new List<ServiceObjects.ResultSO>();
            try
            {
                ResultDataController resultDataController = new ResultDataController();
                // Results for the whole job are fetched and mapped before the units are attached.
                List<BusinessEntities.Result> results = resultDataController.GetResultsByJobID(jobID);
                if (results != null && results.Count > 0)
                {
                    //Translate to service object
                    foreach (BusinessEntities.Result result in results)
                    {
                        ServiceObjects.ResultSO resultSO = new ServiceObjects.ResultSO();
                        TranslateBusinessEntityToServiceObject(result, ref resultSO);
                        resultSOs.Add(resultSO);
                    }
                }
                // This call sits outside the non-empty check. That is harmless, because
                // AssignResultAdditionalUnitsToResult returns at once for an empty list.
                AssignResultAdditionalUnitsToResult(resultSOs);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ResultService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return resultSOs;
        }

        /// <summary>
        /// Gets Results by BatchId
        /// </summary>
        /// <param name="batchID">The batch ID</param>
        /// <returns></returns>
        public List<ServiceObjects.ResultSO> GetResultsByBatchID(long batchID)
        {
            List<ServiceObjects.ResultSO> resultSOs = new List<ServiceObjects.ResultSO>();
            try
            {
                ResultDataController resultDataController = new ResultDataController();
                // Follows the same flow as the job lookup, with the unit lookup inside the
                // non-empty check.
                List<BusinessEntities.Result> results = resultDataController.GetResultsByBatchID(batchID);
                if (results != null && results.Count > 0)
                {
                    //Translate to service object
                    foreach (BusinessEntities.Result result in results)
                    {
                        ServiceObjects.ResultSO resultSO = new ServiceObjects.ResultSO();
                        TranslateBusinessEntityToServiceObject(result, ref resultSO);
                        resultSOs.Add(resultSO);
                    }
                    AssignResultAdditionalUnitsToResult(resultSOs);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ResultService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return resultSOs;
        }

        /// <summary>
        /// Gets Results by SampleIds
        /// </summary>
        /// <param name="sampleIDs">The sample IDs string separated by commas</param>
        /// <returns></returns>
        public List<ServiceObjects.ResultSO> GetResultsBySampleIDs(string sampleIDs)
        {
            List<ResultSO> resultSOs = new List<ResultSO>();
            try
            {
                // The comma-separated string is passed through as given. It is not split or
                // checked here.
                List<BusinessEntities.Result> results = new ResultDataController().GetResultsBySampleIDs(sampleIDs);
                if (results != null && results.Count > 0)
                {
                    //Translate to service object
                    foreach (BusinessEntities.Result result in results)
                    {
                        ResultSO resultSO = new ResultSO();
                        TranslateBusinessEntityToServiceObject(result, ref resultSO);
                        resultSOs.Add(resultSO);
                    }
                    AssignResultAdditionalUnitsToResult(resultSOs);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ResultService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return resultSOs;
        }

        public List<ServiceObjects.ResultSO> GetResultsByJobID(long jobID, string digestCode, int? flags, int? flagsOperator)
        {
            // A null, empty or whitespace-only digest code counts as "no digest filter" and is
            // sent as null.
            bool isDigestCodeEmpty = string.IsNullOrWhiteSpace(digestCode);

            ServiceObjects.WCFSearchParameter srP = new WCFSearchParameter();
            // The search arrays are positional. Here the job ID goes in slot 1 of SearchBigInts,
            // flags in slot 4 of SearchInts, and the flags operator in slot 5. Null slots are left
            // open for the controller's Search to treat as it defines.
            srP.SearchBigInts = new long?[] { null, jobID, null };
            srP.SearchInts = new int?[] {
                null
                    ,null
                    , null
                    , null
                    , flags
                    , flagsOperator
                    , null
                    , null
                    , null
                    , null
                    , null
                    , null
            };
            // Slot 0 of SearchStrings carries the digest code. For example, a digestCode of "  "
            // becomes null here, while "AQ" is sent as "AQ".
            srP.SearchStrings = new string[] { isDigestCodeEmpty ? null : digestCode, null, null, null, null };

            // There is no try block here. Failures are logged inside ResultSearch and reach the
            // caller from there.
            return ResultSearch(srP);
        }

        /// <summary>
        /// Gets Results by Client Id
        /// </summary>
        /// <param name="clientID">The client ID</param>
        /// <returns></returns>
        public List<ServiceObjects.ResultSO> GetResultsByClientMappingSamples(int clientID)
        {
            List<ResultSO> resultSOs = new List<ResultSO>();
            try
            {
                // The client ID goes to the controller unchanged.
                List<BusinessEntities.Result> results = new ResultDataController().GetResultsByClientMappingSamples(clientID);
                if (results != null && results.Count > 0)
                {
                    //Translate to service object
                    foreach (BusinessEntities.Result result in results)
                    {
                        ResultSO resultSO = new ServiceObjects.ResultSO();
                        TranslateBusinessEntityToServiceObject(result, ref resultSO);
                        // Only the four sample fields that the translator leaves out are copied
                        // here. SampleID and StandardID already come through the translator.
                        resultSO.ClientSampleNo = result.ClientSampleNo;
                        resultSO.SampleBarcode = result.SampleBarcode;
                        resultSO.SampleSequence = result.SampleSequence;
                        resultSO.SampleCategoryID = result.SampleCategoryID;
                        resultSOs.Add(resultSO);
                    }
                }
                // Called even when nothing was found; for an empty list it returns without making
                // a request.
                AssignResultAdditionalUnitsToResult(resultSOs);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ResultService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return resultSOs;
        }

        /// <summary>
        /// Gets results By TestIds
        /// </summary>
        /// <param name="testIDs">string of testids separated by comma</param>
        /// <returns></returns>
        public List<ServiceObjects.ResultSO> GetResultsByTestIDs(string testIDs)
        {
            List<ResultSO> resultSOs = new List<ResultSO>();
            try
            {
                ResultDataController resultDataController = new ResultDataController();
                // testIDs is a comma-separated string, passed unchanged.
                List<BusinessEntities.Result> results = resultDataController.GetResultsByTestIDs(testIDs);
                if (results != null && results.Count > 0)
                {
                    //Translate to service object
                    foreach (BusinessEntities.Result result in results)
                    {
                        ResultSO resultSO = new ResultSO();
                        TranslateBusinessEntityToServiceObject(result, ref resultSO);
                        resultSO.ClientSampleNo = result.ClientSampleNo;
                        resultSO.SampleBarcode = result.SampleBarcode;
                        resultSO.SampleSequence = result.SampleSequence;
                        resultSO.SampleCategoryID = result.SampleCategoryID;
                        resultSO.SampleID = result.SampleID;
                        resultSO.StandardID = result.StandardID;
                        resultSOs.Add(resultSO);
                    }
                    AssignResultAdditionalUnitsToResult(resultSOs);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in ServicesLibraryDirect ResultDTOService Class ", ex);
                throw;
            }
            return resultSOs;
        }

        /// <summary>
        /// Fetch by result ids
        /// </summary>
        /// <param name="resultIDs">ids</param>
        /// <returns></returns>
        public List<ServiceObjects.ResultSO> GetResultsByResultIDs(string resultIDs)
        {
            List<ResultSO> resultSOs = new List<ResultSO>();
            try
            {
                // The comma-separated result IDs are passed unchanged; this method does not parse
                // them.
                List<BusinessEntities.Result> results = new ResultDataController().GetResultsByResultIDs(resultIDs);
                if (results != null && results.Count > 0)
                {
                    //Translate to service object
                    foreach (BusinessEntities.Result result in results)
                    {
                        ResultSO resultSO = new ResultSO();
                        TranslateBusinessEntityToServiceObject(result, ref resultSO);
                        resultSO.ClientSampleNo = result.ClientSampleNo;
                        resultSO.SampleBarcode = result.SampleBarcode;
                        resultSO.SampleSequence = result.SampleSequence;
                        resultSO.SampleCategoryID = result.SampleCategoryID;
                        resultSO.SampleID = result.SampleID;
                        resultSO.StandardID = result.StandardID;
                        resultSOs.Add(resultSO);
                    }
                    AssignResultAdditionalUnitsToResult(resultSOs);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in ServicesLibraryDirect ResultDTOService Class ", ex);
                throw;
            }
            return resultSOs;
        }

        /// <summary>
        /// Fetch by TestId and SampleId
        /// </summary>
        /// <param name="testID">test id</param>
        /// <param name="sampleID">sample id</param>
        /// <returns></returns>
        public List<ServiceObjects.ResultSO> GetResultByTestIDSampleID(long? testID, long? sampleID)
        {
            List<ResultSO> resultSOs = new List<ResultSO>();
            try
            {
                // Both IDs are nullable and are forwarded as they are. How a null is handled is up
                // to the controller.
                List<BusinessEntities.Result> results = new ResultDataController().GetResultByTestIDSampleID(testID, sampleID);
                if (results != null && results.Count > 0)
                {
                    //Translate to service object
                    foreach (BusinessEntities.Result result in results)
                    {
                        ResultSO resultSO = new ResultSO();
                        TranslateBusinessEntityToServiceObject(result, ref resultSO);
                        resultSO.ClientSampleNo = result.ClientSampleNo;
                        resultSO.SampleBarcode = result.SampleBarcode;
                        resultSO.SampleSequence = result.SampleSequence;
                        resultSO.SampleCategoryID = result.SampleCategoryID;
                        resultSO.SampleID = result.SampleID;
                        resultSO.StandardID = result.StandardID;
                        resultSOs.Add(resultSO);
                    }
                    AssignResultAdditionalUnitsToResult(resultSOs);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in ServicesLibraryDirect ResultDTOService Class ", ex);
                throw;
            }
            return resultSOs;
        }

        /// <summary>
        /// Get Result By Test Id and Eleemnt Symbol
        /// </summary>
        /// <param name="testID">Test ID</param>
        /// <param name="elementSymbol">Element Symbol</param>
        /// <returns></returns>
        public List<ServiceObjects.ResultSO> GetResultByTestIDElementSymbol(long? testID, string elementSymbol)
        {
            List<ResultSO> resultSOs = new List<ResultSO>();
            try
            {
                // The element symbol is passed exactly as given, with no trimming or case change.
                List<BusinessEntities.Result> results = new ResultDataController().GetResultByTestIDElementSymbol(testID, elementSymbol);
                if (results != null && results.Count > 0)
                {
                    //Translate to service object
                    foreach (BusinessEntities.Result result in results)
                    {
                        ResultSO resultSO = new ResultSO();
                        TranslateBusinessEntityToServiceObject(result, ref resultSO);
                        resultSO.ClientSampleNo = result.ClientSampleNo;
                        resultSO.SampleBarcode = result.SampleBarcode;
                        resultSO.SampleSequence = result.SampleSequence;
                        resultSO.SampleCategoryID = result.SampleCategoryID;
                        resultSO.SampleID = result.SampleID;
                        resultSO.StandardID = result.StandardID;
                        resultSOs.Add(resultSO);
                    }
                    AssignResultAdditionalUnitsToResult(resultSOs);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in ServicesLibraryDirect ResultDTOService Class ", ex);
                throw;
            }
            return resultSOs;

        }

        /// <summary>
        /// GetResultsByJobIDAndSampleCategoryID
        /// </summary>
        /// <param name="jobID">JobID</param>
        /// <param name="sampleCategoryID">SampleCategoryID</param>
        /// <returns></returns>
        public List<ServiceObjects.ResultSO> GetResultsByJobIDAndSampleCategoryID(long jobID, int sampleCategoryID)
        {
            List<ResultSO> resultSOs = new List<ResultSO>();
            try
            {

                // Both IDs go to the controller unchanged. The mapping then adds the sample fields
                // that the translator leaves out.
                List<BusinessEntities.Result> results = new ResultDataController().GetResultsByJobIDAndSampleCategoryID(jobID, sampleCategoryID);
                if (results != null && results.Count > 0)
                {
                    //Translate to service object
                    foreach (BusinessEntities.Result result in results)
                    {
                        ResultSO resultSO = new ResultSO();
                        TranslateBusinessEntityToServiceObject(result, ref resultSO);
                        resultSO.ClientSampleNo = result.ClientSampleNo;
                        resultSO.SampleBarcode = result.SampleBarcode;
                        resultSO.SampleSequence = result.SampleSequence;
                        resultSO.SampleCategoryID = result.SampleCategoryID;
                        resultSO.SampleID = result.SampleID;
                        resultSO.StandardID = result.StandardID;
                        resultSOs.Add(resultSO);
                    }
                    AssignResultAdditionalUnitsToResult(resultSOs);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in ServicesLibraryDirect ResultDTOService Class ", ex);
                throw;
            }
            return resultSOs;

        }

        /// <summary>
        /// Gets Results by SampleIds
        /// </summary>
        /// <param name="sampleIDs">The sample IDs string separated by commas</param>
        /// <param name="schemeIDs">The scheme IDs string separated by commas</param>
        /// <param name="elementSymbols">The element symbols string separated by commas</param>
        /// <returns></returns>
        public List<ServiceObjects.ResultSO> GetResultsBySampleIDsAndSuiteIDsAndElementSymbols(string sampleIDs, string schemeIDs, string elementSymbols)
        {
            List<ResultSO> resultSOs = new List<ResultSO>();
            try
            {
                // The three comma-separated strings are forwarded in order. The second one is
                // named schemeIDs here and is passed into the controller's suite-ID position.
                List<BusinessEntities.Result> results = new ResultDataController().GetResultsBySampleIDsAndSuiteIDsAndElementSymbols(sampleIDs, schemeIDs, elementSymbols);
                if (results != null && results.Count > 0)
                {
                    //Translate to service object
                    foreach (BusinessEntities.Result result in results)
                    {
                        ResultSO resultSO = new ResultSO();
                        TranslateBusinessEntityToServiceObject(result, ref resultSO);
                        resultSO.ClientSampleNo = result.ClientSampleNo;
                        resultSO.SampleBarcode = result.SampleBarcode;
                        resultSO.SampleSequence = result.SampleSequence;
                        resultSO.SampleCategoryID = result.SampleCategoryID;
                        resultSO.SampleID = result.SampleID;
                        resultSO.StandardID = result.StandardID;
                        resultSOs.Add(resultSO);
                    }
                    AssignResultAdditionalUnitsToResult(resultSOs);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in ServicesLibraryDirect ResultDTOService Class ", ex);
                throw;
            }
            return resultSOs;
        }


        /// <summary>
        /// Get Results by job name
        /// </summary>
        /// <param name="locationID">location id</param>
        /// <param name="jobName">job name</param>
        /// <param name="digestcode">digest code</param>
        /// <param name="elementSymbols">element symbols</param>
        /// <returns></returns>
        public string GetResultsByJobName(int locationID, string jobName, string digestcode, string elementSymbols)
        {
            var resultForSamplesCSV = new StringBuilder();
            try
            {
                // Only the first matching job is used. When no job matches, the method returns an
                // empty string with no header and no NO_MATCH line.
                var jobs = new JobDataController().SearchByJobName(jobName, locationID);
                if (jobs.Count > 0)
                {
                    var job = jobs[0];
                    // A job whose ID is 0 or less also leads to an empty string.
                    if (job.JobID > 0)
                    {
                        var results = new ResultDataController().GetResultsByJobID(job.JobID);

                        // A null list means no symbol filter. In that case the header has no
                        // symbol columns, and each row lists all of the sample's formatted
                        // entries.
                        List<string> elementSymbolsList = null;

                        if (!string.IsNullOrEmpty(elementSymbols))
                        {
                            // The symbols are split on commas without trimming, so " Cu" would not
                            // match "Cu". The header lists the symbols in the order given, and
                            // the row values follow that same order.
                            elementSymbolsList = elementSymbols.Split(',').ToList();

                            // List.Contains compares exactly and is case-sensitive. Results for
                            // symbols that were not requested are dropped before the join with
                            // samples.
                            results = results.Where(r => elementSymbolsList.Contains(r.ElementSymbol)).ToList();
                        }

                        // Returns a single line with no header and no trailing newline. For
                        // example, job "J1", digest "D2" and symbols "Cu,Au" give
                        // "J1,empty,NO_MATCH,D2,empty,NO_MATCH,Cu,Au".
                        if (results == null || results.Count < 1)
                        {
                            return $"{jobName},empty,NO_MATCH,{digestcode},empty,NO_MATCH,{((elementSymbolsList != null && elementSymbolsList.Count > 0) ? string.Join(",", elementSymbolsList) : string.Empty)}";
                        }

                        // The list contains only the job's own ID. That list is what
                        // GetManyByJobID receives to fetch the samples.
                        var sampleIds = new List<long>
                        {
                            job.JobID
                        };

                        // The order of this sample list sets the order of the CSV rows below.
                        var samples = new SampleDataController().GetManyByJobID(sampleIds);

                        // The inner join keeps only results whose SampleID matches a fetched
                        // sample and projects back to the result, sorted by SampleSequence. A
                        // result with no matching sample is dropped, and a SampleID that appears
                        // twice in the samples would repeat its results.
                        var reportResults = System.Linq.Enumerable.ToList(System.Linq.Enumerable.OrderBy(System.Linq.Enumerable.Join(results, samples, r => r.SampleID, s => s.SampleID, (r, s) => r), p => p.SampleSequence));
                        // These three values are reused for every sample and reset at the start of
                        // each row.
                        var elements = string.Empty;
                        var standardIds = string.Empty;
                        var containsDigest = false;

                        // Column headers
                        resultForSamplesCSV.AppendLine($"JobName,SampleID,Barcode,DigestCode,Status,StandardID,{((elementSymbolsList != null && elementSymbolsList.Count > 0) ? string.Join(",", elementSymbolsList) : string.Empty)}");

                        // Every fetched sample gets a row, including samples with no remaining
                        // results. Those rows have empty digest, standard and element columns.
                        foreach (var sample in samples)
                        {
                            // Each check masks the sample's Flags with one flag value and compares
                            // the result to that value, so every bit of the flag must be set. Each
                            // hit appends "|Label". For example, Missing plus Cavity gives
                            // "|Missing|Cavity", always with a leading bar, in this fixed check
                            // order.
                            string flagsString = string.Empty;
                            if ((sample.Flags & Convert.ToInt64(BusinessEntities.ResultEntityFlags.Missing_Sample_MS)) == Convert.ToInt64(BusinessEntities.ResultEntityFlags.Missing_Sample_MS))
                            {
                                flagsString += "|Missing";
                            }

                            if ((sample.Flags & Convert.ToInt64(BusinessEntities.ResultEntityFlags.DamagedOnReceipt_DOR)) == Convert.ToInt64(BusinessEntities.ResultEntityFlags.DamagedOnReceipt_DOR))
                            {
                                flagsString += "|DamagedOnReceipt";
                            }

                            if ((sample.Flags & Convert.ToInt64(BusinessEntities.ResultEntityFlags.CrackedInPreparation_CRP)) == Convert.ToInt64(BusinessEntities.ResultEntityFlags.CrackedInPreparation_CRP))
                            {
                                // The CrackedInPreparation flag is written with the label
                                // "DamagedInPreparation".
                                flagsString += "|DamagedInPreparation";
                            }

                            if ((sample.Flags & Convert.ToInt64(BusinessEntities.ResultEntityFlags.Cavity_CV)) == Convert.ToInt64(BusinessEntities.ResultEntityFlags.Cavity_CV))
                            {
                                flagsString += "|Cavity";
                            }

                            if ((sample.Flags & Convert.ToInt64(BusinessEntities.ResultEntityFlags.InsufficientSample_IS)) == Convert.ToInt64(BusinessEntities.ResultEntityFlags.InsufficientSample_IS))
                            {
                                // Some flags are written as short codes rather than words, such as
                                // IS, NR, TF, CS, CB, CD and RNL.
                                flagsString += "|IS";
                            }

                            if ((sample.Flags & Convert.ToInt64(BusinessEntities.ResultEntityFlags.FibrousMaterial_FM)) == Convert.ToInt64(BusinessEntities.ResultEntityFlags.FibrousMaterial_FM))
                            {
                                flagsString += "|Fibrous";
                            }

                            if ((sample.Flags & Convert.ToInt64(BusinessEntities.ResultEntityFlags.NotReceived_NR)) == Convert.ToInt64(BusinessEntities.ResultEntityFlags.NotReceived_NR))
                            {
                                flagsString += "|NR";
                            }

                            if ((sample.Flags & Convert.ToInt64(BusinessEntities.ResultEntityFlags.Turnaround_TF)) == Convert.ToInt64(BusinessEntities.ResultEntityFlags.Turnaround_TF))
                            {
                                flagsString += "|TF";
                            }

                            if ((sample.Flags & Convert.ToInt64(BusinessEntities.ResultEntityFlags.Swapped_Containers_SW)) == Convert.ToInt64(BusinessEntities.ResultEntityFlags.Swapped_Containers_SW))
                            {
                                // The Swapped_Containers flag is written as "Swapped".
                                flagsString += "|Swapped";
                            }

                            if ((sample.Flags & Convert.ToInt64(BusinessEntities.ResultEntityFlags.ContactSupervisor_CS)) == Convert.ToInt64(BusinessEntities.ResultEntityFlags.ContactSupervisor_CS))
                            {
                                flagsString += "|CS";
                            }

                            if ((sample.Flags & Convert.ToInt64(BusinessEntities.ResultEntityFlags.ClientBackup_CB)) == Convert.ToInt64(BusinessEntities.ResultEntityFlags.ClientBackup_CB))
                            {
                                flagsString += "|CB";
                            }

                            if ((sample.Flags & Convert.ToInt64(BusinessEntities.ResultEntityFlags.ClientDecision_CD)) == Convert.ToInt64(BusinessEntities.ResultEntityFlags.ClientDecision_CD))
                            {
                                flagsString += "|CD";
                            }

                            if ((sample.Flags & Convert.ToInt64(BusinessEntities.ResultEntityFlags.ReferToNextLevel_RNL)) == Convert.ToInt64(BusinessEntities.ResultEntityFlags.ReferToNextLevel_RNL))
                            {
                                flagsString += "|RNL";
                            }
                            // Resetting here keeps the previous sample's standards, elements and
                            // digest marker out of this row.
                            elements = standardIds = string.Empty;
                            containsDigest = false;

                            // Each row's results are sorted by symbol. When symbols are requested,
                            // the row gives one cell per requested symbol in the header's order,
                            // left empty where the sample has no result for that symbol.
                            var reportResultsperSample = System.Linq.Enumerable.ToList(System.Linq.Enumerable.OrderBy(System.Linq.Enumerable.Where(reportResults, s => s.SampleID == sample.SampleID), e => e.ElementSymbol));

                            if (reportResultsperSample != null && reportResultsperSample.Count > 0)
                            {
                                // Only results whose DigestCode equals digestcode exactly and
                                // whose StandardID is above 0 contribute. The IDs are
                                // de-duplicated and joined with "|", so StandardIDs 5, 5 and 9
                                // give "5|9". This job version has no blank-digest branch.
                                standardIds = string.Join("|", System.Linq.Enumerable.ToList(System.Linq.Enumerable.Distinct(System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(reportResultsperSample, w => w.DigestCode == digestcode && (w.StandardID.GetValueOrDefault(0) > 0)), s => s.StandardID))));

                                // When symbols are requested, there is one cell per requested
                                // symbol in the header's order; FirstOrDefault yields null for a
                                // missing symbol, and string.Join writes that null as an empty
                                // cell. Requested "Cu,Au,Ag" with Cu=1.2 and Ag=0.5 gives
                                // "1.2,,0.5". A symbol that appears in several results fills its
                                // cell from the first of them.
                                elements = string.Join(",", elementSymbolsList != null ? elementSymbolsList.Select(sym => reportResultsperSample.FirstOrDefault(r => r.ElementSymbol == sym)?.FormatedEntry).ToList() : System.Linq.Enumerable.ToList(System.Linq.Enumerable.Select(reportResultsperSample, s => s.FormatedEntry)));

                                // The DigestCode column shows digestcode only when at least one of
                                // this sample's results carries that exact code. Otherwise the
                                // column is left empty.
                                if (reportResultsperSample.Exists(e => e.DigestCode == digestcode))
                                {
                                    containsDigest = true;
                                }

                            }

                            // The identifier written to the third column starts out as the
                            // sample's own SampleID and is replaced below only for Product and
                            // Duplicate samples.
                            var sampleid = sample.SampleID;

                            // For Product samples, a numeric Prefix takes priority. A non-numeric
                            // Prefix falls back to SampleBarcode when that is above 0, and a blank
                            // Prefix keeps SampleID. For example, Prefix "1042" gives 1042, while
                            // "AB" with barcode 77 gives 77.
                            if (sample.SampleCategoryID == (int)BusinessEntities.SampleCategory.Product)
                            {
                                if (!string.IsNullOrWhiteSpace(sample.Prefix))
                                {
                                    long longvalue = 0;
                                    if (long.TryParse(sample.Prefix, out longvalue))
                                    {
                                        sampleid = longvalue;
                                    }
                                    else
                                    {
                                        if ((sample.SampleBarcode ?? 0) > 0)
                                        {
                                            sampleid = sample.SampleBarcode ?? 0;
                                        }
                                    }
                                }
                            }
                            else if (sample.SampleCategoryID == (int)BusinessEntities.SampleCategory.Duplicate)
                            {
                                // A Duplicate sample is reported under its parent's ID, but only
                                // when ParentSampleID is above 0.
                                if ((sample.ParentSampleID ?? 0) > 0)
                                {
                                    sampleid = sample.ParentSampleID ?? 0;
                                }
                            }
                            // Create CSV row
                            var csv = $"{job.JobName},{sample.ClientSampleNo},{sampleid},{(containsDigest ? digestcode : string.Empty)},{flagsString},{standardIds},{elements}";
                            // The second column holds ClientSampleNo and the third holds the
                            // sampleid worked out above. AppendLine ends every row with
                            // Environment.NewLine.
                            resultForSamplesCSV.AppendLine(csv);
                        }
                    }
                }
            }
            catch
            {
                // Rethrows without logging; no exception is caught or changed here.
                throw;
            }
            // Returns the header and the rows. An empty string means no job was found or its ID
            // was not positive.
            return resultForSamplesCSV.ToString();
        }

        /// <summary>
        /// Get Results by batch name
        /// </summary>
        /// <param name="locationID">location id</param>
        /// <param name="batchName">batch name</param>
        /// <param name="digestcode">digest code</param>
        /// <param name="elementSymbols">element symbols</param>
        /// <returns></returns>
        public string GetResultsByBatchName(int locationID, string batchName, string digestcode, string elementSymbols)
        {
            var resultForBatchSamplesCSV = new StringBuilder();
            try
            {
                // Only the batch name is passed to the lookup, and only the first batch returned
                // is used. No matching batch gives an empty string.
                var batches = new BatchDataController().GetBatchByBatchNameAndSchemeID(batchName);
                if (batches.Count > 0)
                {
                    var batch = batches[0];
                    if (batch.BatchID > 0)
                    {
                        // Results are fetched by batch ID and then filtered by symbol in the same
                        // way as in the job report.
                        var results = new ResultDataController().GetResultsByBatchID(batch.BatchID);

                        //CSV download
                        List<string> elementSymbolsList = null;

                        if (!string.IsNullOrEmpty(elementSymbols))
                        {
                            elementSymbolsList = elementSymbols.Split(',').ToList();

                            // This is an exact, case-sensitive symbol match on the untrimmed
                            // pieces of the comma split.
                            results = results.Where(r => elementSymbolsList.Contains(r.ElementSymbol)).ToList();
                        }

                        if (results == null || results.Count < 1)
                        {
                            // This produces the same single-line NO_MATCH reply as the job report,
                            // with the batch name in the first field.
                            return $"{batchName},empty,NO_MATCH,{digestcode},empty,NO_MATCH,{((elementSymbolsList != null && elementSymbolsList.Count > 0) ? string.Join(",", elementSymbolsList) : string.Empty)}";
                        }

                        // No batch objects, or none with a usable sample, results in an empty
                        // string with no header.
                        var batchObjplist = new BatchObjectsDataController().GetBatchObjectsByBatchID(batch.BatchID);
                        if (batchObjplist != null && batchObjplist.Count > 0)
                        {
                            // Sample IDs are taken from batch objects whose ObjectID is above 0. A
                            // null SampleID becomes 0 and stays in the list.
                            var sampleIds = batchObjplist.Where(w => w.ObjectID > 0).Select(s => s.SampleID.GetValueOrDefault(0)).ToList();

                            if (sampleIds != null && sampleIds.Count > 0)
                            {

                                // The IDs are sent as an indented JSON array. For example, IDs 11
                                // and 12 serialise as a multi-line [ 11, 12 ] text.
                                var samples = new SampleDataController().GetManySamplesByJsonSampleIDs(JsonConvert.SerializeObject(sampleIds, Newtonsoft.Json.Formatting.Indented));

                                // The results are joined to the fetched samples and sorted by
                                // SampleSequence, as in the job report.
                                var reportResults = System.Linq.Enumerable.ToList(System.Linq.Enumerable.OrderBy(System.Linq.Enumerable.Join(results, samples, r => r.SampleID, s => s.SampleID, (r, s) => r), p => p.SampleSequence));
                                var elements = string.Empty;
                                var standardIds = string.Empty;
                                var containsDigest = false;

                                // Column headers
                                resultForBatchSamplesCSV.AppendLine($"JobName,SampleID,Barcode,DigestCode,Status,StandardID,{((elementSymbolsList != null && elementSymbolsList.Count > 0) ? string.Join(",", elementSymbolsList) : string.Empty)}");
                                // For row output, the list is re-filtered to SampleID above 0 and
                                // sorted by SequenceNo, so rows follow batch sequence. This filter
                                // differs from the ObjectID test used for fetching.
                                batchObjplist = batchObjplist.Where(b => b.SampleID.GetValueOrDefault(0) > 0).OrderBy(s => s.SequenceNo).ToList();
                                foreach (var batchObj in batchObjplist)
                                {
                                    // A batch object whose sample was not fetched produces no row.
                                    // A sample listed in several batch objects produces one row
                                    // per object.
                                    var sample = samples.Where(s => s.SampleID == batchObj.SampleID).FirstOrDefault();
                                    if (sample != null)
                                    {
                                        string flagsString = string.Empty;
                                        // The flag labels and checks are the same as in the job
                                        // report, producing for example "|Missing|IS".
                                        if ((sample.Flags & Convert.ToInt64(BusinessEntities.ResultEntityFlags.Missing_Sample_MS)) == Convert.ToInt64(BusinessEntities.ResultEntityFlags.Missing_Sample_MS))
                                        {
                                            flagsString += "|Missing";
                                        }

                                        if ((sample.Flags & Convert.ToInt64(BusinessEntities.ResultEntityFlags.DamagedOnReceipt_DOR)) == Convert.ToInt64(BusinessEntities.ResultEntityFlags.DamagedOnReceipt_DOR))
                                        {
                                            flagsString += "|DamagedOnReceipt";
                                        }

                                        if ((sample.Flags & Convert.ToInt64(BusinessEntities.ResultEntityFlags.CrackedInPreparation_CRP)) == Convert.ToInt64(BusinessEntities.ResultEntityFlags.CrackedInPreparation_CRP))
                                        {
                                            flagsString += "|DamagedInPreparation";
                                        }

                                        if ((sample.Flags & Convert.ToInt64(BusinessEntities.ResultEntityFlags.Cavity_CV)) == Convert.ToInt64(BusinessEntities.ResultEntityFlags.Cavity_CV))
                                        {
                                            flagsString += "|Cavity";
                                        }

                                        if ((sample.Flags & Convert.ToInt64(BusinessEntities.ResultEntityFlags.InsufficientSample_IS)) == Convert.ToInt64(BusinessEntities.ResultEntityFlags.InsufficientSample_IS))
                                        {
                                            flagsString += "|IS";
                                        }

                                        if ((sample.Flags & Convert.ToInt64(BusinessEntities.ResultEntityFlags.FibrousMaterial_FM)) == Convert.ToInt64(BusinessEntities.ResultEntityFlags.FibrousMaterial_FM))
                                        {
                                            flagsString += "|Fibrous";
                                        }

                                        if ((sample.Flags & Convert.ToInt64(BusinessEntities.ResultEntityFlags.NotReceived_NR)) == Convert.ToInt64(BusinessEntities.ResultEntityFlags.NotReceived_NR))
                                        {
                                            flagsString += "|NR";
                                        }

                                        if ((sample.Flags & Convert.ToInt64(BusinessEntities.ResultEntityFlags.Turnaround_TF)) == Convert.ToInt64(BusinessEntities.ResultEntityFlags.Turnaround_TF))
                                        {
                                            flagsString += "|TF";
                                        }

                                        if ((sample.Flags & Convert.ToInt64(BusinessEntities.ResultEntityFlags.Swapped_Containers_SW)) == Convert.ToInt64(BusinessEntities.ResultEntityFlags.Swapped_Containers_SW))
                                        {
                                            flagsString += "|Swapped";
                                        }

                                        if ((sample.Flags & Convert.ToInt64(BusinessEntities.ResultEntityFlags.ContactSupervisor_CS)) == Convert.ToInt64(BusinessEntities.ResultEntityFlags.ContactSupervisor_CS))
                                        {
                                            flagsString += "|CS";
                                        }

                                        if ((sample.Flags & Convert.ToInt64(BusinessEntities.ResultEntityFlags.ClientBackup_CB)) == Convert.ToInt64(BusinessEntities.ResultEntityFlags.ClientBackup_CB))
                                        {
                                            flagsString += "|CB";
                                        }

                                        if ((sample.Flags & Convert.ToInt64(BusinessEntities.ResultEntityFlags.ClientDecision_CD)) == Convert.ToInt64(BusinessEntities.ResultEntityFlags.ClientDecision_CD))
                                        {
                                            flagsString += "|CD";
                                        }

                                        if ((sample.Flags & Convert.ToInt64(BusinessEntities.ResultEntityFlags.ReferToNextLevel_RNL)) == Convert.ToInt64(BusinessEntities.ResultEntityFlags.ReferToNextLevel_RNL))
                                        {
                                            flagsString += "|RNL";
                                        }
                                        // Per-sample values are reset before each row is built.
                                        elements = standardIds = string.Empty;
                                        containsDigest = false;

                                        var reportResultsperSample = System.Linq.Enumerable.ToList(System.Linq.Enumerable.OrderBy(System.Linq.Enumerable.Where(reportResults, s => s.SampleID == sample.SampleID), e => e.ElementSymbol));

                                        if (reportResultsperSample != null && reportResultsperSample.Count > 0)
                                        {
                                            // With a digest code given, only standards on results
                                            // with that code are kept. With a blank digest code,
                                            // standards from all digests are listed.
                                            if (!string.IsNullOrWhiteSpace(digestcode))
                                            {
                                                standardIds = string.Join("|", System.Linq.Enumerable.ToList(System.Linq.Enumerable.Distinct(System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(reportResultsperSample, w => w.DigestCode == digestcode && (w.StandardID.GetValueOrDefault(0) > 0)), s => s.StandardID))));
                                            }
                                            else
                                            {
                                                standardIds = string.Join("|", System.Linq.Enumerable.ToList(System.Linq.Enumerable.Distinct(System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(reportResultsperSample, w => (w.StandardID.GetValueOrDefault(0) > 0)), s => s.StandardID))));
                                            }
                                            // Unlike the job report, all of the sample's formatted
                                            // entries are listed in symbol order, with no empty
                                            // cell for a missing symbol. A sample that lacks a
                                            // requested symbol therefore has fewer cells than the
                                            // header.
                                            elements = string.Join(",", System.Linq.Enumerable.ToList(System.Linq.Enumerable.Select(reportResultsperSample, s => s.FormatedEntry)));

                                            // With a blank digestcode, this is true only if a
                                            // result's DigestCode equals that exact blank or null
                                            // value.
                                            if (reportResultsperSample.Exists(e => e.DigestCode == digestcode))
                                            {
                                                containsDigest = true;
                                            }
                                        }

                                        // The sampleid rules match the job report: the Product
                                        // prefix or barcode, and the Duplicate parent ID.
                                        var sampleid = sample.SampleID;

                                        if (sample.SampleCategoryID == (int)BusinessEntities.SampleCategory.Product)
                                        {
                                            if (!string.IsNullOrWhiteSpace(sample.Prefix))
                                            {
                                                long longvalue = 0;
                                                if (long.TryParse(sample.Prefix, out longvalue))
                                                {
                                                    sampleid = longvalue;
                                                }
                                                else
                                                {
                                                    if ((sample.SampleBarcode ?? 0) > 0)
                                                    {
                                                        sampleid = sample.SampleBarcode ?? 0;
                                                    }
                                                }
                                            }
                                        }
                                        else if (sample.SampleCategoryID == (int)BusinessEntities.SampleCategory.Duplicate)
                                        {
                                            if ((sample.ParentSampleID ?? 0) > 0)
                                            {
                                                sampleid = sample.ParentSampleID ?? 0;
                                            }
                                        }
                                        // Create CSV row
                                        var csv = $"{batch.Name},{sample.ClientSampleNo}-{batchObjplist.FirstOrDefault(f => f.SampleID == sample.SampleID)?.BatchObjectsID},{sampleid},{(containsDigest ? digestcode : string.Empty)},{flagsString},{standardIds},{elements}";
                                        // The second column joins ClientSampleNo and the
                                        // BatchObjectsID of the sample's first batch object with
                                        // "-". For example, "C-7" and 345 give "C-7-345", and
                                        // repeated rows for one sample all show that first ID.
                                        resultForBatchSamplesCSV.AppendLine(csv);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Rethrows without logging.
                throw;
            }
            // An empty string means no batch, no positive batch ID, or no batch objects with
            // sample IDs.
            return resultForBatchSamplesCSV.ToString();
        }
        #endregion

        #region Delete methods
        /// <summary>
        /// Delete one
        /// </summary>
        /// <param name="result"></param>
        public void DeleteResult(ResultSO result)
        {

            try
            {
                BusinessEntities.Result resultBE = new BusinessEntities.Result();
                TranslateServiceObjectToBusinessEntity(result, ref resultBE);
                // The full translated entity is handed to DeleteOne; which field identifies the
                // row is decided by the controller.
                new ResultDataController().DeleteOne(resultBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ResultService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Delete Many Results by Sample Id
        /// </summary>
        /// <param name="sampleID"></param>
        public void DeleteResultBySampleID(long sampleID, long jobID)
        {
            try
            {
                // Both IDs go to the controller together.
                new ResultDataController().DeleteResultBySampleID(sampleID, jobID);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ResultService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Delete Many Results by element Id
        /// </summary>
        /// <param name="elementID"></param>
        public void DeleteResultByElementID(int elementID, long jobID)
        {
            try
            {
                // The element ID and job ID are forwarded unchanged.
                new ResultDataController().DeleteResultByElementID(elementID, jobID);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ResultService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Delete many
        /// </summary>
        /// <param name="results"></param>
        public void DeleteManyResults(List<ResultSO> results)
        {
            try
            {
                List<BusinessEntities.Result> resultBEs = new List<BusinessEntities.Result>();
                foreach (ResultSO result in results)
                {
                    BusinessEntities.Result resultBE = new BusinessEntities.Result();
                    TranslateServiceObjectToBusinessEntity(result, ref resultBE);
                    resultBEs.Add(resultBE);
                }
                // All inputs are translated and deleted in one batch call.
                new ResultDataController().DeleteMany(resultBEs);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ResultService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Delete Many Results by element Id
        /// </summary>
        /// <param name="elementXML">Element XMl</param>
        public void DeleteResultByElementIDXML(string elementXML)
        {
            try
            {
                // Calling ToString on a string returns the same text. A null elementXML throws
                // NullReferenceException before the controller is reached, and it is logged and
                // rethrown.
                new ResultDataController().DeleteResultByElementIDXML(elementXML.ToString());
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ResultService Class -> BraveNor.LIMS.ServicesLibrary DeleteResultByElementIDXML", ex);
                throw;
            }
        }

        /// <summary>
        /// Delete Many Results by sample Id
        /// </summary>
        /// <param name="sampleXML">Sample XMl</param>
        public void DeleteResultBySampleIDXML(string sampleXML)
        {
            try
            {
                // A null sampleXML fails here in the same way, before any controller call.
                new ResultDataController().DeleteResultBySampleIDXML(sampleXML.ToString());
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ResultService Class -> BraveNor.LIMS.ServicesLibrary DeleteResultBySampleIDXML", ex);
                throw;
            }
        }
        #endregion

        #region TranslateEntity methods

        //BE to SO
        private void TranslateBusinessEntityToServiceObject(BusinessEntities.Result _objBE, ref ResultSO _objSO)
        {
            // Copies scalar fields only. The additional-unit lists and ClientSampleNo,
            // SampleBarcode, SampleSequence and SampleCategoryID are not set, which is why several
            // getters copy those four separately.
            _objSO.ResultID = _objBE.ResultID;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.JobID = _objBE.JobID;
            _objSO.SampleID = _objBE.SampleID;
            _objSO.ElementID = _objBE.ElementID;
            _objSO.DigestCode = _objBE.DigestCode;
            _objSO.AnalysisCode = _objBE.AnalysisCode;
            _objSO.ElementSymbol = _objBE.ElementSymbol;
            _objSO.Entry = _objBE.Entry;
            _objSO.OriginalUnitID = _objBE.OriginalUnitID;
            _objSO.ReportedUnitID = _objBE.ReportedUnitID;
            _objSO.FormatedEntry = _objBE.FormatedEntry;
            _objSO.EquationID = _objBE.EquationID;
            _objSO.ElementName = _objBE.ElementName;
            _objSO.ReportedName = _objBE.ReportedName;
            _objSO.Reportable = _objBE.Reportable;
            _objSO.DetectionLimit = _objBE.DetectionLimit;
            _objSO.ResultIncrement = _objBE.ResultIncrement;
            _objSO.SignificantFigure = _objBE.SignificantFigure;
            _objSO.PrintWorkSheet = _objBE.PrintWorkSheet;
            _objSO.WeightColumn = _objBE.WeightColumn;
            _objSO.AllowNegatives = _objBE.AllowNegatives;
            _objSO.ReportOrder = _objBE.ReportOrder;
            _objSO.Flags = _objBE.Flags;
            _objSO.AppliedEquation = _objBE.AppliedEquation;
            _objSO.StatusID = _objBE.StatusID;
            _objSO.StandardID = _objBE.StandardID;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.StandardID = _objBE.StandardID;
            _objSO.TestID = _objBE.TestID;
            _objSO.CatchWeight = _objBE.CatchWeight;
            _objSO.SchemeElementName = _objBE.SchemeElementName;

            // The Rep-prefixed values are copied as their own group, next to the base values
            // above.
            _objSO.RepDetectionLimit = _objBE.RepDetectionLimit;
            _objSO.RepResultIncrement = _objBE.RepResultIncrement;
            _objSO.RepSignificantFigure = _objBE.RepSignificantFigure;
            _objSO.RepUnitID = _objBE.RepUnitID;
            _objSO.RepReportedName = _objBE.RepReportedName;
            _objSO.RepEntry = _objBE.RepEntry;
            _objSO.RepFormatedEntry = _objBE.RepFormatedEntry;
            _objSO.DisplayFormat = _objBE.DisplayFormat;
            _objSO.ReportedFormat = _objBE.ReportedFormat;
            _objSO.EquationText = _objBE.EquationText;
            _objSO.MinDL = _objBE.MinDL;
            _objSO.MinDLDisplay = _objBE.MinDLDisplay;
            _objSO.MaxDL = _objBE.MaxDL;
            _objSO.MaxDLDisplay = _objBE.MaxDLDisplay;
            _objSO.WorksheetOrder = _objBE.WorksheetOrder;
            _objSO.InstrumentRawData = _objBE.InstrumentRawData;
            _objSO.InstrumentRawDataUnit = _objBE.InstrumentRawDataUnit;
            _objSO.ActionRequired = _objBE.ActionRequired;
            _objSO.Text = _objBE.Text;



        }
        //SO to  BE
        public void TranslateServiceObjectToBusinessEntity(ServiceObjects.ResultSO _objSO, ref BusinessEntities.Result _objBE)
        {
            // Public counterpart of the mapping above, listing the same fields in the same order.
            // A field added to one direction must be added to the other, or it will be lost on the
            // way in or on the way out.
            _objBE.ResultID = _objSO.ResultID;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.JobID = _objSO.JobID;
            _objBE.SampleID = _objSO.SampleID;
            _objBE.ElementID = _objSO.ElementID;
            _objBE.DigestCode = _objSO.DigestCode;
            _objBE.AnalysisCode = _objSO.AnalysisCode;
            _objBE.ElementSymbol = _objSO.ElementSymbol;
            _objBE.Entry = _objSO.Entry;
            _objBE.OriginalUnitID = _objSO.OriginalUnitID;
            _objBE.ReportedUnitID = _objSO.ReportedUnitID;
            _objBE.FormatedEntry = _objSO.FormatedEntry;
            _objBE.EquationID = _objSO.EquationID;
            _objBE.ElementName = _objSO.ElementName;
            _objBE.ReportedName = _objSO.ReportedName;
            _objBE.Reportable = _objSO.Reportable;
            _objBE.DetectionLimit = _objSO.DetectionLimit;
            _objBE.ResultIncrement = _objSO.ResultIncrement;
            _objBE.SignificantFigure = _objSO.SignificantFigure;
            _objBE.PrintWorkSheet = _objSO.PrintWorkSheet;
            _objBE.WeightColumn = _objSO.WeightColumn;
            _objBE.AllowNegatives = _objSO.AllowNegatives;
            _objBE.ReportOrder = _objSO.ReportOrder;
            _objBE.Flags = _objSO.Flags;
            _objBE.AppliedEquation = _objSO.AppliedEquation;
            _objBE.StatusID = _objSO.StatusID;
            _objBE.StandardID = _objSO.StandardID;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.StandardID = _objSO.StandardID;
            _objBE.TestID = _objSO.TestID;
            _objBE.CatchWeight = _objSO.CatchWeight;
            _objBE.SchemeElementName = _objSO.SchemeElementName;
            _objBE.RepDetectionLimit = _objSO.RepDetectionLimit;
            _objBE.RepResultIncrement = _objSO.RepResultIncrement;
            _objBE.RepSignificantFigure = _objSO.RepSignificantFigure;
            _objBE.RepUnitID = _objSO.RepUnitID;
            _objBE.RepReportedName = _objSO.RepReportedName;
            _objBE.RepEntry = _objSO.RepEntry;
            _objBE.RepFormatedEntry = _objSO.RepFormatedEntry;
            _objBE.DisplayFormat = _objSO.DisplayFormat;
            _objBE.ReportedFormat = _objSO.ReportedFormat;
            _objBE.EquationText = _objSO.EquationText;
            _objBE.MinDL = _objSO.MinDL;
            _objBE.MinDLDisplay = _objSO.MinDLDisplay;
            _objBE.MaxDL = _objSO.MaxDL;
            _objBE.MaxDLDisplay = _objSO.MaxDLDisplay;
            _objBE.WorksheetOrder = _objSO.WorksheetOrder;
            _objBE.InstrumentRawData = _objSO.InstrumentRawData;
            _objBE.InstrumentRawDataUnit = _objSO.InstrumentRawDataUnit;
            _objBE.ActionRequired = _objSO.ActionRequired;
            _objBE.Text = _objSO.Text;
        }
        #endregion


        /// <summary>
        /// Assign Result Additional Units to Result object
        /// </summary>
        /// <param name="resultSOs">result object</param>
        /// <returns></returns>
        private void AssignResultAdditionalUnitsToResult(List<ResultSO> resultSOs)
        {
            // A null or empty list returns at once, without a request.
            if (resultSOs != null && resultSOs.Count > 0)
            {
                List<ResultAdditionalUnitSO> additionalUnitSOs = new List<ResultAdditionalUnitSO>();
                // IDs are sent as strings for the "ResultID" field, with an empty third argument,
                // so units for the whole list come back in one call.
                var resIds = resultSOs.Select(r => r.ResultID.ToString()).ToList();
                additionalUnitSOs = new ResultAdditionalUnitService().GetManyResultAdditionalUnitsByField(resIds, "ResultID", "");
                foreach (ResultSO resultSO in resultSOs)
                {
                    // Units with bit 2 set and bit 8 clear become report settings. Units with bit
                    // 8 set become additional limits, whatever bit 2 is. For example, Flags 2 goes
                    // to settings, 10 to limits, and 0 to neither. A null Flags fails both tests
                    // under lifted operators and lands in neither list.
                    var reportSettingAdditionalUnitList = additionalUnitSOs?.Where(r => r.ResultID == resultSO.ResultID && (r.Flags & 2) == 2 && (r.Flags & 8) != 8);
                    // The list is only created when matches exist. A result with no matching units
                    // keeps whatever list it already had, possibly null.
                    if (reportSettingAdditionalUnitList != null && reportSettingAdditionalUnitList.Count() > 0)
                    {
                        resultSO.ReportSettingAdditionalUnitList = new List<ResultAdditionalUnitSO>();
                        resultSO.ReportSettingAdditionalUnitList.AddRange(reportSettingAdditionalUnitList);
                    }
                    // Every returned unit is scanned again for each result, so the work grows with
                    // results times units.
                    var additionalLimitList = additionalUnitSOs?.Where(r => r.ResultID == resultSO.ResultID && (r.Flags & 8) == 8);
                    if (additionalLimitList != null && additionalLimitList.Count() > 0)
                    {
                        resultSO.AdditionalLimitList = new List<ResultAdditionalUnitSO>();
                        resultSO.AdditionalLimitList.AddRange(additionalLimitList);
                    }
                }
            }
        }
        /// <summary>
        /// Process Result Additional Units
        /// </summary>
        /// <param name="results">Result object</param>
        /// <returns></returns>
        private void ProcessResultAdditionalUnits(List<ResultSO> results)
        {
            // For each result, unit entries not marked "Delete" are tagged: "Update" when they
            // already have an ID above 0, and "Insert" with the parent's ResultID otherwise. All
            // entries, including deletes, are collected, both lists are cleared, and the service's
            // reply is redistributed by ResultID.
            if (results != null && results.Count > 0)
            {
                foreach (ResultSO resultSO in results)
                {
                    List<ResultAdditionalUnitSO> additionalUnitSOs = new List<ResultAdditionalUnitSO>();
                    if (resultSO.ReportSettingAdditionalUnitList != null && resultSO.ReportSettingAdditionalUnitList.Count > 0)
                    {
                        foreach (ResultAdditionalUnitSO resultSetting in resultSO.ReportSettingAdditionalUnitList)
                        {
                            // The comparison with "Delete" is exact and case-sensitive, so
                            // "delete" would be re-tagged as Insert or Update.
                            if (resultSetting.ActionRequired != "Delete")
                            {
                                if (resultSetting.ResultAdditionalUnitID > 0)
                                {
                                    resultSetting.ActionRequired = "Update";
                                }
                                else
                                {
                                    resultSetting.ActionRequired = "Insert";
                                    // New entries take the parent's ResultID so that the service's
                                    // reply can be matched back to this result below.
                                    resultSetting.ResultID = resultSO.ResultID;
                                }
                            }
                            additionalUnitSOs.Add(resultSetting);
                        }
                        // Clearing empties the result's own list object. The items survive in
                        // additionalUnitSOs, and the list is refilled only from what the service
                        // returns.
                        resultSO.ReportSettingAdditionalUnitList.Clear();
                    }

                    if (resultSO.AdditionalLimitList != null && resultSO.AdditionalLimitList.Count > 0)
                    {
                        foreach (ResultAdditionalUnitSO additionalLimit in resultSO.AdditionalLimitList)
                        {
                            // Additional limits follow the same tagging rules as the report
                            // settings.
                            if (additionalLimit.ActionRequired != "Delete")
                            {
                                if (additionalLimit.ResultAdditionalUnitID > 0)
                                {
                                    additionalLimit.ActionRequired = "Update";
                                }
                                else
                                {
                                    additionalLimit.ActionRequired = "Insert";
                                    additionalLimit.ResultID = resultSO.ResultID;
                                }
                            }
                            additionalUnitSOs.Add(additionalLimit);
                        }
                        resultSO.AdditionalLimitList.Clear();
                    }
                    // The service is called once per result, inside the loop, so a result with no
                    // units still makes a call with an empty list.
                    foreach (var insertedAdditionalUnit in new ResultAdditionalUnitService().ProcessManyResultAdditionalUnitXML(additionalUnitSOs))
                    {
                        // Returned units are matched by ResultID across the whole results list,
                        // not just the current result.
                        var currentResult = results.Find(r => r.ResultID == insertedAdditionalUnit.ResultID);
                        if (currentResult != null)
                        {
                            // Here a null Flags counts as 0 and goes to the report-setting list.
                            // In AssignResultAdditionalUnitsToResult, a null goes to neither list.
                            if (((insertedAdditionalUnit.Flags ?? 0) & 8) != 8)
                            {
                                if (currentResult.ReportSettingAdditionalUnitList == null)
                                {
                                    currentResult.ReportSettingAdditionalUnitList = new List<ResultAdditionalUnitSO>();
                                }

                                currentResult.ReportSettingAdditionalUnitList.Add(insertedAdditionalUnit);
                            }
                            else if (((insertedAdditionalUnit.Flags ?? 0) & 8) == 8)
                            {
                                // Lists emptied earlier are recreated if null, and then receive
                                // the service's returned units.
                                if (currentResult.AdditionalLimitList == null)
                                {
                                    currentResult.AdditionalLimitList = new List<ResultAdditionalUnitSO>();
                                }
                                currentResult.AdditionalLimitList.Add(insertedAdditionalUnit);
                            }
                        }
                    }
                }
            }
        }
    }
}
