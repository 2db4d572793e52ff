/*
 * Lists the statuses that belong to one status type, ordered by statusid, on top of the base
 * DataController access.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class StatusDataController : DataController<Status>
    {
        public List<Status> GetStatusByStatusTypeID(int statusTypeID, DbTransaction dbTransaction = null)
        {
            return Query("select * from status where statustypeid = @statusTypeID order by statusid", new { statusTypeID }, dbTransaction);
        }
    }
}
