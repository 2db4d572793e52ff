/*
 * Returns the samples of one job and, when ExtraQueries asks for it, fills each sample's
 * SampleToSpecs from a second query run through QueryDispatchManager.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;
using Newtonsoft.Json;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class GetSamplesByJobIDQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod { get { return QueryMethodEnum.GetSamplesByJobID; } }

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            var jobIDParam = queryModel.QueryParams.FirstOrDefault(x => QueryParamEnum.JobID == x.Name);
            long jobID;
            if (jobIDParam == null || !long.TryParse(jobIDParam.Value, out jobID))
            {
                // A missing or unparsable job ID returns null, not an empty list.
                return null;
            }

            //sample search
            var results = new SampleService().GetSamplesByJobID(jobID);

            // The spec query runs only when ExtraQueries requests it and the job has at least one
            // sample.
            if (queryModel.ExtraQueries != null && queryModel.ExtraQueries.Count > 0 &&
                results != null && results.Count > 0)
            {
                //are sample to spec search needed
                if (queryModel.ExtraQueries.Any(x => x == QueryMethodEnum.GetSampleToSpecsBySampleIDs))
                {
                    // Sample IDs 101 and 102 go out as the JSON text [101,102]; the as cast yields
                    // null if another type comes back.
                    var sampleToSpecSearchResults = QueryDispatchManager.GetQueryData(new QuerySO("", QueryMethodEnum.GetSampleToSpecsBySampleIDs)
                    {
                        QueryParams = new List<QueryParamSO> { 
                        new QueryParamSO()
                        {
                            Name = QueryParamEnum.DataItemIds,
                            Value = JsonConvert.SerializeObject(results.Select(s => s.SampleID).ToList())
                        }}
                    }) as List<SampleToSpecSO>;
                    foreach (var sampleSO in results)
                    {
                        var tmpSampleSO = sampleSO;
                        // Samples without matching rows get an empty list from Where; the fallback
                        // applies only when the spec result is null.
                        tmpSampleSO.SampleToSpecs = sampleToSpecSearchResults?.Where(s => s.SampleID == sampleSO.SampleID).ToList()
                                                 ?? new List<SampleToSpecSO>();
                    }
                }
            }

            return results;
        }
    }
}
