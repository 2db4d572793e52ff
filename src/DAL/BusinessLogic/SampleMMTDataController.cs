/*
 * Reads and saves SampleMMT rows through the generic DataController. Unlike the food rows, the job
 * lookup filters the samplemmt table's own jobid column and orders by its own sample sequence,
 * then by sample id.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SampleMMTDataController : DataController<SampleMMT>
    {
        public List<SampleMMT> ProcessManySampleMMTXML(List<SampleMMT> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>The job's SampleMMT samples, in sequence.</summary>
        public List<SampleMMT> GetManyByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            return Query("select * from samplemmt where jobid = @jobID order by samplesequence, sampleid", new { jobID }, dbTransaction);
        }
    }
}
