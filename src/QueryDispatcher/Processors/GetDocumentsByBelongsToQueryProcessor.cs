/*
 * Returns the documents attached to a list of field identifiers. It checks the required
 * parameters, builds each identifier by joining an optional prefix to each field code-master ID,
 * and calls DocumentService. Every failed check returns an empty list rather than null, so callers
 * always get a list back.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.ServicesLibrary;
using BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Models;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class GetDocumentsByBelongsToQueryProcessor : IQueryProcessor
    {

        public QueryMethodEnum QueryMethod => QueryMethodEnum.GetDocumentsByBelongsTo;     
        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            List<DocumentSO> result = new List<DocumentSO>();

            //Get Belongs To
            QueryParamSO belongsToParameter = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.BelongsTo);
            // BelongsTo only gates the query here; its value is not passed to the document
            // service.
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
            // GetParamValues can fill the IDs from an earlier query's output. The method stops on
            // failure or on an empty list, so the service is never called with no identifiers.
            if (!QueryProcessorHelper.GetParamValues(fieldCodeMasterIDParameter, currentReturnData, out fieldCodeMasterIDs))
            {
                return result;
            }

            if (fieldCodeMasterIDs == null || fieldCodeMasterIDs.Count < 1)
            {
                return result;
            }

            //Get Security GroupID
            int? securityGroupID = null;
            // The instance value is read as an int security group ID. A missing, empty or
            // non-numeric value leaves it null instead of failing the query.
            if (belongsToInstanceParameter != null && !string.IsNullOrEmpty(belongsToInstanceParameter.Value))
            {
                int tempSecurityGroupID;
                if (int.TryParse(belongsToInstanceParameter.Value, out tempSecurityGroupID))
                {
                    securityGroupID = tempSecurityGroupID;
                }
            }

            // string.Format turns a null prefix into an empty string. Prefix "F" with IDs [12, 15]
            // gives "F12" and "F15", while no prefix gives "12" and "15".
            result = new DocumentService().GetManyDocumentsByBelongsTo(
                fieldCodeMasterIDs.Select(x=>string.Format("{0}{1}", fieldIdPrefixValue, x)).ToList(),
                securityGroupID,
                false);

            return result;
        }
    }
}
