/*
 * Loads the configurations of several node analyses at once, given as a comma-separated ID string,
 * ordered by configuration ID.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class WorkflowNodeAnalysisConfigurationDataController : DataController<WorkflowNodeAnalysisConfiguration>
    {
        /// <summary>ids: comma-separated ("3,8").</summary>
        public List<WorkflowNodeAnalysisConfiguration> GetManyWorkFlowNodeAnalysisConfigurationByWorkFlowNodeAnalysisIds(string ids, DbTransaction dbTransaction = null)
        {
            // Input "3, 8" becomes [3, 8] after trimming; empty pieces are dropped, a non-numeric
            // piece makes int.Parse throw, and null ids throws on Split.
            return Query("select * from " + Table + " where workflownodeanalysisid = any(@ids) order by workflownodeanalysisconfigurationid", new { ids = ids.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(i => int.Parse(i.Trim())).ToArray() }, dbTransaction);
        }
    }
}
