/*
 * Converts a JSON string held in an earlier query's output into typed objects, in place. The
 * DataName parameter picks the entry in currentReturnData, and Type picks the target list type.
 * The converted list replaces that entry's Data, so later processors that read the same entry see
 * objects instead of text.
 */
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.ServicesLibrary;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using System;
using BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Models;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class TransformJsonResultDataQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod => QueryMethodEnum.TransformJsonResultData;

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            string result = string.Empty;

            QueryParamSO dataNameParameter = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.DataName);
            // Only a missing or empty DataName returns an empty string. Every other exit,
            // including success, returns null, so callers read the result from currentReturnData.
            if (dataNameParameter == null || string.IsNullOrEmpty(dataNameParameter.Value))
            {
                return result;
            }

            QueryReturnData data;
            if (!currentReturnData.TryGetValue(dataNameParameter.Value, out data))
            {
                return null;
            }

            if (data.Data == null)
            {
                return null;
            }

            QueryParamSO typeParameter = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.Type);
            int typeQueryParamValue;
            // Type must parse as an int. Values 1 to 4 each map to a list type, and any other
            // number leaves the data untouched.
            if (typeParameter == null ||
                string.IsNullOrEmpty(typeParameter.Value) ||
                !int.TryParse(typeParameter.Value, out typeQueryParamValue))
            {
                return null;
            }

            try
            {
                var dataString = data.Data as string;

                // Only string data is converted; data that is already an object, for example from
                // an earlier transform, is left alone.
                if (dataString != null)
                {
                    switch (typeQueryParamValue)
                    {
                        case 1:
                            // Deserializing finishes before data.Data is assigned, so an exception
                            // leaves the original string in place.
                            List<ChartDataPointSO> list = JsonConvert.DeserializeObject<List<ChartDataPointSO>>(dataString);
                            data.Data = list;
                            break;
                        case 2:
                            data.Data = JsonConvert.DeserializeObject<List<StatisticalAnalysisSO>>(dataString);
                            break;
                        case 3:
                            data.Data = JsonConvert.DeserializeObject<List<HazardObjectSO>>(dataString);
                            break;
                        case 4:
                            data.Data = JsonConvert.DeserializeObject<List<MailerInfoModel>>(dataString);
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception) { }

            return null;

        }
    }
}
