/*
 * Holds one detail row of a queued email, linking it to a record, as plain settable properties
 * with no behaviour.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class EmailSpoolerDetail
    {
        public int RCount { get; set; }
        public int EmailSpoolerDetailID { get; set; }
        /// <summary>
        /// Points back to the queued email by EmailSpoolerID only; nothing here checks that it
        /// exists.
        /// </summary>
        public int EmailSpoolerID { get; set; }
        public int LocationID { get; set; }
        public string BelongsTo { get; set; }
        public int RecordID { get; set; }
        public int Flags { get; set; }
        public bool Active { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
