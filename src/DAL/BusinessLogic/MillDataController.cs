using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class MillDataController : DataController<Mill>
    {
        /// <summary>The mills that the job's samples were milled in (sample-mill links), in id order.</summary>
        public List<Mill> GetMillByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            return Query("select m.* from " + Table + " m where m.millid in (select sm.millid from samplemill sm join sample s on s.sampleid = sm.sampleid where s.jobid = @jobID)"
                + " order by m.millid", new { jobID }, dbTransaction);
        }

        /// <summary>Deletes the job's preparation records on mills: the sample-mill links of the job's samples; the mills stay.</summary>
        public void DeleteJobPreparationByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            Execute("delete from samplemill where sampleid in (select s.sampleid from sample s where s.jobid = @jobID)", new { jobID }, dbTransaction);
        }
    }
}
