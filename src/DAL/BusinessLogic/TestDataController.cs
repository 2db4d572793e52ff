using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Tests: one row per scheme (suite) run on a sample. Lists of IDs come comma-separated or as
    /// JSON arrays, as each caller names.
    /// </summary>
    public class TestDataController : DataController<Test>
    {
        public List<Test> ProcessManyTestXML(List<Test> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        #region Get
        public List<Test> GetManyTestsBySampleIDs(string sampleIDs, DbTransaction dbTransaction = null)
        {
            return Ordered("sampleid::text = any(@ids)", new { ids = IdList.Split(sampleIDs) }, dbTransaction);
        }

        public List<Test> GetManyTestsBySampleID(long sampleID, DbTransaction dbTransaction = null)
        {
            return Ordered("sampleid = @sampleID", new { sampleID }, dbTransaction);
        }

        /// <summary>The tests of the samples in the JSON array; with checkJob, only those of the sample's own job.</summary>
        public List<Test> GetManyTestsByJsonSampleIDs(string jsonSampleIDs, bool? checkJob = null, DbTransaction dbTransaction = null)
        {
            return Ordered("t.sampleid = any(@ids) and (not @checkJob or t.jobid = (select s.jobid from sample s where s.sampleid = t.sampleid))",
                new { ids = JsonIds(jsonSampleIDs), checkJob = checkJob == true }, dbTransaction);
        }

        /// <summary>The tests of the comma-separated samples for the comma-separated schemes (suites).</summary>
        public List<Test> GetTestsBySampleIDsAndSchemeIDs(string sampleIDs, string schemeIDs, DbTransaction dbTransaction = null)
        {
            return Ordered("sampleid::text = any(@samples) and suiteid::text = any(@schemes)", new { samples = IdList.Split(sampleIDs), schemes = IdList.Split(schemeIDs) }, dbTransaction);
        }

        public List<Test> GetTestByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            return Ordered("jobid = @jobID", new { jobID }, dbTransaction);
        }

        /// <summary>The tests of the jobs in the JSON array.</summary>
        public List<Test> GetManyTestByJobIDs(string jsonJobIDs, DbTransaction dbTransaction = null)
        {
            return Ordered("jobid = any(@ids)", new { ids = JsonIds(jsonJobIDs) }, dbTransaction);
        }

        public List<Test> GetManyTestsByTestIDs(string testIDs, DbTransaction dbTransaction = null)
        {
            return Ordered("testid::text = any(@ids)", new { ids = IdList.Split(testIDs) }, dbTransaction);
        }

        /// <summary>The tests that the batch holds.</summary>
        public List<Test> GetTestsByBatchID(long batchID, DbTransaction dbTransaction = null)
        {
            return Ordered("testid in (select objectid from batchobjects where batchid = @batchID and objecttype = 'Test')", new { batchID }, dbTransaction);
        }
        #endregion

        #region Create
        /// <summary>
        /// Stores the tests that are new (no test of the same sample and scheme yet) and returns,
        /// for each one given, the stored test.
        /// </summary>
        public List<Test> CreateAndGetTests(List<Test> tests, DbTransaction dbTransaction = null)
        {
            return InTransaction(dbTransaction, transaction => tests.Select(test =>
                Query("select * from test where sampleid = @SampleID and suiteid = @SuiteID order by testid limit 1", test, transaction).FirstOrDefault()
                ?? InsertOne(test, transaction)).ToList());
        }

        /// <summary>
        /// Stores the tests and creates their results from their schemes' elements (function
        /// CreateAndGetResults). A test of a sample and scheme that already has one is not stored
        /// again, unless willOverrideAll (any such test) or willOverrideDataFromExternal (such a
        /// test that came from another system, with a SourceSystemTestID other than empty or "0") says the existing test
        /// and its results are to be replaced. Returns the stored tests.
        /// </summary>
        public List<Test> InsertTestsAndResults(List<Test> tests, bool willOverrideDataFromExternal = false, bool willOverrideAll = false, DbTransaction dbTransaction = null)
        {
            return InTransaction(dbTransaction, transaction =>
            {
                var stored = new List<Test>();
                foreach (Test test in tests)
                {
                    List<Test> existing = Query("select * from test where sampleid = @SampleID and suiteid = @SuiteID order by testid", test, transaction);
                    List<Test> replaced = existing.Where(t => willOverrideAll || (willOverrideDataFromExternal && !string.IsNullOrEmpty(t.SourceSystemTestID) && t.SourceSystemTestID != "0")).ToList();
                    foreach (Test old in replaced)
                    {
                        Execute("delete from result where testid = @TestID", old, transaction);
                        DeleteOne(old, transaction);
                    }
                    stored.Add(existing.Count > replaced.Count ? existing.First(t => !replaced.Contains(t)) : InsertOne(test, transaction));
                }
                CreateResults(stored, "Scheme", transaction);
                return stored;
            });
        }

        /// <summary>
        /// Stores the tests (as CreateAndGetTests) and creates their results, from the schemes'
        /// elements or, when resultCreateFrom is "JobElement", from the job's elements of each scheme.
        /// </summary>
        public List<Test> CreateTestsAndResults(List<Test> tests, string resultCreateFrom, DbTransaction dbTransaction = null)
        {
            return InTransaction(dbTransaction, transaction =>
            {
                List<Test> stored = CreateAndGetTests(tests, transaction);
                CreateResults(stored, resultCreateFrom, transaction);
                return stored;
            });
        }

        private void CreateResults(List<Test> tests, string from, DbTransaction transaction)
        {
            if (tests.Count > 0)
                Execute("select count(*) from CreateAndGetResults(@ids, @from)", new { ids = string.Join(",", tests.Select(t => t.TestID)), from = from ?? "Scheme" }, transaction);
        }
        #endregion

        #region Update
        /// <summary>
        /// Sets, for each &lt;Test&gt; of the XML, the columns that it names (TestID says which test;
        /// an empty element sets null), in one transaction, and returns the tests as stored.
        /// </summary>
        public List<Test> UpdateTestsXML(string xml, DbTransaction dbTransaction = null)
        {
            return InTransaction(dbTransaction, transaction =>
            {
                var ids = new List<long>();
                foreach (XElement node in XElement.Parse(xml).Elements())
                {
                    XElement id = node.Elements().FirstOrDefault(e => e.Name.LocalName.Equals("TestID", StringComparison.OrdinalIgnoreCase));
                    if (id == null) continue;
                    var values = new Dapper.DynamicParameters();
                    var sets = new List<string>();
                    foreach (XElement field in node.Elements().Where(e => e != id))
                    {
                        PropertyInfo column = ColumnProperties.FirstOrDefault(p => p.Name.Equals(field.Name.LocalName, StringComparison.OrdinalIgnoreCase));
                        if (column == null || column == KeyProperty) continue;
                        sets.Add(Database.Quote(column.Name) + " = @p" + sets.Count);
                        values.Add("p" + (sets.Count - 1), Convert(field.Value, column.PropertyType));
                    }
                    long testID = long.Parse(id.Value.Trim());
                    values.Add("testID", testID);
                    if (sets.Count > 0)
                        Execute("update test set " + string.Join(", ", sets) + " where testid = @testID", values, transaction);
                    ids.Add(testID);
                }
                return GetMany(ids, transaction);
            });
        }

        private static object Convert(string text, Type type)
        {
            Type plain = Nullable.GetUnderlyingType(type) ?? type;
            if (text.Trim().Length == 0) return plain == typeof(string) ? text : null;
            if (plain == typeof(string)) return text;
            if (plain == typeof(DateTime)) return DateTime.Parse(text, System.Globalization.CultureInfo.InvariantCulture);
            if (plain == typeof(bool)) return text.Trim() == "1" || text.Trim().Equals("true", StringComparison.OrdinalIgnoreCase);
            return System.Convert.ChangeType(text.Trim(), plain, System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion

        private List<Test> Ordered(string where, object parameters, DbTransaction dbTransaction)
        {
            return Query("select t.* from test t where " + where + " order by t.jobid, t.sampleid, t.testid", parameters, dbTransaction);
        }

        private static long[] JsonIds(string json)
        {
            if (string.IsNullOrWhiteSpace(json)) return new long[0];
            return Newtonsoft.Json.JsonConvert.DeserializeObject<List<long?>>(json).Where(i => i.HasValue).Select(i => i.Value).ToArray();
        }

        /// <summary>
        /// The results that belong to the tests (by TestID), in test and result order. This data
        /// layer keeps no cancelled or historic results apart, so the two flags read the same rows.
        /// </summary>
        public List<Result> GetAssociatedResults(List<Test> tests, bool includeCancelled = false, bool includeHistory = false, DbTransaction dbTransaction = null)
        {
            long[] ids = (tests ?? new List<Test>()).Select(t => (long)t.TestID).Distinct().ToArray();
            return Database.Run(dbTransaction, c => Dapper.SqlMapper.Query<Result>(c, "select * from result where testid = any(@ids) order by testid, resultid", new { ids }, dbTransaction).ToList());
        }
    }
}
