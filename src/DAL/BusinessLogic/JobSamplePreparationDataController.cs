using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobSamplePreparationDataController : DataController<JobSamplePreparation>
    {
        public List<JobSamplePreparation> GetJobSamplePreparationByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            return Query("select * from jobsamplepreparation where jobid = @jobID order by jobsamplepreparationid", new { jobID }, dbTransaction);
        }
    }
}
