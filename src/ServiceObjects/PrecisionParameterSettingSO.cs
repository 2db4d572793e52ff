/*
 * Holds one precision parameter setting as plain properties with no logic. It can point to a
 * parent through ParentPrecisionParameterSettingID.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class PrecisionParameterSettingSO
    {
        public int RCount { get; set; }
        public int PrecisionParameterSettingID { get; set; }
        public string Type { get; set; }
        public string StoreIn { get; set; }
        /// <summary>
        /// Condition and Expression are kept as plain text; this class does not evaluate them.
        /// </summary>
        public string Condition { get; set; }
        public string Expression { get; set; }
        public int UnitID { get; set; }
        public string DisplayFormat { get; set; }
        public int Sequence { get; set; }
        /// <summary>
        /// BelongsTo and RecordID are both strings, so a numeric key must be turned into text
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
        /// ParentPrecisionParameterSettingID reads 0 when unset, and nothing here checks that the
        /// parent exists.
        /// </summary>
        public int ParentPrecisionParameterSettingID { get; set; }
        public string ActionRequired { get; set; }
    }
}
