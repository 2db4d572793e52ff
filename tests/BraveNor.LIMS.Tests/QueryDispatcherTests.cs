using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.ServicesLibrary;
using BraveNor.LIMS.ServicesLibrary.QueryDispatcher;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BraveNor.LIMS.Tests
{
    /// <summary>The query dispatcher and the bundle of queries, as the Host reaches them.</summary>
    [Collection("db")]
    public class QueryDispatcherTests
    {
        /// <summary>The list queries answer from the Host with the records their service lists.</summary>
        [Theory]
        [InlineData("GetAllDynamicFieldTemplate")]
        [InlineData("GetAllFunctionality")]
        [InlineData("GetAllGrade")]
        [InlineData("GetAllJobType")]
        [InlineData("GetAllListType")]
        [InlineData("GetAllSampleCategory")]
        [InlineData("GetAllSampleType")]
        [InlineData("GetAllStatus")]
        [InlineData("GetAllStatusType")]
        [InlineData("GetAllUnit")]
        [InlineData("GetAllUnitType")]
        [InlineData("GetAllWorkType")]
        public void ListQueriesAnswerThroughTheHost(string queryMethod)
        {
            var (code, output) = SliceServiceTests.Host("QueryDispatchManager", "GetQueryData", "{\"ReturnName\":\"all\",\"QueryMethod\":\"" + queryMethod + "\"}", "{}");
            Assert.Equal(0, code);
            Assert.IsType<JArray>(JToken.Parse(output));
        }

        private static readonly Random Ids = new Random();

        /// <summary>
        /// Records for the rows below: a job J named for the run with a sample that has a test in J
        /// and one in another job, a
        /// subcontract with a detail whose source is the sample, free type settings (type 22) and
        /// a type 21 one of one owner, and a note on a chart data point and one on another point.
        /// </summary>
        private static Dictionary<string, string> Seed()
        {
            int point = Ids.Next(100000000, 900000000);
            string owner = "QD" + point;
            long job = new JobService().InsertJob(new JobSO { JobName = owner, DivisionID = 1, LocationID = 1 }).JobID;
            var sample = new SampleService().InsertSample(new SampleSO { JobID = job, StatusID = 1, LocationID = 1 });
            var tests = new TestService();
            tests.InsertTest(new TestSO { JobID = job, SampleID = sample.SampleID, LocationID = 1 });
            tests.InsertTest(new TestSO { JobID = job + 1000000000, SampleID = sample.SampleID, LocationID = 1 });
            var subContract = new SubContractService().InsertSubContract(new SubContractSO { SubContractNumber = owner, DivisionID = 1, LocationID = 1 });
            new SubContractSampleDetailService().InsertSubContractSampleDetail(new SubContractSampleDetailSO { SubContractID = subContract.SubContractID, SourceSampleID = sample.SampleID });
            var xml = new ObjectXMLService();
            xml.InsertObjectXML(new ObjectXMLSO { BelongsTo = owner, ObjectXMLTypeID = 22, ObjectXMLData = "<a/>", LocationID = 1 });
            xml.InsertObjectXML(new ObjectXMLSO { BelongsTo = owner, ObjectXMLTypeID = 21, ObjectXMLData = "<b/>", LocationID = 1 });
            var notes = new NoteService();
            notes.InsertNote(new NoteSO { BelongsTo = "ChartDataPoint." + point, NoteText = "out of control", LocationID = 1 });
            notes.InsertNote(new NoteSO { BelongsTo = "ChartDataPoint." + (point + 1), NoteText = "other", LocationID = 1 });
            return new Dictionary<string, string>
            {
                ["job"] = job.ToString(), ["sample"] = sample.SampleID.ToString(), ["subcontract"] = subContract.SubContractID.ToString(),
                ["owner"] = owner, ["point"] = point.ToString(),
            };
        }

        private static string Fill(string template, Dictionary<string, string> values) =>
            values.Aggregate(template, (t, v) => t.Replace("{" + v.Key + "}", v.Value));

        private static string Query(QueryMethodEnum method, QueryParamEnum name, string value, string returnName = "r") =>
            JsonConvert.SerializeObject(new QuerySO(returnName, method) { QueryParams = new List<QueryParamSO> { new QueryParamSO { Name = name, Value = value } } });

        [Theory]
        [InlineData(QueryMethodEnum.GetTestsByJobID, QueryParamEnum.JobID, "{job}", 1)]
        [InlineData(QueryMethodEnum.GetTestsBySampleIDs, QueryParamEnum.SampleIDs, "[{sample}]", 1)]
        [InlineData(QueryMethodEnum.GetTestsBySampleIDsRegardlessJob, QueryParamEnum.SampleIDs, "[{sample}]", 2)]
        [InlineData(QueryMethodEnum.GetSamplesByJobID, QueryParamEnum.JobID, "{job}", 1)]
        [InlineData(QueryMethodEnum.GetManySubContract, QueryParamEnum.IDs, "[{subcontract}]", 1)]
        [InlineData(QueryMethodEnum.GetSubContractsByJobName, QueryParamEnum.VALUE, "{owner}", 1)]
        [InlineData(QueryMethodEnum.GetManySubContractSampleDetailBySourceSampleID, QueryParamEnum.SampleIDs, "[{sample}]", 1)]
        [InlineData(QueryMethodEnum.GetFreeTypeOnSettingsByBelongsTos, QueryParamEnum.BelongsTo, "[\"{owner}\"]", 1)]
        [InlineData(QueryMethodEnum.GetChartDataPointNoteReasons, QueryParamEnum.ChartDataPointIDs, "[{point}]", 1)]
        [InlineData(QueryMethodEnum.GetManyChartDataPointSOsFromChartDataPointJsonData, QueryParamEnum.DataName, "[{\"ChartDataPointID\":{point}},{\"ChartDataPointID\":2}]", 2)]
        [InlineData(QueryMethodEnum.GetTestsBySampleIDs, QueryParamEnum.SampleIDs, "[]", 0)]
        public void HostAnswersAQueryOnRecordsMadeThroughTheServices(QueryMethodEnum method, QueryParamEnum name, string value, int count)
        {
            var (code, output) = SliceServiceTests.Host("QueryDispatchManager", "GetQueryData", Query(method, name, Fill(value, Seed())), "{}");
            Assert.Equal(0, code);
            Assert.Equal(count, JArray.Parse(output).Count);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void BundleFeedsAQueryWithAnEarlierResultAndKeepsAnUnknownQuerysError(bool runParallel)
        {
            var seeded = Seed();
            var queries = new List<QuerySO>
            {
                new QuerySO("samples", QueryMethodEnum.GetSamplesByJobID) { Sequence = 1, QueryParams = new List<QueryParamSO> { new QueryParamSO { Name = QueryParamEnum.JobID, Value = seeded["job"] } } },
                new QuerySO("tests", QueryMethodEnum.GetTestsBySampleIDsRegardlessJob) { Sequence = 2, QueryParams = new List<QueryParamSO> { new QueryParamSO { Name = QueryParamEnum.SampleIDs, Value = "SampleID", DependentReturnName = "samples" } } },
                new QuerySO("unknown", (QueryMethodEnum)999) { Sequence = 3 },
            };
            var (code, output) = SliceServiceTests.Host("BundleQueryService", "Query", JsonConvert.SerializeObject(queries), runParallel ? "true" : "false");
            Assert.Equal(0, code);

            byte[] zipped = Convert.FromBase64String(JsonConvert.DeserializeObject<string>(output));
            using (var reader = new StreamReader(new GZipStream(new MemoryStream(zipped), CompressionMode.Decompress)))
            {
                var result = JObject.Parse(reader.ReadToEnd());
                var tests = (JArray)result["tests"]["Data"];
                Assert.Equal(2, tests.Count);
                Assert.All(tests, t => Assert.Equal(long.Parse(seeded["sample"]), t.Value<long>("SampleID")));
                Assert.Contains("is not supported yet", result["unknown"]["Exception"].ToString());
                Assert.Equal(JTokenType.Null, result["unknown"]["Data"].Type);
            }
        }

        [Fact]
        public void AnUnknownQueryMethodIsNotSupported()
        {
            var error = Assert.Throws<Exception>(() => QueryDispatchManager.GetQueryData(new QuerySO("lost", (QueryMethodEnum)999), null));
            Assert.Equal("The query [lost] is not supported yet", error.Message);
            Assert.Equal(1, SliceServiceTests.Host("QueryDispatchManager", "GetQueryData", "{\"ReturnName\":\"lost\",\"QueryMethod\":999}", "{}").Item1);
        }
    }
}
