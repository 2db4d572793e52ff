/*
 * Looks up a job's food sample records by passing SampleFoodService.SampleFoodSearch a search
 * parameter whose only value is the job ID.
 */
using System;
using BraveNor.LIMS.ServiceObjects;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class GetManySampleFoodByJobIDQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod { get { return QueryMethodEnum.GetManySampleFoodByJobID; } }

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            var jobIDParam = queryModel.QueryParams.FirstOrDefault(x => QueryParamEnum.JobID == x.Name);
            long jobID;
            // A missing job ID, or text such as "12a" that long.TryParse rejects, yields an empty
            // list.
            if (jobIDParam == null || !long.TryParse(jobIDParam.Value, out jobID))
            {
                return new List<JobFoodSO>();
            }

            // Every slot stays null except SearchBigInts index 1, which holds the job ID; index 0
            // is left empty.
            var searchObject = new WCFSearchParameter()
            {
                SearchObjects = new object[4],
                SearchInts = new int?[18],
                SearchStrings = new string[16],
                SearchBigInts = new long?[] { null, jobID },
                SearchDates = new DateTime?[2],
            };

            return new SampleFoodService().SampleFoodSearch(searchObject);
        }
    }
}
