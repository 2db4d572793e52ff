using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class StandardItemDataController : DataController<StandardItem>
    {
        /// <summary>The items of the given standards, in each standard's order.</summary>
        public List<StandardItem> GetManyStandardItemByStandradID(List<int> standardIDs, DbTransaction dbTransaction = null)
        {
            return Query("select * from standarditem where standardid = any(@ids) order by standardid, standardorder, standarditemid",
                new { ids = (standardIDs ?? new List<int>()).ToArray() }, dbTransaction);
        }

        /// <summary>The items of the standards that the job's results were measured against.</summary>
        public List<StandardItem> GetStandardItemByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            return Query("select * from standarditem where standardid in (select standardid from result where jobid = @jobID) order by standardid, standardorder, standarditemid",
                new { jobID }, dbTransaction);
        }
    }
}
