/*
 * Resolves IDs from the ID parameter through QueryProcessorHelper.GetParamValues and returns the
 * jobs that JobService.GetManyJobOnly gives for them, or an empty list when no IDs resolve.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    /// <summary>
    /// 只返回Job信息
    /// </summary>
    public class GetManyJobsByIDsQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod
        {
            get { return QueryMethodEnum.GetManyJobsByIDs;}
        }

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            var result = new List<JobSO>();

            var tempParamModelIDs = queryModel.QueryParams.FirstOrDefault(x => QueryParamEnum.ID == x.Name);
            if (tempParamModelIDs == null)
            {
                return result;
            }

            var tempParamLongListValue = new List<long>();

            if (!QueryProcessorHelper.GetParamValues(tempParamModelIDs, currentReturnData, out tempParamLongListValue)) return result;

            // A null or empty list returns here, without calling the service.
            if (tempParamLongListValue == null || tempParamLongListValue.Count < 1) return result;

            var jobService = new JobService();
            // Duplicates are removed before the call, so [5, 5, 9] is sent as [5, 9] and each job
            // ID is requested once.
            result = jobService.GetManyJobOnly(tempParamLongListValue.Distinct().ToList());

            return result;

        }

        #region no implement

        #endregion
    }
}
