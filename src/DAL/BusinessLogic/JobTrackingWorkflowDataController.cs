using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobTrackingWorkflowDataController : DataController<JobTrackingWorkflow>
    {
        public List<JobTrackingWorkflow> ProcessManyJobTrackingWorkflowXML(List<JobTrackingWorkflow> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
