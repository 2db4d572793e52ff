/*
 * Reads the tracking workflow details of a job by going through the workflows they belong to.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobTrackingWorkflowDetailDataController : DataController<JobTrackingWorkflowDetail>
    {
        /// <summary>The details of the job's tracking workflows.</summary>
        public List<JobTrackingWorkflowDetail> GetJobTrackingWorkflowDetailByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            // The join to jobtrackingworkflow ties each detail to its workflow's jobid. The d.*
            // list returns only the detail columns, sorted by detail id.
            return Query("select d.* from " + Table + " d join jobtrackingworkflow w on w.jobtrackingworkflowid = d.jobtrackingworkflowid where w.jobid = @jobID order by d.jobtrackingworkflowdetailid",
                new { jobID }, dbTransaction);
        }
    }
}
