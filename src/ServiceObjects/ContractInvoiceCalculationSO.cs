/*
 * Row linking a contract, a work type and a cost item category to one invoice calculation detail;
 * only creation is audited, and there are no update fields.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class ContractInvoiceCalculationSO
    {
        public int RCount { get; set; }
        public int ContractInvoiceCalculationID { get; set; }
        public int ContractID { get; set; }
        public int WorkTypeID { get; set; }
        public int CostItemCategoryID { get; set; }
        public int InvoiceCalcConfigDetailID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
    }
}
