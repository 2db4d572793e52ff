/*
 * Reads sample mill records through the generic DataController. The job lookup joins the sample
 * table for the job and orders the results by mill record id.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SampleMillDataController : DataController<SampleMill>
    {
        /// <summary>The mill records of the job's samples.</summary>
        public List<SampleMill> GetSampleMillByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            return Query("select sm.* from samplemill sm join sample s on s.sampleid = sm.sampleid where s.jobid = @jobID order by sm.samplemillid",
                new { jobID }, dbTransaction);
        }
    }
}
