using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobWorkflowNodeDataController : DataController<JobWorkflowNode>
    {
        /// <summary>JobWorkflowService searches by the job in SearchBigInts[0].</summary>
        protected override string[] SearchBigIntColumns { get { return new[] { "JobID" }; } }

        /// <summary>
        /// The nodes whose field (a node's own id, or the id of a sample of its job) is listed in the
        /// XML, kept to the location and to nodes carrying the flags when given.
        /// </summary>
        public List<JobWorkflowNode> GetManyJobWorkflowNodeByCustomIDs(string xml, JobWorkflowNodeGetMany field, int? locationID = null, int? flags = null, DbTransaction dbTransaction = null)
        {
            long[] ids = System.Xml.Linq.XElement.Parse(xml).Elements().Select(e => long.Parse(e.Value.Trim())).ToArray();
            string match = field == JobWorkflowNodeGetMany.JobWorkflowNodeID ? "n.jobworkflownodeid = any(@ids)"
                : "n.jobid in (select s.jobid from sample s where s.sampleid = any(@ids))";
            return Query("select n.* from " + Table + " n where " + match + " and (@locationID is null or n.locationid = @locationID)"
                + " and (@flags is null or (n.flags & @flags) = @flags) order by n.sequence, n.jobworkflownodeid", new { ids, locationID, flags }, dbTransaction);
        }

        /// <summary>Inserts the node with its analyses (and their configurations), labels and cost items, keyed by the new node's id, in one transaction.</summary>
        public override JobWorkflowNode InsertOne(JobWorkflowNode item, DbTransaction dbTransaction = null)
        {
            return InTransaction(dbTransaction, transaction =>
            {
                JobWorkflowNode stored = base.InsertOne(item, transaction);
                foreach (JobWorkflowNodeAnalysis analysis in item.JobWorkflowNodeAnalysisList)
                {
                    analysis.JobWorkflowNodeID = stored.JobWorkflowNodeID;
                    int analysisID = new JobWorkflowNodeAnalysisDataController().InsertOne(analysis, transaction).JobWorkflowNodeAnalysisID;
                    analysis.JobAnalysisConfigurationList.ForEach(c => c.JobWorkflowNodeAnalysisID = analysisID);
                    new JobWorkflowNodeAnalysisConfigurationDataController().InsertMany(analysis.JobAnalysisConfigurationList, transaction);
                }
                item.JobWorkflowNodeLabelList.ForEach(l => l.JobWorkflowNodeID = stored.JobWorkflowNodeID);
                new JobWorkflowNodeLabelDataController().InsertMany(item.JobWorkflowNodeLabelList, transaction);
                item.JobWorkflowNodeCostItemList.ForEach(c => c.JobWorkflowNodeID = stored.JobWorkflowNodeID);
                new JobWorkflowNodeCostItemDataController().InsertMany(item.JobWorkflowNodeCostItemList, transaction);
                return stored;
            });
        }

        /// <summary>Updates the nodes in one transaction.</summary>
        public List<JobWorkflowNode> UpdateJobWorkflowNodesXML(List<JobWorkflowNode> items, DbTransaction dbTransaction = null)
        {
            return UpdateManyXML(items, dbTransaction);
        }

        /// <summary>Deletes the node with its analyses (and their configurations), labels and cost items, in one transaction.</summary>
        public void DeleteOneCustom(JobWorkflowNode item, DbTransaction dbTransaction = null)
        {
            if (dbTransaction == null)
            {
                InTransaction(dbTransaction, transaction => { DeleteOneCustom(item, transaction); return true; });
                return;
            }
            Execute("delete from jobworkflownodeanalysisconfiguration where jobworkflownodeanalysisid in (select jobworkflownodeanalysisid from jobworkflownodeanalysis where jobworkflownodeid = @id);"
                + " delete from jobworkflownodeanalysis where jobworkflownodeid = @id; delete from jobworkflownodelabel where jobworkflownodeid = @id;"
                + " delete from jobworkflownodecostitem where jobworkflownodeid = @id; delete from " + Table + " where jobworkflownodeid = @id",
                new { id = item.JobWorkflowNodeID }, dbTransaction);
        }
    }
}
