/*
 * Attaches a caveat to a record named by BelongsTo and RecordID within a job, location and
 * division, carrying the caveat code and text, a SequenceNo string, JSONData and audit fields.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ObjectToCaveat
    {
        public int RCount { get; set; }
        public int ObjectToCaveatID { get; set; }
        public int DivisionID { get; set; }
        public int LocationID { get; set; }
        public int JobID { get; set; }
        public int CaveatID { get; set; }
        public string BelongsTo { get; set; }
        public string RecordID { get; set; }
        public string CaveatText { get; set; }
        public int Flags { get; set; }
        public string SequenceNo { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string ActionRequired { get; set; }
        public string CaveatCode { get; set; }
        public bool Active { get; set; }
        public string JSONData { get; set; }

        /// <summary>The BelongsTo of the caveats of a work item (a PreFormedHeader) and a work item detail.</summary>
        public const string WorkItemBelongsTo = "PreFormedHeader";
        /// <summary>
        /// Both names are const, so their text is compiled into calling code, and changing one
        /// means rebuilding those callers.
        /// </summary>
        public const string PreFormedHeaderDetailBelongsTo = "PreFormedHeaderDetail";
    }
}
