using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SampleOPDataController : DataController<SampleOP>
    {
        public List<SampleOP> ProcessManySampleOPXML(List<SampleOP> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>The job's SampleOP samples, in sequence (the job and sequence are the sample rows': a OP row keeps only its own fields).</summary>
        public List<SampleOP> GetManyByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            return Query("select k.* from sampleop k join sample s on s.sampleid = k.sampleid where s.jobid = @jobID order by s.samplesequence, k.sampleid", new { jobID }, dbTransaction);
        }

        /// <summary>The rows of the comma-separated sample ids.</summary>
        public List<SampleOP> GetManySampleOPsBySampleIDs(string sampleIDs, DbTransaction dbTransaction = null)
        {
            return GetMany(sampleIDs, dbTransaction);
        }
    }
}
