using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Xml.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Results: one row per element measured for a test of a sample. The lists that callers pass
    /// are comma-separated IDs; the XML lists are &lt;JOB&gt;&lt;Sample&gt;&lt;SampleID&gt;..&lt;/SampleID&gt;&lt;/Sample&gt;...&lt;/JOB&gt;
    /// and &lt;JOB&gt;&lt;Element&gt;&lt;ElementSymbol&gt;..&lt;/ElementSymbol&gt;&lt;/Element&gt;...&lt;/JOB&gt; (ElementID for elements by ID).
    /// Results that are read come with their sample's number, barcode, category and sequence.
    /// </summary>
    public class ResultDataController : DataController<Result>
    {
        /// <summary>The columns that a result's value, as entered or imported, consists of.</summary>
        private const string ValueColumns = "entry = @Entry, formatedentry = @FormatedEntry, text = @Text, originalunitid = @OriginalUnitID, "
            + "repentry = @RepEntry, repformatedentry = @RepFormatedEntry, instrumentrawdata = @InstrumentRawData, instrumentrawdataunit = @InstrumentRawDataUnit, "
            + "lastupdatedby = @LastUpdatedBy, lastupdatedon = now()";

        public List<Result> ProcessManyResultXML(List<Result> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        #region Search
        /// <summary>Search: SearchBigInts[1] is the job, SearchStrings[0] the digest.</summary>
        protected override string[] SearchBigIntColumns { get { return new[] { null, "JobID" }; } }
        protected override string[] SearchStringColumns { get { return new[] { "DigestCode" }; } }

        /// <summary>
        /// SearchInts[4] holds flag bits and SearchInts[5] how their tests join, as ResultService.ResultSearch
        /// sets out (0 = AND, 1 = OR, 2 = XOR): with 0 or none, the results that have all those bits set;
        /// with 1, those that have any of them; with 2, those that have an odd number of them (one of two).
        /// </summary>
        public override List<Result> Search(ServiceObjects.WCFSearchParameter parameter, DbTransaction dbTransaction = null)
        {
            int? flags = parameter != null && parameter.SearchInts != null && parameter.SearchInts.Length > 4 ? parameter.SearchInts[4] : null;
            int? flagsOperator = parameter != null && parameter.SearchInts != null && parameter.SearchInts.Length > 5 ? parameter.SearchInts[5] : null;
            List<Result> results = base.Search(parameter, dbTransaction);
            if (flags.HasValue)
                results = results.Where(r => flagsOperator == 1 ? (r.Flags & flags.Value) != 0
                    : flagsOperator == 2 ? System.Numerics.BitOperations.PopCount((uint)(r.Flags & flags.Value)) % 2 == 1
                    : (r.Flags & flags.Value) == flags.Value).ToList();
            return WithSamples(results, dbTransaction);
        }
        #endregion

        #region Create and insert
        /// <summary>
        /// Inserts the results in one transaction; their new IDs are added to insertedResultIds
        /// (when given), and with an audit (auditID above 0) each value is recorded in the result history.
        /// </summary>
        public void InsertManyXML(List<Result> results, List<long> insertedResultIds = null, long auditID = 0, long weighingAuditDetailID = -1, DbTransaction dbTransaction = null)
        {
            InTransaction(dbTransaction, transaction =>
            {
                foreach (Result result in results)
                {
                    Result inserted = InsertOne(result, transaction);
                    result.ResultID = inserted.ResultID;
                    if (insertedResultIds != null) insertedResultIds.Add(inserted.ResultID);
                }
                if (auditID > 0) RecordHistory(results, auditID, transaction);
                return 0;
            });
        }

        /// <summary>Creates the missing results of the comma-separated tests from their schemes' elements and returns all their results (function CreateAndGetResults).</summary>
        public List<Result> CreateAndGetResults(string commaSeparatedTestIds, DbTransaction dbTransaction = null)
        {
            return WithSamples(Query("select * from CreateAndGetResults(@testIds)", new { testIds = commaSeparatedTestIds ?? "" }, dbTransaction), dbTransaction);
        }

        /// <summary>As CreateAndGetResults, for the given (stored) tests.</summary>
        public List<Result> CreateResultsForTests(List<Test> tests, DbTransaction dbTransaction = null)
        {
            return CreateAndGetResults(string.Join(",", tests.Select(t => t.TestID)), dbTransaction);
        }

        /// <summary>Copies the results listed in the XML (rows of ResultID) into the job's result report (resultreporting).</summary>
        public void ResultReportInsertXML(string xml, long jobID, DbTransaction dbTransaction = null)
        {
            string[] ids = XElement.Parse(xml).Descendants().Where(e => e.Name.LocalName.Equals("ResultID", StringComparison.OrdinalIgnoreCase)).Select(e => e.Value.Trim()).ToArray();
            Execute("select ResultReportInsert(@jobID, 0, @list, @ids)", new { jobID, list = (string)null, ids }, dbTransaction);
        }

        /// <summary>Copies the job's results of the sample category (or of the comma-separated categories) into its result report (function ResultReportInsert).</summary>
        public void ResultReportInsert(long jobID, int sampleCategoryID, string sampleCategoryList, DbTransaction dbTransaction = null)
        {
            Execute("select ResultReportInsert(@jobID, @sampleCategoryID, @sampleCategoryList, null)", new { jobID, sampleCategoryID, sampleCategoryList }, dbTransaction);
        }
        #endregion

        #region Update
        /// <summary>
        /// Writes the value of each result (entry, formatted entry, text, units, raw instrument data)
        /// in one transaction. With an audit (auditID above 0), each result whose entry changed
        /// gets a history row; belongsTo, objectID and fileName name the import the values came
        /// from and are kept as the history text. Returns the IDs of the results updated, comma-separated.
        /// </summary>
        public string UpdateManyXML(List<Result> results, string belongsTo = "", long objectID = -1, string fileName = "", long auditID = -1, long weighingAuditDetailID = -1, DbTransaction dbTransaction = null)
        {
            return InTransaction(dbTransaction, transaction =>
            {
                var updated = new List<long>();
                var changed = new List<Result>();
                foreach (Result result in results)
                {
                    Result before = GetOne(result.ResultID, transaction);
                    if (before == null) continue;
                    Execute("update result set " + ValueColumns + ", statusid = coalesce(nullif(@StatusID, 0), statusid), flags = @Flags where resultid = @ResultID", result, transaction);
                    updated.Add(result.ResultID);
                    if (before.Entry != result.Entry || before.FormatedEntry != result.FormatedEntry)
                    {
                        result.JobID = before.JobID; result.SampleID = before.SampleID; result.ElementSymbol = result.ElementSymbol ?? before.ElementSymbol;
                        changed.Add(result);
                    }
                }
                if (auditID > 0)
                {
                    string source = string.IsNullOrEmpty(belongsTo) ? null : belongsTo + (objectID > 0 ? "." + objectID : "") + (string.IsNullOrEmpty(fileName) ? "" : " " + fileName);
                    RecordHistory(changed, auditID, transaction, source);
                }
                return string.Join(",", updated);
            });
        }

        /// <summary>Writes the weights read from a balance: entry, formatted entry, catch weight and raw data.</summary>
        public void UpdateResultXMLBalance(List<Result> results, DbTransaction dbTransaction = null)
        {
            UpdateEach(results, "entry = @Entry, formatedentry = @FormatedEntry, catchweight = @CatchWeight, instrumentrawdata = @InstrumentRawData, "
                + "instrumentrawdataunit = @InstrumentRawDataUnit, lastupdatedby = @LastUpdatedBy, lastupdatedon = now()", dbTransaction);
        }

        /// <summary>Writes only the status of each result.</summary>
        public void UpdateResultXMLStatus(List<Result> results, DbTransaction dbTransaction = null)
        {
            UpdateEach(results, "statusid = @StatusID, lastupdatedby = @LastUpdatedBy, lastupdatedon = now()", dbTransaction);
        }

        /// <summary>Writes the values that an integration (an instrument or another system) delivered.</summary>
        public void UpdateResultXMLValueOnIntergration(List<Result> results, DbTransaction dbTransaction = null)
        {
            UpdateEach(results, ValueColumns, dbTransaction);
        }

        private void UpdateEach(List<Result> results, string set, DbTransaction dbTransaction)
        {
            InTransaction(dbTransaction, transaction =>
            {
                foreach (Result result in results)
                    Execute("update result set " + set + " where resultid = @ResultID", result, transaction);
                return 0;
            });
        }
        #endregion

        #region Get
        public Result GetResultByDigestCodeAndByElementIDAndByJobIDAndByLocationIDAndBySampleID(string digestCode, int elementID, long jobID, int locationID, long sampleID, DbTransaction dbTransaction = null)
        {
            return WithSamples(Query("select * from result where digestcode = @digestCode and elementid = @elementID and jobid = @jobID and locationid = @locationID and sampleid = @sampleID order by resultid limit 1",
                new { digestCode, elementID, jobID, locationID, sampleID }, dbTransaction), dbTransaction).FirstOrDefault();
        }

        /// <summary>The results of the samples in sampleXML for the elements in elementSymbolXML.</summary>
        public List<Result> GetResultForWeighing(string sampleXML, string elementSymbolXML, DbTransaction dbTransaction = null)
        {
            long[] samples = Values(sampleXML, "SampleID").Select(long.Parse).ToArray();
            string[] elements = Values(elementSymbolXML, "ElementSymbol");
            return Ordered("r.sampleid = any(@samples) and r.elementsymbol = any(@elements)", new { samples, elements }, dbTransaction);
        }

        public List<Result> GetResultsByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            return Ordered("r.jobid = @jobID", new { jobID }, dbTransaction);
        }

        /// <summary>The results of the tests (and samples) that the batch holds.</summary>
        public List<Result> GetResultsByBatchID(long batchID, DbTransaction dbTransaction = null)
        {
            return Ordered("(r.testid in (select objectid from batchobjects where batchid = @batchID and objecttype = 'Test')"
                + " or r.sampleid in (select coalesce(sampleid, objectid) from batchobjects where batchid = @batchID and objecttype = 'Sample'))", new { batchID }, dbTransaction);
        }

        public List<Result> GetResultsBySampleIDs(string sampleIDs, DbTransaction dbTransaction = null)
        {
            return Ordered("r.sampleid::text = any(@ids)", new { ids = IdList.Split(sampleIDs) }, dbTransaction);
        }

        /// <summary>The results of the samples that the client's mappings name (ClientMapping rows of BelongsTo "Sample", RecordID the sample).</summary>
        public List<Result> GetResultsByClientMappingSamples(int clientID, DbTransaction dbTransaction = null)
        {
            return Ordered("r.sampleid in (select recordid from clientmapping where clientid = @clientID and belongsto = 'Sample')", new { clientID }, dbTransaction);
        }

        public List<Result> GetResultsByTestIDs(string testIDs, DbTransaction dbTransaction = null)
        {
            return Ordered("r.testid::text = any(@ids)", new { ids = IdList.Split(testIDs) }, dbTransaction);
        }

        public List<Result> GetResultsByResultIDs(string resultIDs, DbTransaction dbTransaction = null)
        {
            return Ordered("r.resultid::text = any(@ids)", new { ids = IdList.Split(resultIDs) }, dbTransaction);
        }

        /// <summary>A null ID does not filter.</summary>
        public List<Result> GetResultByTestIDSampleID(long? testID, long? sampleID, DbTransaction dbTransaction = null)
        {
            return Ordered("(@testID::bigint is null or r.testid = @testID) and (@sampleID::bigint is null or r.sampleid = @sampleID)", new { testID, sampleID }, dbTransaction);
        }

        public List<Result> GetResultByTestIDElementSymbol(long? testID, string elementSymbol, DbTransaction dbTransaction = null)
        {
            return Ordered("(@testID::bigint is null or r.testid = @testID) and r.elementsymbol = @elementSymbol", new { testID, elementSymbol }, dbTransaction);
        }

        public List<Result> GetResultsByJobIDAndSampleCategoryID(long jobID, int sampleCategoryID, DbTransaction dbTransaction = null)
        {
            return Ordered("r.jobid = @jobID and r.sampleid in (select sampleid from sample where jobid = @jobID and samplecategoryid = @sampleCategoryID)", new { jobID, sampleCategoryID }, dbTransaction);
        }

        /// <summary>The results of the samples' tests of the schemes (suites), for the element symbols; each list comma-separated.</summary>
        public List<Result> GetResultsBySampleIDsAndSuiteIDsAndElementSymbols(string sampleIDs, string schemeIDs, string elementSymbols, DbTransaction dbTransaction = null)
        {
            return Ordered("r.sampleid::text = any(@samples) and r.elementsymbol = any(@elements) and r.testid in (select testid from test where suiteid::text = any(@schemes))",
                new { samples = IdList.Split(sampleIDs), schemes = IdList.Split(schemeIDs), elements = IdList.Split(elementSymbols) }, dbTransaction);
        }
        #endregion

        #region Delete
        public void DeleteResultBySampleID(long sampleID, long jobID, DbTransaction dbTransaction = null)
        {
            Execute("delete from result where sampleid = @sampleID and jobid = @jobID", new { sampleID, jobID }, dbTransaction);
        }

        public void DeleteResultByElementID(int elementID, long jobID, DbTransaction dbTransaction = null)
        {
            Execute("delete from result where elementid = @elementID and jobid = @jobID", new { elementID, jobID }, dbTransaction);
        }

        /// <summary>Deletes the results of the elements listed (ElementID) in the job(s) listed (JobID) in the XML.</summary>
        public void DeleteResultByElementIDXML(string elementXML, DbTransaction dbTransaction = null)
        {
            Execute("delete from result where elementid::text = any(@elements) and (cardinality(@jobs) = 0 or jobid::text = any(@jobs))",
                new { elements = Values(elementXML, "ElementID"), jobs = Values(elementXML, "JobID") }, dbTransaction);
        }

        /// <summary>Deletes the results of the samples listed (SampleID) in the XML.</summary>
        public void DeleteResultBySampleIDXML(string sampleXML, DbTransaction dbTransaction = null)
        {
            Execute("delete from result where sampleid::text = any(@samples) and (cardinality(@jobs) = 0 or jobid::text = any(@jobs))",
                new { samples = Values(sampleXML, "SampleID"), jobs = Values(sampleXML, "JobID") }, dbTransaction);
        }
        #endregion

        #region Helpers
        private List<Result> Ordered(string where, object parameters, DbTransaction dbTransaction)
        {
            return WithSamples(Query("select r.* from result r where " + where + " order by r.jobid, r.sampleid, r.testid, r.worksheetorder, r.reportorder, r.resultid", parameters, dbTransaction), dbTransaction);
        }

        /// <summary>Fills each result's sample number, barcode, category and sequence from its sample.</summary>
        private static List<Result> WithSamples(List<Result> results, DbTransaction dbTransaction)
        {
            if (results.Count == 0) return results;
            var ids = results.Select(r => r.SampleID).Distinct().ToArray();
            var samples = Database.Run(dbTransaction, c => Dapper.SqlMapper.Query<Sample>(c,
                "select * from sample where sampleid = any(@ids)", new { ids }, dbTransaction)).ToDictionary(s => s.SampleID);
            foreach (Result result in results)
            {
                Sample sample;
                if (!samples.TryGetValue(result.SampleID, out sample)) continue;
                result.ClientSampleNo = sample.ClientSampleNo;
                result.SampleBarcode = sample.SampleBarcode;
                result.SampleCategoryID = sample.SampleCategoryID;
                result.SampleSequence = sample.SampleSequence.GetValueOrDefault();
            }
            return results;
        }

        /// <summary>One history row per result, keyed "JobID.SampleID.ElementSymbol".</summary>
        private void RecordHistory(IEnumerable<Result> results, long auditID, DbTransaction dbTransaction, string text = null)
        {
            foreach (Result result in results)
                Execute("insert into resulthistory (jobsampleelement, auditid, formatedentry, originalunitid, resultid, lastupdatedby, lastupdatedon, entry, text)"
                    + " values (@key, @auditID, @FormatedEntry, @OriginalUnitID, @ResultID, @LastUpdatedBy, now(), @Entry, @text)",
                    new { key = result.JobID + "." + result.SampleID + "." + result.ElementSymbol, auditID, result.FormatedEntry, result.OriginalUnitID, result.ResultID, result.LastUpdatedBy, result.Entry, text = text ?? result.Text },
                    dbTransaction);
        }

        private static string[] Values(string xml, string name)
        {
            if (string.IsNullOrWhiteSpace(xml)) return new string[0];
            return XElement.Parse(xml).Descendants().Where(e => e.Name.LocalName.Equals(name, StringComparison.OrdinalIgnoreCase)).Select(e => e.Value.Trim()).Where(v => v.Length > 0).ToArray();
        }

        #endregion

        public void DeleteResultByIDs(List<long> resultIDs, DbTransaction dbTransaction = null)
        {
            Execute("delete from result where resultid = any(@ids)", new { ids = (resultIDs ?? new List<long>()).ToArray() }, dbTransaction);
        }

        /// <summary>Creates the results that the job's tests lack (CreateAndGetResults over all its tests). auditID is the caller's audit, not used here.</summary>
        public List<Result> CreateJobResults(long jobID, long auditID, DbTransaction dbTransaction = null)
        {
            List<long> testIDs = Database.Run(dbTransaction, c => Dapper.SqlMapper.Query<long>(c, "select testid from test where jobid = @jobID order by testid", new { jobID }, dbTransaction).ToList());
            return CreateAndGetResults(string.Join(",", testIDs), dbTransaction);
        }

        /// <summary>
        /// Stores the tests that testInfoXML lists (&lt;Test&gt; elements whose children name Test's
        /// columns; a TestID above 0 is an existing test and is left as it is) in the job, then creates
        /// the results that the job's tests lack. All in one transaction.
        /// </summary>
        public List<Result> CreateJobTestsAndResultsWithTestInfoXML(long jobID, string testInfoXML, long auditID, DbTransaction dbTransaction = null)
        {
            if (dbTransaction == null)
                return DatabaseTransactionDataController.Execute(null, (data, transaction) => CreateJobTestsAndResultsWithTestInfoXML(jobID, testInfoXML, auditID, transaction));
            var tests = new TestDataController();
            if (!string.IsNullOrWhiteSpace(testInfoXML))
            {
                XElement root = XElement.Parse(testInfoXML);
                foreach (XElement element in root.Name.LocalName == "Test" ? new[] { root } : root.Descendants("Test"))
                {
                    var test = new Test();
                    foreach (System.Reflection.PropertyInfo column in Database.Columns(typeof(Test)))
                    {
                        XElement value = element.Elements().FirstOrDefault(e => string.Equals(e.Name.LocalName, column.Name, StringComparison.OrdinalIgnoreCase));
                        if (value == null || value.Value.Trim().Length == 0) continue;
                        Type type = Nullable.GetUnderlyingType(column.PropertyType) ?? column.PropertyType;
                        column.SetValue(test, type == typeof(string) ? value.Value : Convert.ChangeType(value.Value.Trim(), type, System.Globalization.CultureInfo.InvariantCulture));
                    }
                    if (test.TestID > 0) continue;
                    test.JobID = jobID;
                    tests.InsertOne(test, dbTransaction);
                }
            }
            return CreateJobResults(jobID, auditID, dbTransaction);
        }
    }
}
