/*
 * Returns the notes attached to a list of field identifiers. It validates the parameters the same
 * way the document lookup does and builds each identifier as an optional prefix joined to a field
 * code-master ID. It then calls NoteService with the BelongsTo value and the instance, and any
 * failed check yields an empty list.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.ServicesLibrary;
using BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Models;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class GetNotesByFieldQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod => QueryMethodEnum.GetNotesByField;

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            List<NoteSO> result = new List<NoteSO>();

            //Get Belongs To
            QueryParamSO belongsToParameter = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.BelongsTo);
            if (belongsToParameter == null || string.IsNullOrEmpty(belongsToParameter.Value))
            {
                return result;
            }

            //Get BelongsToInstance
            QueryParamSO belongsToInstanceParameter = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.BelongsToInstance);

            //Get Field CodeMaster ID
            QueryParamSO fieldCodeMasterIDParameter = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.FieldCodeMasterID);
            if (fieldCodeMasterIDParameter == null)
            {
                return result;
            }

            QueryParamSO fieldIdPrefixParameter = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.FieldIdPrefix);
            string fieldIdPrefixValue = fieldIdPrefixParameter?.Value;

            List<long> fieldCodeMasterIDs;
            // The IDs may come straight from the parameter or from an earlier query's output. A
            // failed lookup and an empty list both stop before the service call.
            if (!QueryProcessorHelper.GetParamValues(fieldCodeMasterIDParameter, currentReturnData, out fieldCodeMasterIDs))
            {
                return result;
            }
            if (fieldCodeMasterIDs == null || fieldCodeMasterIDs.Count < 1)
            {
                return result;
            }

            // Prefix "N" with IDs [3, 4] sends "N3" and "N4". A missing BelongsToInstance is sent
            // as an empty string, not null.
            result = new NoteService().GetManyNotesByField(
                fieldCodeMasterIDs.Select(x=>string.Format("{0}{1}", fieldIdPrefixValue, x)).ToList(),
                belongsToParameter.Value,
                belongsToInstanceParameter?.Value ?? string.Empty,
                null);

            return result;
        }
    }
}
