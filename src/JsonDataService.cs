using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Data.Common;

namespace BraveNor.LIMS.ServicesLibrary
{
    public static class JsonDataService
    {
        /// <summary>
        /// Runs a named generic query and deserializes its JSON result into a list of T. An empty
        /// result yields an empty list; a query failure or bad JSON is logged and thrown.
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
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JsonDataService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
    }
}
