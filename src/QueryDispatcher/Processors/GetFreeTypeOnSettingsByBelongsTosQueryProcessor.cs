using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    /// <summary>
    /// Returns the free type settings (object XML type 22) of the given owners.
    /// </summary>
    public class GetFreeTypeOnSettingsByBelongsTosQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod => QueryMethodEnum.GetFreeTypeOnSettingsByBelongsTos;

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            var result = new List<ObjectXMLSO>();

            var belongsToParam = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.BelongsTo);
            // The owners come as a JSON array of names or from an earlier result.
            if (belongsToParam == null || !QueryProcessorHelper.GetParamValues(belongsToParam, currentReturnData, out List<string> belongsTos))
            {
                return result;
            }

            return new DataItemWrapperService().GetFreeTypeSettings(belongsTos);
        }
    }
}
