using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SampleFoodDataController : DataController<SampleFood>
    {
        public List<SampleFood> ProcessManySampleFoodXML(List<SampleFood> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>The job's SampleFood samples, in sequence.</summary>
        public List<SampleFood> GetManyByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            return Query("select * from samplefood where jobid = @jobID order by samplesequence, sampleid", new { jobID }, dbTransaction);
        }

        protected override string[] SearchBigIntColumns { get { return new[] { null, "JobID" }; } }
    }
}
