/*
 * Holds one cost item on a job workflow node, with its category, unit, code, description and
 * amount, plus an ObjectVal, ObjectType and ObjectKey triple kept as plain strings.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class JobWorkflowNodeCostItemSO
    {
        public int RCount { get; set; }
        public int JobWorkflowNodeCostItemID { get; set; }
        public int JobWorkflowNodeID { get; set; }
        public int CostItemID { get; set; }
        public int CostItemCategoryID { get; set; }
        public int CostItemUnitID { get; set; }
        public string CostCode { get; set; }
        public string CostDesc { get; set; }
        /// <summary>
        /// CostAmount is a nullable decimal, so null means no amount was set, as distinct from 0;
        /// Active defaults to false.
        /// </summary>
        public decimal? CostAmount { get; set; }
        public string ObjectVal { get; set; }
        public string ObjectType { get; set; }
        public string ObjectKey { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public int LocationID { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
    }
}
