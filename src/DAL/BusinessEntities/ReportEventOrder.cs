/*
 * Places one item of a report event in order: ItemOrder gives its position, and the row repeats
 * the item, event and batch IDs it sits under.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ReportEventOrder
    {
        public int RCount { get; set; }
        public int ReportEventOrderID { get; set; }
        public int ReportEventItemID { get; set; }
        public int ReportEventID { get; set; }
        public int ReportBatchEventID { get; set; }
        public int ItemOrder { get; set; }
        public string BelongsTo { get; set; }
        public int RecordID { get; set; }
        /// <summary>
        /// SchemeName, DigestCode and ElementSymbol are held as text next to the record reference;
        /// RecordID here is a plain int, not the nullable long used on ReportEventItem.
        /// </summary>
        public string SchemeName { get; set; }
        public string DigestCode { get; set; }
        public string ElementSymbol { get; set; }
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string ActionRequired { get; set; }
    }
}
