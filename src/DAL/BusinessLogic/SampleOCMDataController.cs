using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SampleOCMDataController : DataController<SampleOCM>
    {
        public List<SampleOCM> ProcessManySampleOCMXML(List<SampleOCM> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>The job's SampleOCM samples, in sequence (the job and sequence are the sample rows': a OCM row keeps only its own fields).</summary>
        public List<SampleOCM> GetManyByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            return Query("select k.* from sampleocm k join sample s on s.sampleid = k.sampleid where s.jobid = @jobID order by s.samplesequence, k.sampleid", new { jobID }, dbTransaction);
        }

        /// <summary>The rows of the comma-separated sample ids.</summary>
        public List<SampleOCM> GetManySampleOCMsBySampleIDs(string sampleIDs, DbTransaction dbTransaction = null)
        {
            return GetMany(sampleIDs, dbTransaction);
        }
    }
}
