/*
 * Top level of the invoice calculation config: ties a cost item category to a work type, and
 * details refer back to it through InvoiceCalConfigID.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class InvoiceCalConfigSO
    {
        public int RCount { get; set; }
        public int InvoiceCalConfigID { get; set; }
        public int CostItemCategoryID { get; set; }
        public int WorkTypeID { get; set; }
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
    }
}
