/*
 * Looks up analyses by code through the base Query helper, either for one code or for many at
 * once.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>Analyses are keyed by their code.</summary>
    public class AnalysisDataController : DataController<Analysis>
    {
        public Analysis GetAnalysisByAnalysisCode(string analysisCode, DbTransaction dbTransaction = null)
        {
            // FirstOrDefault returns null when no row matches; if several rows share the code, the
            // first one the database returns is used.
            return Query("select * from analysis where analysiscode = @analysisCode", new { analysisCode }, dbTransaction).FirstOrDefault();
        }

        public List<Analysis> GetMany(List<string> analysisCodes, DbTransaction dbTransaction = null)
        {
            // A null list is replaced by an empty array before binding, so the query still runs
            // instead of receiving a null parameter. The whole array is compared in one parameter,
            // and results come back sorted by code.
            return Query("select * from analysis where analysiscode = any(@codes) order by analysiscode",
                new { codes = (analysisCodes ?? new List<string>()).ToArray() }, dbTransaction);
        }
    }
}
