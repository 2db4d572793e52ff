/*
 * Reads workflow node analyses for a comma-separated list of node IDs, and deletes one analysis
 * after removing its configuration rows on the same transaction.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class WorkflowNodeAnalysisDataController : DataController<WorkflowNodeAnalysis>
    {
        /// <summary>ids: comma-separated ("3,8").</summary>
        public List<WorkflowNodeAnalysis> GetManyWorkFlowNodeAnalysisByWorkFlowNodeIds(string ids, DbTransaction dbTransaction = null)
        {
            // Input "4, 9," yields [4, 9]; a non-numeric entry throws FormatException before any
            // query runs.
            return Query("select * from " + Table + " where workflownodeid = any(@ids) order by workflownodeanalysisid", new { ids = ids.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(i => int.Parse(i.Trim())).ToArray() }, dbTransaction);
        }

        /// <summary>Deletes the analysis with its configurations, in one transaction.</summary>
        public void DeleteOneCustom(WorkflowNodeAnalysis item, DbTransaction dbTransaction = null)
        {
            if (dbTransaction == null)
            {
                // Without a caller's transaction, re-enters with the one InTransaction supplies.
                InTransaction(dbTransaction, transaction => { DeleteOneCustom(item, transaction); return true; });
                return;
            }
            // Configurations are removed first so none remains referring to the deleted analysis.
            Execute("delete from workflownodeanalysisconfiguration where workflownodeanalysisid = @id", new { id = item.WorkflowNodeAnalysisID }, dbTransaction);
            DeleteOne(item, dbTransaction);
        }
    }
}
