/*
 * Attaches a record, named by BelongsTo and RecordID, to a contract with a sequence number.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ContractDetailExtended
    {
        public int RCount { get; set; }
        public int ContractDetailExtendedID { get; set; }
        public int ContractID { get; set; }
        public string BelongsTo { get; set; }
        public int RecordID { get; set; }
        /// <summary>
        /// SequenceNo is text, so a plain string sort places "10" before "9"; it has to be parsed
        /// to order rows numerically.
        /// </summary>
        public string SequenceNo { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string ActionRequired { get; set; }
    }
}
