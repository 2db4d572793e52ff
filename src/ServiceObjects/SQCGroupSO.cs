/*
 * Holds one SQC group as plain settable properties with no logic.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class SQCGroupSO
    {
        public int RCount { get; set; }
        /// <summary>
        /// SQCGroupID is long, so detail rows that point back to it use a long too.
        /// </summary>
        public long SQCGroupID { get; set; }
        public string GroupName { get; set; }
        public int GroupTypeID { get; set; }
        /// <summary>
        /// BelongsTo is text and RecordID an int; nothing here ties the id to the text, and an
        /// unset RecordID reads 0.
        /// </summary>
        public string BelongsTo { get; set; }
        public int RecordID { get; set; }
        public int Sequence { get; set; }
        public int LocationID { get; set; }
        public int DivisionID { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
