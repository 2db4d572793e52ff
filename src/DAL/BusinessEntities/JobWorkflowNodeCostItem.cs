/*
 * Describes one cost item attached to a job workflow node: its category, unit, code, description
 * and amount, an ObjectVal, ObjectType and ObjectKey triple, an Active switch and audit fields. It
 * can be built empty and filled through its setters, or filled in one call by the full
 * constructor, which copies each argument to the property of the same name.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobWorkflowNodeCostItem
    {
        public int RCount { get; set; }
        public int JobWorkflowNodeCostItemID { get; set; }
        public int JobWorkflowNodeID { get; set; }
        public int CostItemID { get; set; }
        public int CostItemCategoryID { get; set; }
        public int CostItemUnitID { get; set; }
        public string CostCode { get; set; }
        public string CostDesc { get; set; }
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
        
        /// <summary>
        /// Declaring the full constructor removes the implicit default one, so this empty
        /// constructor keeps new JobWorkflowNodeCostItem() and object initialisers working; every
        /// property keeps its default value.
        /// </summary>
        public JobWorkflowNodeCostItem() { }
        
        /// <summary>
        /// Arguments are positional and include seven ints and seven strings, so swapping two of
        /// the same type is not caught by the compiler; RCount is not among them and stays 0.
        /// </summary>
        public JobWorkflowNodeCostItem(int jobWorkflowNodeCostItemID, int jobWorkflowNodeID, int costItemID, int costItemCategoryID, int costItemUnitID, string costCode, string costDesc, decimal? costAmount, string objectVal, string objectType, string objectKey, bool active, int flags, int locationID, DateTime? createdOn, string createdBy, DateTime? lastUpdatedOn, string lastUpdatedBy)
        {
            JobWorkflowNodeCostItemID = jobWorkflowNodeCostItemID;
            JobWorkflowNodeID = jobWorkflowNodeID;
            CostItemID = costItemID;
            CostItemCategoryID = costItemCategoryID;
            CostItemUnitID = costItemUnitID;
            CostCode = costCode;
            CostDesc = costDesc;
            CostAmount = costAmount;
            ObjectVal = objectVal;
            ObjectType = objectType;
            ObjectKey = objectKey;
            Active = active;
            Flags = flags;
            LocationID = locationID;
            CreatedOn = createdOn;
            CreatedBy = createdBy;
            LastUpdatedOn = lastUpdatedOn;
            LastUpdatedBy = lastUpdatedBy;
        }
    }
}
