/*
 * Sets the string columns the base Search uses to filter workflow dependencies. It also passes XML
 * batch processing and field lookups to the DataController base.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobTrackingWorkflowDependencyDataController : DataController<JobTrackingWorkflowDependency>
    {
        /// <summary>SearchStrings[0]: BelongsTo, [1]: RecordID (GetJobTrackingWorkflowDependencySOsByBelongsToAndRecordID).</summary>
        protected override string[] SearchStringColumns { get { return new[] { "BelongsTo", "RecordID" }; } }

        public List<JobTrackingWorkflowDependency> ProcessManyJobTrackingWorkflowDependencyXML(List<JobTrackingWorkflowDependency> items, DbTransaction dbTransaction = null)
        {
            // Hands the whole list to the base's ProcessManyXML.
            return ProcessManyXML(items, dbTransaction);
        }

        public List<JobTrackingWorkflowDependency> GetManyJobTrackingWorkflowDependenciesByField(string xml, string field, string extraParameter, DbTransaction dbTransaction = null)
        {
            // The caller chooses through field which column the XML values match. The
            // extraParameter value is passed on unchanged.
            return GetManyByField(xml, field, extraParameter, dbTransaction);
        }
    }
}
