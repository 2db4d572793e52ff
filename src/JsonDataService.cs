using BraveNor.LIMS.DAL.BusinessLogic;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Data.Common;

namespace BraveNor.LIMS.ServicesLibrary
{
    public static class JsonDataService
    {
        /// <summary>
        /// Runs a named generic query and deserializes its JSON result into a list of T. Never
        /// throws: a query failure, bad JSON or an empty result all yield an empty list, so callers
        /// cannot tell no rows from an error.
        /// </summary>
        public static List<T> Search<T>(string mode, string queryData, DbTransaction dbTransaction = null)
        {
            try
            {
                string data = new GenericJsonDataController().GenericSearchByJson(mode, queryData, dbTransaction);
                if (string.IsNullOrEmpty(data))
                {
                    return new List<T>();
                }
                // A JSON literal null deserializes to a null list, which is returned as is.
                return JsonConvert.DeserializeObject<List<T>>(data);
            }
            catch (System.Exception)
            {
                return new List<T>();
            }
        }
    }
}
