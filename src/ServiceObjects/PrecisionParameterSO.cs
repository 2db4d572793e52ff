/*
 * Holds one precision parameter definition as plain properties with no logic. It can point to a
 * parent through ParentPrecisionParameterID.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class PrecisionParameterSO
    {
        public int RCount { get; set; }
        public int PrecisionParameterID { get; set; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public string FieldValue { get; set; }
        public string DataType { get; set; }
        public string EntryType { get; set; }
        /// <summary>
        /// ListSource, DataType and EntryType are free strings that are not checked here.
        /// </summary>
        public string ListSource { get; set; }
        public int Sequence { get; set; }
        /// <summary>
        /// BelongsTo and RecordID are both free strings, so a numeric key must be turned into text
        /// before it is stored in RecordID.
        /// </summary>
        public string BelongsTo { get; set; }
        public string RecordID { get; set; }
        public int Flags { get; set; }
        public bool Active { get; set; }
        public int DivisionID { get; set; }
        public int LocationID { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// ParentPrecisionParameterID reads 0 when unset, and nothing here checks that the parent
        /// exists or differs from this record.
        /// </summary>
        public int ParentPrecisionParameterID { get; set; }
        public string ActionRequired { get; set; }
    }
}
