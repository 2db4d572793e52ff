/*
 * Holds one entry in a standard set: the StandardID, its StandardSequence, a name, SetType,
 * BelongsTo and RecordID strings, an Active switch and audit fields.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class StandardSetDetail
    {
        public int RCount { get; set; }
        public bool Active { get; set; }
        public int StandardSetDetailID { get; set; }
        public int StandardSetID { get; set; }
        public int StandardID { get; set; }
        /// <summary>
        /// StandardSequence is a plain int, so entries with no sequence set all read 0.
        /// </summary>
        public int StandardSequence { get; set; }
        public string BelongsTo { get; set; }
        /// <summary>
        /// RecordID is a string, unlike the int IDs elsewhere on this record.
        /// </summary>
        public string RecordID { get; set; }
        public string StandardSetDetailName { get; set; }
        public string SetType { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public string ActionRequired { get; set; }
    }
}
