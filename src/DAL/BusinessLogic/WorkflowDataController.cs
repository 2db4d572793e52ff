/*
 * Deletes a workflow and everything under it: its node rows are loaded by workflow ID and removed
 * with their children before the workflow row, all on one transaction.
 */
using Dapper;
using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class WorkflowDataController : DataController<Workflow>
    {
        /// <summary>WorkflowService.WorkflowSearch reads the location from SearchInts[4].</summary>
        protected override string[] SearchIntColumns { get { return new[] { null, null, null, null, "LocationID" }; } }

        /// <summary>Deletes the workflow with all its nodes and their children.</summary>
        public void DeleteOneCustom(Workflow item, DbTransaction dbTransaction = null)
        {
            if (dbTransaction == null)
            {
                // With no transaction given, re-enters through InTransaction so every delete below
                // shares the transaction it supplies.
                InTransaction(dbTransaction, transaction => { DeleteOneCustom(item, transaction); return true; });
                return;
            }
            var nodes = new WorkflowNodeDataController();
            // Passing dbTransaction on keeps the node deletes in this transaction; a workflow with
            // no nodes gives an empty list that deletes nothing.
            nodes.DeleteManyCustom(Database.Run(dbTransaction, c => c.Query<WorkflowNode>("select * from workflownode where workflowid = @id", new { id = item.WorkflowID }, dbTransaction).ToList()), dbTransaction);
            DeleteOne(item, dbTransaction);
        }
    }
}
