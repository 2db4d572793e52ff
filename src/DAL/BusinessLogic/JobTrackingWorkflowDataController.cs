/*
 * Sets the columns the base Search uses to filter job tracking workflows, and passes lists to
 * ProcessManyXML for batch processing.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobTrackingWorkflowDataController : DataController<JobTrackingWorkflow>
    {
        /// <summary>JobTrackingWorkflowService searches by job (SearchBigInts[0]), scheme (SearchInts[2]) and IsValid (SearchObjects[0]).</summary>
        protected override string[] SearchBigIntColumns { get { return new[] { "JobID" }; } }
        /// <summary>
        /// The two leading nulls fill positions 0 and 1, so SchemeID sits at index 2, the
        /// SearchInts position the comment above names.
        /// </summary>
        protected override string[] SearchIntColumns { get { return new[] { null, null, "SchemeID" }; } }
        /// <summary>
        /// SearchObjects[0] is compared against IsValid.
        /// </summary>
        protected override string[] SearchObjectColumns { get { return new[] { "IsValid" }; } }

        public List<JobTrackingWorkflow> ProcessManyJobTrackingWorkflowXML(List<JobTrackingWorkflow> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
