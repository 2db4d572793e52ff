using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobTrackingWorkflowDependencyDataController : DataController<JobTrackingWorkflowDependency>
    {
        public List<JobTrackingWorkflowDependency> ProcessManyJobTrackingWorkflowDependencyXML(List<JobTrackingWorkflowDependency> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        public List<JobTrackingWorkflowDependency> GetManyJobTrackingWorkflowDependenciesByField(string xml, string field, string extraParameter, DbTransaction dbTransaction = null)
        {
            return GetManyByField(xml, field, extraParameter, dbTransaction);
        }
    }
}
