/*
 * Loads the labels of several workflow nodes at once: the comma-separated IDs are trimmed, parsed
 * to ints and matched against workflownodeid, ordered by label ID.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class WorkflowNodeLabelDataController : DataController<WorkflowNodeLabel>
    {
        /// <summary>ids: comma-separated ("3,8").</summary>
        public List<WorkflowNodeLabel> GetManyWorkFlowNodeLabelByWorkFlowNodeIds(string ids, DbTransaction dbTransaction = null)
        {
            // A non-numeric ID throws FormatException; a string with no IDs matches no rows.
            return Query("select * from " + Table + " where workflownodeid = any(@ids) order by workflownodelabelid", new { ids = ids.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(i => int.Parse(i.Trim())).ToArray() }, dbTransaction);
        }
    }
}
