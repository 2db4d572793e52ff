using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobWorkflowNodeLabelDataController : DataController<JobWorkflowNodeLabel>
    {
        /// <summary>
        /// The labels whose field (a label's own id, its node's id, or the id of a sample of the
        /// node's job) is listed in the XML, kept to the location and to labels carrying the flags when given.
        /// </summary>
        public List<JobWorkflowNodeLabel> GetManyJobWorkflowNodeLabelByCustomIDs(string xml, JobWorkflowNodeLabelGetMany field, int? locationID = null, int? flags = null, DbTransaction dbTransaction = null)
        {
            long[] ids = System.Xml.Linq.XElement.Parse(xml).Elements().Select(e => long.Parse(e.Value.Trim())).ToArray();
            string match = field == JobWorkflowNodeLabelGetMany.JobWorkflowNodeLabelID ? "l.jobworkflownodelabelid = any(@ids)"
                : field == JobWorkflowNodeLabelGetMany.JobWorkflowNodeID ? "l.jobworkflownodeid = any(@ids)"
                : "l.jobworkflownodeid in (select n.jobworkflownodeid from jobworkflownode n join sample s on s.jobid = n.jobid where s.sampleid = any(@ids))";
            return Query("select l.* from " + Table + " l where " + match + " and (@locationID is null or l.locationid = @locationID)"
                + " and (@flags is null or (l.flags & @flags) = @flags) order by l.jobworkflownodelabelid", new { ids, locationID, flags }, dbTransaction);
        }
    }
}
