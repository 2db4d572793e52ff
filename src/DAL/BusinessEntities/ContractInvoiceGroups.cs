/*
 * Links a contract to an invoice group with a purchase order number, carrying only creation audit
 * fields.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ContractInvoiceGroups
    {
        public int RCount { get; set; }
        public int ContractInvoiceGroupsID { get; set; }
        public int ContractID { get; set; }
        public int InvoiceGroupID { get; set; }
        public string PurchaseOrderNo { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
    }
}
