/*
 * Updates workflow nodes in bulk and deletes nodes with their dependent rows; the single-node
 * delete wraps its item in a list and goes through the many-node path, which runs every delete as
 * one command on one transaction.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class WorkflowNodeDataController : DataController<WorkflowNode>
    {
        /// <summary>Updates the nodes in one transaction.</summary>
        public List<WorkflowNode> UpdateWorkflowNodesXML(List<WorkflowNode> items, DbTransaction dbTransaction = null)
        {
            return UpdateManyXML(items, dbTransaction);
        }

        /// <summary>Deletes the node with its analyses (and their configurations), labels and cost items.</summary>
        public void DeleteOneCustom(WorkflowNode item, DbTransaction dbTransaction = null)
        {
            DeleteManyCustom(new List<WorkflowNode> { item }, dbTransaction);
        }

        public void DeleteManyCustom(List<WorkflowNode> items, DbTransaction dbTransaction = null)
        {
            if (dbTransaction == null)
            {
                // With no transaction given, re-enters with the one InTransaction supplies, so all
                // five deletes commit or fail together.
                InTransaction(dbTransaction, transaction => { DeleteManyCustom(items, transaction); return true; });
                return;
            }
            int[] ids = items.Select(i => i.WorkflowNodeID).ToArray();
            // Configurations must go before analyses because their rows are found through a
            // subquery on workflownodeanalysis; nodes go last. An empty list gives an empty array
            // and deletes nothing.
            Execute("delete from workflownodeanalysisconfiguration where workflownodeanalysisid in (select workflownodeanalysisid from workflownodeanalysis where workflownodeid = any(@ids));"
                + " delete from workflownodeanalysis where workflownodeid = any(@ids);"
                + " delete from workflownodelabel where workflownodeid = any(@ids);"
                + " delete from workflownodecostitem where workflownodeid = any(@ids);"
                + " delete from " + Table + " where workflownodeid = any(@ids)", new { ids }, dbTransaction);
        }
    }
}
