using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobDigestStatisticDataController : DataController<JobDigestStatistic>
    {
        /// <summary>The progress of a laboratory's unfinished jobs per test method (procedure GetJobDigestStatistic).</summary>
        public List<JobDigestStatistic> GetJobDigestStatistic(int locationID, DbTransaction dbTransaction = null)
        {
            return Query("select * from GetJobDigestStatistic(@locationID)", new { locationID }, dbTransaction);
        }
    }
}
