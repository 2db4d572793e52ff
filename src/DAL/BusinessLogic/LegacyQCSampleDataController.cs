/*
 * Looks up legacy QC samples; its one query returns a client's samples in id order, or an empty
 * list when the client has none.
 */
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class LegacyQCSampleDataController : DataController<LegacyQCSample>
    {
        public List<LegacyQCSample> GetLegacyQCSampleByClientID(int clientID, DbTransaction dbTransaction = null)
        {
            return Query("select * from legacyqcsample where clientid = @clientID order by legacyqcsampleid", new { clientID }, dbTransaction);
        }
    }
}
