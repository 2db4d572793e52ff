/*
 * Holds one row linking a QC rule method to a sample category through two int IDs, with audit
 * fields.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class QCRuleMethodDetailSO
    {
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int Flags { get; set; }
        public int QCRuleMethodDetailID { get; set; }
        public int QCRuleMethodID { get; set; }
        public int SampleCategoryID { get; set; }
    }
}
