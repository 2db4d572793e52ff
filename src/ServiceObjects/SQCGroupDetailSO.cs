/*
 * Holds one detail row of an SQC group as plain settable properties with no behaviour.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class SQCGroupDetailSO
    {
        public int RCount { get; set; }
        public long SQCGroupDetailID { get; set; }
        /// <summary>
        /// SQCGroupDetailID and SQCGroupID are long, while the record ids below are int.
        /// </summary>
        public long SQCGroupID { get; set; }
        public string SQCFunction { get; set; }
        public int Sequence { get; set; }
        /// <summary>
        /// The Primary and Secondary pairs each join a text value with an int record id; nothing
        /// here checks that the two agree, and an unset id reads 0.
        /// </summary>
        public string PrimaryBelongsTo { get; set; }
        public int PrimaryRecordID { get; set; }
        public string SecondaryBelongTo { get; set; }
        public int SecondaryRecordID { get; set; }
        public string Description { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
