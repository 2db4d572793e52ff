/*
 * Job workflow rows with the DataController base's reads and writes, with JobID as the only
 * big-integer search column.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobWorkflowDataController : DataController<JobWorkflow>
    {
        /// <summary>JobWorkflowService searches by the job in SearchBigInts[0].</summary>
        protected override string[] SearchBigIntColumns { get { return new[] { "JobID" }; } }

    }
}
