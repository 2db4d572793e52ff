/*
 * Describes, for one invoice calculation config detail linked by InvoiceCalConfigDetailID, a table
 * and field naming a cost item, plus a query text, a label text and the owning location.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class InvoiceCalConfigCostItemIdentifySO
    {
        public int RCount { get; set; }
        public int InvoiceCalConfigCostItemIdentifyID { get; set; }
        public int InvoiceCalConfigDetailID { get; set; }
        public string TableName { get; set; }
        public string FieldName { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int LocationID { get; set; }
        public string SourceQuery { get; set; }
        public int Flags { get; set; }
        public string LabelText { get; set; }
    }
}
