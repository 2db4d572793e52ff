/*
 * Reads legacy QC sample results. A join through each result's sample finds the results of one
 * client. The base search maps its first bigint slot to the sample's id.
 */
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class LegacyQCSampleResultDataController : DataController<LegacyQCSampleResult>
    {
        /// <summary>The results of the client's legacy QC samples.</summary>
        public List<LegacyQCSampleResult> GetLegacyQCSampleResultByClientID(int clientID, DbTransaction dbTransaction = null)
        {
            // The inner join leaves out any result whose legacyqcsampleid matches no sample row.
            return Query("select r.* from legacyqcsampleresult r join legacyqcsample s on s.legacyqcsampleid = r.legacyqcsampleid where s.clientid = @clientID order by r.legacyqcsampleresultid",
                new { clientID }, dbTransaction);
        }


        /// <summary>Search: SearchBigInts[0] is the legacy QC sample.</summary>
        protected override string[] SearchBigIntColumns { get { return new[] { "LegacyQCSampleID" }; } }
    }
}
