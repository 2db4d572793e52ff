/*
 * Prices one cost item within a contract. It repeats the cost fields of CostItem (category, unit,
 * code, description, amount, and object value, type and key) next to a CostItemID, so a detail row
 * holds its own values apart from the item it refers to. It adds a discount with its type and an
 * item number.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ContractDetail
    {
        public int RCount { get; set; }
        public int ContractDetailID { get; set; }
        public int ContractID { get; set; }
        public int CostItemCategoryID { get; set; }
        public int CostItemUnitID { get; set; }
        public string CostCode { get; set; }
        public string CostDesc { get; set; }
        public decimal? CostAmount { get; set; }
        public string ObjectVal { get; set; }
        public string ObjectType { get; set; }
        public string ObjectKey { get; set; }
        public bool Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int Flags { get; set; }
        public int CostItemID { get; set; }
        public string Discount { get; set; }
        public string DiscountType { get; set; }
        public string FlexItemNumber { get; set; }
    }
}
