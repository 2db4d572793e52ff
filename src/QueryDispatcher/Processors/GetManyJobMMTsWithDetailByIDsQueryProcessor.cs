/*
 * Loads records with detail from JobMMTService.LoadJobMMTsByJobIDs for the IDs that the ID
 * parameter resolves to through QueryProcessorHelper.GetParamValues, with an optional
 * NeedSetDefault flag; without usable IDs an empty list is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class GetManyJobMMTsWithDetailByIDsQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod
        {
            get { return QueryMethodEnum.GetManyJobMMTsWithDetailByIDs;}
        }

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            var result = new List<JobMMTSO>();

            var tempParamModelIDs = queryModel.QueryParams.FirstOrDefault(x => QueryParamEnum.ID == x.Name);
            if (tempParamModelIDs == null)
            {
                return result;
            }

            var tempParamLongListValue = new List<long>();

            // A false helper result, or a null or empty ID list on the next line, returns early,
            // so the service is never given an empty list.
            if (!QueryProcessorHelper.GetParamValues(tempParamModelIDs, currentReturnData, out tempParamLongListValue)) return result;

            if (tempParamLongListValue == null || tempParamLongListValue.Count < 1) return result;

            var tempNeedSetDefault = false;

            var tempParamModelNeedSetDefault = queryModel.QueryParams.FirstOrDefault(x => QueryParamEnum.NeedSetDefault == x.Name);
            if (tempParamModelNeedSetDefault != null)
            {
                bool tempOutBool;
                // The flag stays false unless the value parses: "true" or "TRUE" set it, while
                // null, empty or "yes" fail TryParse and leave it false.
                if (bool.TryParse(tempParamModelNeedSetDefault.Value, out tempOutBool)) tempNeedSetDefault = tempOutBool;
            }

            var jobMMTService = new JobMMTService();
            result = jobMMTService.LoadJobMMTsByJobIDs(tempParamLongListValue, tempNeedSetDefault);

            return result;

        }

        #region no implement

        #endregion
    }
}
