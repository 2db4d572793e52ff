/*
 * Reads the location rows linked to a job through the base DataController.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobLocationDataController : DataController<JobLocation>
    {
        public List<JobLocation> GetJobLocationsByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            // Returns rows in id order; an empty list means the job has no locations.
            return Query("select * from joblocation where jobid = @jobID order by joblocationid", new { jobID }, dbTransaction);
        }
    }
}
