/*
 * Exposes test records as service objects (TestSO) by converting them to and from the Test
 * business entities that TestDataController reads and writes. Most methods follow the same path:
 * translate each incoming TestSO into a new Test, make one controller call, translate the returned
 * entities into fresh TestSO instances, and on failure log through BVLogger and rethrow. Partial
 * updates take a different route: GetTestXMLBySPName builds an XML document, and
 * UpdateTestPartialFieldsByXML wraps it in an exec statement that runs through
 * CommonService.GenericSearchILSQL. UpdateTestsXML also loads the results of the updated tests and
 * attaches them as ResultSO lists. The class keeps no state, and every call creates its own
 * controllers.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Security;
using System.ServiceModel;
using System.Text;


namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Has no fields, so an instance carries nothing between calls and any one instance can serve
    /// any number of calls; all data access goes through a TestDataController built inside each
    /// method.
    /// </summary>
    public class TestService
    {
        /// <summary>
        /// Returns a new TestSO rather than null even when no entity is found, because the
        /// translator skips copying for a null entity and leaves the defaults in place; callers
        /// cannot test the result against null to detect a missing test.
        /// </summary>
        public TestSO GetTestByID(long id)
        {
            TestSO objSO = new TestSO();
            try
            {
                TestDataController objDC = new TestDataController();
                Test objBE = objDC.GetOne(id);
                //if newwork is involved, by sucha as .aspx calling web service, objBE will be null
                TranslateTestBusinessEntityToServiceObject(objBE, ref objSO);
            }
            catch (Exception ex)
            {
                // Logs with a fixed context string and then uses a bare throw, so the caller
                // receives the original exception with its stack trace intact; nearly every method
                // below repeats this log-and-rethrow pattern.
                BVLogger.LogException("Error in OblavanServiceLibrary TestService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSO;
        }
        /// <summary>
        /// Makes one controller call for the whole ID list and maps the entities in the order
        /// GetMany returns them; nothing here reorders them to match the input list or removes
        /// duplicates.
        /// </summary>
        public List<TestSO> GetManyTest(List<long> id)
        {
            List<TestSO> objSOs = new List<TestSO>();
            try
            {
                TestDataController objDC = new TestDataController();
                List<Test> objBEs = objDC.GetMany(id);
                foreach (Test objBE in objBEs)
                {
                    // A new TestSO is needed for each entity because the translator writes into
                    // the instance it is given; reusing one instance would fill the list with
                    // references to a single object holding the last entity's values.
                    TestSO objSO = new TestSO();
                    TranslateTestBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOs.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TestService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSOs;
        }
        /// <summary>
        /// The sample IDs arrive as a single string and go to the controller unchanged. The
        /// optional dbTransaction lets the read join a caller's open transaction; when it is
        /// omitted, null is passed through.
        /// </summary>
        public List<TestSO> GetManyTestBySampleIDs(string sampleIDs, DbTransaction dbTransaction = null)
        {
            List<TestSO> objSOs = new List<TestSO>();
            try
            {
                TestDataController objDC = new TestDataController();
                List<Test> objBEs = objDC.GetManyTestsBySampleIDs(sampleIDs, dbTransaction);
                foreach (Test objBE in objBEs)
                {
                    TestSO objSO = new TestSO();
                    TranslateTestBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOs.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TestService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSOs;
        }

        /// <summary>
        /// Forwards the JSON string, the nullable checkJob flag and the transaction to the
        /// controller exactly as received; this layer does no parsing or validation of the JSON.
        /// </summary>
        public List<TestSO> GetManyTestByJsonSampleIDs(string jsonSampleIDs, bool? checkJob, DbTransaction dbTransaction = null)
        {
            List<TestSO> objSOs = new List<TestSO>();
            try
            {
                TestDataController objDC = new TestDataController();
                List<Test> objBEs = objDC.GetManyTestsByJsonSampleIDs(jsonSampleIDs, checkJob, dbTransaction);
                foreach (Test objBE in objBEs)
                {
                    TestSO objSO = new TestSO();
                    TranslateTestBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOs.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TestService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSOs;
        }

        /// <summary>
        /// Both ID strings go to the controller unchanged, so their format must be whatever
        /// GetTestsBySampleIDsAndSchemeIDs expects; no transaction can be supplied through this
        /// overload.
        /// </summary>
        public List<TestSO> GetTestsBySampleIDsAndSchemeIDs(string sampleIDs, string schemeIDs)
        {
            List<TestSO> objSOs = new List<TestSO>();
            try
            {
                TestDataController objDC = new TestDataController();
                List<Test> objBEs = objDC.GetTestsBySampleIDsAndSchemeIDs(sampleIDs, schemeIDs);
                foreach (Test objBE in objBEs)
                {
                    TestSO objSO = new TestSO();
                    TranslateTestBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOs.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TestService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSOs;
        }

        /// <summary>
        /// Passes null as the controller's second argument, so callers cannot supply one here; the
        /// result is a list with one TestSO per returned entity.
        /// </summary>
        public List<TestSO> GetTestByJobID(long jobID)
        {
            List<TestSO> objSOs = new List<TestSO>();
            try
            {
                TestDataController objDC = new TestDataController();
                List<Test> objBEs = objDC.GetTestByJobID(jobID, null);
                foreach (Test objBE in objBEs)
                {
                    TestSO objSO = new TestSO();
                    TranslateTestBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOs.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TestService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSOs;
        }

        /// <summary>
        /// Loads every test through GetAll and builds the complete TestSO list in memory before
        /// returning it, with no paging or filtering at this layer.
        /// </summary>
        public List<TestSO> GetAllTest()
        {
            List<TestSO> objSOs = new List<TestSO>();
            try
            {
                TestDataController objDC = new TestDataController();
                List<Test> objBEs = objDC.GetAll();
                foreach (Test objBE in objBEs)
                {
                    TestSO objSO = new TestSO();
                    TranslateTestBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOs.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TestService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSOs;
        }
        /// <summary>
        /// Inserts one test and then writes the stored CreatedBy, CreatedOn and TestID back onto
        /// the TestSO that was passed in. The method returns that same instance, so the caller's
        /// object changes even if the return value is ignored.
        /// </summary>
        public TestSO InsertTest(TestSO Test)
        {
            try
            {
                Test objBE = new Test();
                TranslateTestServiceObjectToBusinessEntity(Test, ref objBE);

                // The entity returned by InsertOne is the one that carries the values set during
                // insert; objBE is only the input copy.
                Test objTest = new TestDataController().InsertOne(objBE);
                //change Test passing parameter
                Test.CreatedBy = objTest.CreatedBy;
                Test.CreatedOn = objTest.CreatedOn;
                // Only these three values are refreshed from the stored row; any other value the
                // insert may have set is not reflected in the returned TestSO.
                Test.TestID = objTest.TestID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TestService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return Test;
        }
        /// <summary>
        /// Unlike InsertTest, this returns newly built TestSO objects made from the entities that
        /// InsertMany returns; the TestSO objects passed in are left unchanged.
        /// </summary>
        public List<TestSO> InsertManyTest(List<TestSO> Test, DbTransaction dbTransaction = null)
        {
            List<TestSO> objTestSOs = new List<TestSO>();
            try
            {
                List<Test> Tests = new List<Test>();
                foreach (var item in Test)
                {
                    Test objBE1 = new Test();
                    TranslateTestServiceObjectToBusinessEntity(item, ref objBE1);
                    Tests.Add(objBE1);
                }
                // All entities go to InsertMany in one call, and passing dbTransaction lets the
                // whole batch join the caller's transaction.
                List<Test> objTests = new TestDataController().InsertMany(Tests, dbTransaction);
                foreach (Test objTest in objTests)
                {
                    TestSO objTestSO = new TestSO();
                    TranslateTestBusinessEntityToServiceObject(objTest, ref objTestSO);
                    objTestSOs.Add(objTestSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TestService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objTestSOs;
        }
        /// <summary>
        /// The row is updated first and the notification events are pushed second. If UpdateOne
        /// throws, the catch block is reached before the push, so no notifications are sent for a
        /// failed update.
        /// </summary>
        public void UpdateTest(TestSO Test, List<NotificationTempQueueSO> notificationEvents = null)
        {
            try
            {
                Test objBE = new Test();
                TranslateTestServiceObjectToBusinessEntity(Test, ref objBE);

                //update function 
                new TestDataController().UpdateOne(objBE);

                // The notification list, which may be null by default, is handed to
                // PushNewNotificationTempQueueSos as received; whether a null or empty list is
                // accepted is decided by that service.
                NotificationTempQueueService notificationTempQueueService = new NotificationTempQueueService();
                notificationTempQueueService.PushNewNotificationTempQueueSos(notificationEvents);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TestService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Sends every translated entity to UpdateMany in a single call and then pushes the
        /// notification events once for the whole batch, not once per test.
        /// </summary>
        public void UpdateManyTest(List<TestSO> Test, List<NotificationTempQueueSO> notificationEvents = null)
        {
            try
            {
                List<Test> objBEs = new List<Test>();
                foreach (TestSO item in Test)
                {
                    Test objBE = new Test();
                    TranslateTestServiceObjectToBusinessEntity(item, ref objBE);
                    objBEs.Add(objBE);
                }
                new TestDataController().UpdateMany(objBEs);

                NotificationTempQueueService notificationTempQueueService = new NotificationTempQueueService();
                notificationTempQueueService.PushNewNotificationTempQueueSos(notificationEvents);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TestService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        public void UpdateTestPartialFieldsByXML(string strXML, string spName)
        {
            string ObjectName = "Test";
            string strWhere = string.Empty;
            string[] lstFiledNames = new string[] { "TestID" };
            // Doubles each single quote so the XML stays inside the SQL string literal; for
            // example, a value a'b becomes @XML ='a''b'. A null strXML becomes an empty literal,
            // and the procedure name is bracket-quoted by QuoteProcedureName.
            string strSQL = string.Format("exec {0} @XML ='{1}'", QuoteProcedureName(spName), (strXML ?? string.Empty).Replace("'", "''"));
            WCFSearchParameter parameter = new WCFSearchParameter();
            parameter.SearchStrings = lstFiledNames;
            // The three entries are the object name, an empty where clause and the exec statement,
            // in that order, with TestID as the only search string; GenericSearchILSQL receives
            // them in this form.
            parameter.SearchObjects = new object[] { ObjectName, strWhere, strSQL };
            CommonService objService = new CommonService();
            // The value returned by the generic search is discarded; this call is used only for
            // its side effect of running the procedure.
            objService.GenericSearchILSQL(parameter, null);
        }
        /// <summary>
        /// The same spName chooses both the XML layout and the procedure that runs, so they always
        /// match. Only the two procedure names handled in GetTestXMLBySPName produce Test elements;
        /// any other name sends an empty JOB document. Building the XML also sets LastUpdatedBy and
        /// LastUpdatedOn on each TestSO in the list.
        /// </summary>
        public void UpdatePartialTestFields(List<TestSO> tests, string spName, string createdBy, DateTime createdOn)
        {
            string strXML = GetTestXMLBySPName(tests, spName, createdBy, createdOn);
            UpdateTestPartialFieldsByXML(strXML, spName);
        }
        /// <summary>
        /// Translates the full TestSO into an entity before calling DeleteOne, so every mapped
        /// field is sent even if the controller reads only some of them.
        /// </summary>
        public void DeleteTest(TestSO Test)
        {
            try
            {
                Test objBE = new Test();
                TranslateTestServiceObjectToBusinessEntity(Test, ref objBE);

                new TestDataController().DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TestService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Builds all the entities first and deletes them in one DeleteMany call; an exception
        /// during translation stops the method before any delete is attempted.
        /// </summary>
        public void DeleteManyTest(List<TestSO> Test)
        {
            try
            {
                List<Test> objBEs = new List<Test>();
                foreach (TestSO item in Test)
                {
                    Test objBE = new Test();
                    TranslateTestServiceObjectToBusinessEntity(item, ref objBE);
                    objBEs.Add(objBE);
                }
                new TestDataController().DeleteMany(objBEs);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TestService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Passes the search parameter straight to the controller's Search and maps the matches;
        /// this path returns data, while the CommonService path in UpdateTestPartialFieldsByXML
        /// discards its result.
        /// </summary>
        public List<TestSO> TestSearch(WCFSearchParameter parameter)
        {
            try
            {
                TestDataController objDC = new TestDataController();
                List<Test> objBEs = objDC.Search(parameter);
                List<TestSO> objSOs = new List<TestSO>();
                foreach (Test objBE in objBEs)
                {
                    TestSO objSO = new TestSO();
                    TranslateTestBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOs.Add(objSO);
                }
                return objSOs;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TestService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Returns TestSO objects built from the entities that CreateAndGetTests returns, not the
        /// input objects, so values set during creation show up only in the returned list.
        /// </summary>
        public List<TestSO> CreateAndGetTests(List<TestSO> tests)
        {
            try
            {
                List<Test> objTests = new List<Test>();
                List<TestSO> objTestSOs = new List<TestSO>();
                foreach (TestSO item in tests)
                {
                    Test objBE = new Test();
                    TranslateTestServiceObjectToBusinessEntity(item, ref objBE);
                    objTests.Add(objBE);
                }
                List<Test> resultTests = new TestDataController().CreateAndGetTests(objTests);
                foreach (Test test in resultTests)
                {
                    TestSO objTestSO = new TestSO();
                    TranslateTestBusinessEntityToServiceObject(test, ref objTestSO);
                    objTestSOs.Add(objTestSO);
                }

                return objTestSOs;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Forwards the translated entities and the optional transaction to ProcessManyTestXML and
        /// maps whatever entities that call returns, which need not match the inputs in count or
        /// order.
        /// </summary>
        public List<TestSO> ProcessManyTestXML(List<TestSO> items, DbTransaction dbTransaction = null)
        {
            List<TestSO> objSOs = new List<TestSO>();
            try
            {
                List<Test> objBEs = new List<Test>();
                foreach (TestSO objSO in items)
                {
                    Test objBE = new Test();
                    TranslateTestServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEs.Add(objBE);
                }
                List<Test> objReturnBEs = new TestDataController().ProcessManyTestXML(objBEs, dbTransaction);
                foreach (Test objBE in objReturnBEs)
                {
                    TestSO objSO = new TestSO();
                    TranslateTestBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOs.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSOs;
        }
        /// <summary>
        /// Always passes false, false and null as the controller's three extra arguments, so
        /// callers of this method cannot change those options.
        /// </summary>
        public List<TestSO> InsertTestsAndResults(List<TestSO> testSos)
        {
            try
            {
                List<TestSO> objTestSOs = new List<TestSO>();
                List<Test> objTests = new List<Test>();
                foreach (TestSO item in testSos)
                {
                    Test objBE = new Test();
                    TranslateTestServiceObjectToBusinessEntity(item, ref objBE);
                    objTests.Add(objBE);
                }
                List<Test> objResultTests = new TestDataController().InsertTestsAndResults(objTests, false, false, null);
                foreach (Test objTest in objResultTests)
                {
                    TestSO objTestSO = new TestSO();
                    TranslateTestBusinessEntityToServiceObject(objTest, ref objTestSO);
                    objTestSOs.Add(objTestSO);
                }

                return objTestSOs;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TestService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Forwards resultCreateFrom unchanged together with the translated tests and returns the
        /// entities the controller reports, each mapped to a new TestSO.
        /// </summary>
        public List<TestSO> CreateTestsAndResults(List<TestSO> testSOs, string resultCreateFrom)
        {
            try
            {
                List<TestSO> objTestSOs = new List<TestSO>();
                List<Test> objTests = new List<Test>();
                foreach (TestSO item in testSOs)
                {
                    Test objBE = new Test();
                    TranslateTestServiceObjectToBusinessEntity(item, ref objBE);
                    objTests.Add(objBE);
                }
                List<Test> objResultTests = new TestDataController().CreateTestsAndResults(objTests, resultCreateFrom);
                foreach (Test objTest in objResultTests)
                {
                    TestSO objTestSO = new TestSO();
                    TranslateTestBusinessEntityToServiceObject(objTest, ref objTestSO);
                    objTestSOs.Add(objTestSO);
                }

                return objTestSOs;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TestService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Update Tests and will get all valid Tests with or without Results.
        /// </summary>
        public List<TestSO> UpdateTestsXML(string strXML)
        {
            // Stays empty when the controller returns null or no tests, so callers receive an
            // empty list and never null from the success path.
            List<TestSO> objTestSOs = new List<TestSO>();
            try
            {
                List<Test> objTests = new TestDataController().UpdateTestsXML(strXML);
                if (objTests != null && objTests.Count > 0)
                {
                    ResultDataController objResultDC = new ResultDataController();
                    // Loads the results for all updated tests in one query by joining their IDs
                    // with commas; for tests 10 and 11 the string is "10,11". This avoids one
                    // query per test.
                    List<Result> objResults = objResultDC.GetResultsByTestIDs(String.Join(",", objTests.Select(t => t.TestID.ToString())), null);

                    foreach (Test test in objTests)
                    {
                        TestSO objTestSO = new TestSO();
                        TranslateTestBusinessEntityToServiceObject(test, ref objTestSO);

                        // Matches results to each test in memory by TestID. With results only for
                        // test 10, test 10 gets them and test 11 gets none.
                        IEnumerable<Result> results = objResults.Where(r => r.TestID == test.TestID);
                        if (results != null && results.Count() > 0)
                        {
                            // Results is assigned only when at least one result matches, so a test
                            // without results keeps whatever default value TestSO gives Results.
                            objTestSO.Results = new List<ResultSO>();
                            foreach (Result result in results)
                            {
                                ResultSO objResultSO = new ResultSO();
                                TranslateResultBusinessEntityToServiceObject(result, ref objResultSO);
                                objTestSO.Results.Add(objResultSO);
                            }
                        }
                        objTestSOs.Add(objTestSO);
                    }
                }
                return objTestSOs;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// Passes null as the controller's second argument and returns one new TestSO for each
        /// entity in the batch.
        /// </summary>
        public List<TestSO> GetTestsByBatchID(long batchId)
        {
            try
            {
                List<TestSO> objSOs = new List<TestSO>();
                TestDataController objDC = new TestDataController();
                List<Test> objBEs = objDC.GetTestsByBatchID(batchId, null);
                foreach (Test objBE in objBEs)
                {
                    TestSO objSO = new TestSO();
                    TranslateTestBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOs.Add(objSO);
                }
                return objSOs;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TestService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Returns tests owned by jobs, by samples, or the tests themselves, depending on
        /// objectType. A null or empty ID list returns an empty list before any controller is
        /// created.
        /// </summary>
        public List<TestSO> GetManyTestsByIDs(List<long> ids, string objectType, List<string> options)
        {
            try
            {
                if (ids == null || ids.Count == 0)
                {
                    return new List<TestSO>();
                }
                // A single ID takes the controller's single-ID method and several IDs take its
                // list method; the two branches pass the IDs in different formats.
                bool isSingleObject = ids.Count == 1;
                /// . Return all Tests of Jobs, which is owned by a Job object;
                /// Return Tests of all Samples, which is owned by a Sample object;
                /// .Return all Tests, the Objects of which includes Job, Sample and Test;
                long singleId = ids.First();
                TestDataController objDC = new TestDataController();
                List<Test> objBEs = new List<Test>();
                // The switch is a case-sensitive match on the exact strings Job, Sample and Test;
                // any other value skips every case and returns an empty list.
                switch (objectType)
                {
                    case "Job":
                        // For several job IDs the list is sent as an indented JSON array, so the
                        // IDs 5 and 7 become a multi-line [ 5, 7 ] array, whereas the Sample and
                        // Test branches use a comma-separated string.
                        objBEs = isSingleObject ? objDC.GetTestByJobID(singleId, null) : objDC.GetManyTestByJobIDs(Newtonsoft.Json.JsonConvert.SerializeObject(ids, Newtonsoft.Json.Formatting.Indented), null);
                        break;
                    case "Sample":
                        // For several sample IDs the string is comma-separated, so 5 and 7 become
                        // "5,7".
                        objBEs = isSingleObject ? objDC.GetManyTestsBySampleID(singleId, null) : objDC.GetManyTestsBySampleIDs(String.Join(",", ids), null);
                        break;
                    case "Test":
                        // For a single test the GetOne result is wrapped in a one-item list. If
                        // GetOne returns null, that null item reaches the translator, which skips
                        // it, and the caller gets one default TestSO.
                        objBEs = isSingleObject ? new List<Test> { objDC.GetOne(singleId) } : objDC.GetManyTestsByTestIDs(String.Join(",", ids));
                        break;
                }
                List<TestSO> objSOs = new List<TestSO>();
                foreach (Test objBE in objBEs)
                {
                    TestSO objSO = new TestSO();
                    TranslateTestBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOs.Add(objSO);
                }
                return objSOs;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TestService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Copies entity fields into the TestSO the caller supplies. The ref parameter is never
        /// reassigned, so the caller's instance itself is filled in; for a null entity it is left
        /// untouched.
        /// </summary>
        public void TranslateTestBusinessEntityToServiceObject(Test _objBE, ref TestSO _objSO)
        {
            //if newwork is involved, by sucha as .aspx calling web service, _objBE will be null
            if (_objBE != null)
            {
                // Copies the same field set that TranslateTestServiceObjectToBusinessEntity copies
                // back, so a round trip keeps these values; Results is not part of the set and is
                // filled only by UpdateTestsXML.
                _objSO.TestID = _objBE.TestID;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.JobID = _objBE.JobID;
                _objSO.SampleID = _objBE.SampleID;
                _objSO.SuiteID = _objBE.SuiteID;
                _objSO.SuiteReplicateCount = _objBE.SuiteReplicateCount;
                _objSO.StatusID = _objBE.StatusID;
                _objSO.SequenceNo = _objBE.SequenceNo;
                _objSO.DateStarted = _objBE.DateStarted;
                _objSO.StartedBy = _objBE.StartedBy;
                _objSO.DateFinished = _objBE.DateFinished;
                _objSO.FinishedBy = _objBE.FinishedBy;
                _objSO.DateApproved = _objBE.DateApproved;
                _objSO.ApprovedBy = _objBE.ApprovedBy;
                _objSO.ReportedOn = _objBE.ReportedOn;
                _objSO.ReportedBy = _objBE.ReportedBy;
                _objSO.ReportedName = _objBE.ReportedName;
                _objSO.InvoicedOn = _objBE.InvoicedOn;
                _objSO.InvoicedBy = _objBE.InvoicedBy;
                _objSO.CancelledOn = _objBE.CancelledOn;
                _objSO.CancelledBy = _objBE.CancelledBy;
                _objSO.Flag = _objBE.Flag;
                _objSO.AnalysisLocationID = _objBE.AnalysisLocationID;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.InvoiceGroupID = _objBE.InvoiceGroupID;
                _objSO.InvoiceID = _objBE.InvoiceID;
                _objSO.InvoiceBasis = _objBE.InvoiceBasis;
                _objSO.InstrumentID = _objBE.InstrumentID;
                _objSO.Instruction = _objBE.Instruction;
                _objSO.AssignedTo = _objBE.AssignedTo;
                _objSO.AssignedBy = _objBE.AssignedBy;
                _objSO.DateAssigned = _objBE.DateAssigned;
                _objSO.AnalysisRequiredOn = _objBE.AnalysisRequiredOn;
                _objSO.PendingSignOffBy = _objBE.PendingSignOffBy;
                _objSO.PendingSignOffOn = _objBE.PendingSignOffOn;
                _objSO.AssignedSupervisor = _objBE.AssignedSupervisor;
                _objSO.TestRunBy = _objBE.TestRunBy;
                _objSO.StandardRevNo = _objBE.StandardRevNo;
                _objSO.PreFormedHeaderID = _objBE.PreFormedHeaderID;
                _objSO.SourceSystemTestID = _objBE.SourceSystemTestID;
                _objSO.AnalysisCode = _objBE.AnalysisCode;
                _objSO.OriginatorTestID = _objBE.OriginatorTestID;
                _objSO.ActionRequired = _objBE.ActionRequired;
                _objSO.Tag = _objBE.Tag;
            }
        }



        /// <summary>
        /// Has no null check, unlike the reverse translator, so _objSO must not be null or the
        /// first assignment throws NullReferenceException; every caller here passes a freshly
        /// created Test for _objBE.
        /// </summary>
        public void TranslateTestServiceObjectToBusinessEntity(TestSO _objSO, ref Test _objBE)
        {
            _objBE.TestID = _objSO.TestID;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.JobID = _objSO.JobID;
            _objBE.SampleID = _objSO.SampleID;
            _objBE.SuiteID = _objSO.SuiteID;
            _objBE.SuiteReplicateCount = _objSO.SuiteReplicateCount;
            _objBE.StatusID = _objSO.StatusID;
            _objBE.SequenceNo = _objSO.SequenceNo;
            _objBE.DateStarted = _objSO.DateStarted;
            _objBE.StartedBy = _objSO.StartedBy;
            _objBE.DateFinished = _objSO.DateFinished;
            _objBE.FinishedBy = _objSO.FinishedBy;
            _objBE.DateApproved = _objSO.DateApproved;
            _objBE.ApprovedBy = _objSO.ApprovedBy;
            _objBE.ReportedOn = _objSO.ReportedOn;
            _objBE.ReportedBy = _objSO.ReportedBy;
            _objBE.ReportedName = _objSO.ReportedName;
            _objBE.InvoicedOn = _objSO.InvoicedOn;
            _objBE.InvoicedBy = _objSO.InvoicedBy;
            _objBE.CancelledOn = _objSO.CancelledOn;
            _objBE.CancelledBy = _objSO.CancelledBy;
            _objBE.Flag = _objSO.Flag;
            _objBE.AnalysisLocationID = _objSO.AnalysisLocationID;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.InvoiceGroupID = _objSO.InvoiceGroupID;
            _objBE.InvoiceID = _objSO.InvoiceID;
            _objBE.InvoiceBasis = _objSO.InvoiceBasis;
            _objBE.InstrumentID = _objSO.InstrumentID;
            _objBE.Instruction = _objSO.Instruction;
            _objBE.AssignedTo = _objSO.AssignedTo;
            _objBE.AssignedBy = _objSO.AssignedBy;
            _objBE.DateAssigned = _objSO.DateAssigned;
            _objBE.AnalysisRequiredOn = _objSO.AnalysisRequiredOn;
            _objBE.PendingSignOffBy = _objSO.PendingSignOffBy;
            _objBE.PendingSignOffOn = _objSO.PendingSignOffOn;
            _objBE.AssignedSupervisor = _objSO.AssignedSupervisor;
            _objBE.TestRunBy = _objSO.TestRunBy;
            _objBE.StandardRevNo = _objSO.StandardRevNo;
            _objBE.PreFormedHeaderID = _objSO.PreFormedHeaderID;
            _objBE.SourceSystemTestID = _objSO.SourceSystemTestID;
            _objBE.AnalysisCode = _objSO.AnalysisCode;
            _objBE.OriginatorTestID = _objSO.OriginatorTestID;
            _objBE.ActionRequired = _objSO.ActionRequired;
            _objBE.Tag = _objSO.Tag;
        }

        #region Temporary method
        /// <summary>
        /// Maps a Result entity to the ResultSO the caller supplies; in this class only
        /// UpdateTestsXML uses it, to attach results to tests. Like the Test translator, it fills
        /// in the caller's instance instead of creating a new one.
        /// </summary>
        void TranslateResultBusinessEntityToServiceObject(Result _objBE, ref ResultSO _objSO)
        {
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
            _objSO.MinDLDisplay = _objBE.MinDLDisplay;
            _objSO.MaxDLDisplay = _objBE.MaxDLDisplay;
            _objSO.MinDL = _objBE.MinDL;
            _objSO.MaxDL = _objBE.MaxDL;
            _objSO.WorksheetOrder = _objBE.WorksheetOrder;
            _objSO.InstrumentRawData = _objBE.InstrumentRawData;
            _objSO.InstrumentRawDataUnit = _objBE.InstrumentRawDataUnit;
            _objSO.ActionRequired = _objBE.ActionRequired;
            _objSO.Tag = _objBE.Tag;
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Brackets each dot-separated part of the procedure name. For dbo.[My]]Proc] the parts
        /// become [dbo] and, after unwrapping and rewrapping, [My]]Proc], which join to
        /// [dbo].[My]]Proc]. A null or empty name gives [].
        /// </summary>
        private static string QuoteProcedureName(string spName)
        {
            string[] parts = (spName ?? string.Empty).Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                // Trims each part so that spaces around the dots do not end up inside the
                // brackets.
                string part = parts[i].Trim();
                if (part.Length >= 2 && part.StartsWith("[") && part.EndsWith("]"))
                {
                    // Removes brackets the caller already added and turns doubled ]] back into
                    // single ], so the next step does not quote the part twice.
                    part = part.Substring(1, part.Length - 2).Replace("]]", "]");
                }
                // Doubles every ] inside the part before wrapping it, so a closing bracket in the
                // name cannot end the quoted identifier early.
                parts[i] = "[" + part.Replace("]", "]]") + "]";
            }
            return string.Join(".", parts);
        }

        /// <summary>
        /// Builds the XML for a partial update, and the layout depends on the procedure name.
        /// Before each test is written, its LastUpdatedBy and LastUpdatedOn are overwritten with
        /// createdBy and createdOn, which changes the caller's objects.
        /// </summary>
        private static string GetTestXMLBySPName(List<TestSO> tests, string spName, string createdBy, DateTime createdOn)
        {
            string strXML = string.Empty;
            // The builder starts with the JOB opening tag and no line break, so the first Test
            // element follows it on the same line.
            StringBuilder sb = new StringBuilder("<JOB>");
            switch (spName)
            {
                case "UpdateTestStatusApprovedFinishedByXML":
                    foreach (TestSO test in tests)
                    {
                        // Sets the audit fields on the TestSO itself before writing them out, so
                        // the values in the XML and the caller's objects stay the same.
                        test.LastUpdatedBy = createdBy;
                        test.LastUpdatedOn = createdOn;
                        sb.AppendLine("<Test>");
                        sb.AppendLine("<TestID>" + test.TestID.ToString() + "</TestID>");
                        // Dates use a fixed pattern with the invariant culture: year/month/day, a
                        // 12-hour clock through hh, and an AM or PM marker through tt. The
                        // procedure that reads this XML has to accept that layout.
                        sb.AppendLine("<LastUpdatedOn>" + test.LastUpdatedOn.GetValueOrDefault().ToString("yyyy/MM/dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                        // Text fields pass through SecurityElement.Escape so that characters such
                        // as < and & become XML entities and cannot break the document structure.
                        sb.AppendLine("<LastUpdatedBy>" + SecurityElement.Escape(test.LastUpdatedBy) + "</LastUpdatedBy>");
                        sb.AppendLine("<StatusID>" + test.StatusID.ToString() + "</StatusID>");
                        // A missing approval date is written as an empty element rather than left
                        // out, so every Test element has the same set of children.
                        if (test.DateApproved == null)
                        {
                            sb.AppendLine("<DateApproved></DateApproved>");
                        }
                        else
                        {
                            sb.AppendLine("<DateApproved>" + test.DateApproved.GetValueOrDefault().ToString("yyyy/MM/dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</DateApproved>");
                        }
                        sb.AppendLine("<ApprovedBy>" + SecurityElement.Escape(test.ApprovedBy) + "</ApprovedBy>");
                        // The finish date follows the same rule as the approval date: when it is
                        // null, an empty element is written.
                        if (test.DateFinished == null)
                        {
                            sb.AppendLine("<DateFinished></DateFinished>");
                        }
                        else
                        {
                            sb.AppendLine("<DateFinished>" + test.DateFinished.GetValueOrDefault().ToString("yyyy/MM/dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</DateFinished>");
                        }
                        sb.AppendLine("<FinishedBy>" + SecurityElement.Escape(test.FinishedBy) + "</FinishedBy>");
                        sb.AppendLine("</Test>");
                    }
                    break;
                // This layout carries only the ID, the audit fields and AnalysisLocationID, so the
                // status and approval fields are not sent for this procedure.
                case "UpdateTestAnalysisLocationIDByXML":
                    foreach (TestSO test in tests)
                    {
                        test.LastUpdatedBy = createdBy;
                        test.LastUpdatedOn = createdOn;
                        sb.AppendLine("<Test>");
                        sb.AppendLine("<TestID>" + test.TestID.ToString() + "</TestID>");
                        sb.AppendLine("<LastUpdatedOn>" + test.LastUpdatedOn.GetValueOrDefault().ToString("yyyy/MM/dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                        sb.AppendLine("<LastUpdatedBy>" + SecurityElement.Escape(test.LastUpdatedBy) + "</LastUpdatedBy>");
                        sb.AppendLine("<AnalysisLocationID>" + test.AnalysisLocationID.ToString() + "</AnalysisLocationID>");
                        sb.AppendLine("</Test>");
                    }
                    break;
            }

            // With an unrecognised spName or an empty list, the output is just the opening tag
            // followed at once by the closing tag and a newline.
            sb.AppendLine("</JOB>");
            strXML = sb.ToString();
            return strXML;
        }
        #endregion
    }
}
