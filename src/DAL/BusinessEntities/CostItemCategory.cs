/*
 * Names a cost item category by code and description, with an active switch, flags and audit
 * fields. CostItem, ContractDetail and Contract refer to it by CostItemCategoryID.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class CostItemCategory
    {
        public int RCount { get; set; }
        public bool Active { get; set; }
        public string CostItemCategoryCode { get; set; }
        public string CostItemCategoryDesc { get; set; }
        public int CostItemCategoryID { get; set; }
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
    }
}
