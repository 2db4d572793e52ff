/*
 * Batch-processes job tanks through the base's ProcessManyXML and lists a job's tanks.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobTankDataController : DataController<JobTank>
    {
        public List<JobTank> ProcessManyJobTankXML(List<JobTank> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        public List<JobTank> SearchByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            // Reads the jobtank table by its literal name rather than through Table, and returns
            // the job's tanks in jobtankid order.
            return Query("select * from jobtank where jobid = @jobID order by jobtankid", new { jobID }, dbTransaction);
        }
    }
}
