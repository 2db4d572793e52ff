/*
 * Carries one named detail under an InvoiceCalConfigID with creation stamps; Flags is int?, so an
 * unset value stays null instead of reading as 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class InvoiceCalConfigDetail
    {
        public int RCount { get; set; }
        public int InvoiceCalConfigDetailID { get; set; }
        public int InvoiceCalConfigID { get; set; }
        public string InvoiceCalConfigDetailName { get; set; }
        public int? Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
    }
}
