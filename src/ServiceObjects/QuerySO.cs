using System.Collections.Generic;

namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>
    /// One query of a bundle: what to run (QueryMethod), with which parameters, under which name
    /// its result is returned (ReturnName), in which order (Sequence), and which related queries
    /// a processor may answer along with it (ExtraQueries).
    /// </summary>
    public class QuerySO
    {
        public QuerySO()
        {
        }

        public QuerySO(string returnName, QueryMethodEnum queryMethod)
        {
            ReturnName = returnName;
            QueryMethod = queryMethod;
        }

        public int Sequence { get; set; }
        public QueryMethodEnum QueryMethod { get; set; }
        public string ReturnName { get; set; }
        public List<QueryParamSO> QueryParams { get; set; }
        public List<QueryMethodEnum> ExtraQueries { get; set; }
    }
}
