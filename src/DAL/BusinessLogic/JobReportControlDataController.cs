using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobReportControlDataController : DataController<JobReportControl>
    {
        public void DeleteJobReportControlByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            Execute("delete from jobreportcontrol where jobid = @jobID", new { jobID }, dbTransaction);
        }
    }
}
