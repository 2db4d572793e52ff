/*
 * Holds one SQC action rule item as plain settable properties with no logic, linking a rule, a
 * data point type and an action by id values only.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class SQCActionRuleItemSO
    {
        public int RCount { get; set; }
        public int SQCActionRuleItemID { get; set; }
        public int SQCActionRuleID { get; set; }
        public int DataPointTypeID { get; set; }
        public int SQCActionID { get; set; }
        /// <summary>
        /// Expression is plain text and is not validated here.
        /// </summary>
        public string Expression { get; set; }
        /// <summary>
        /// Sequence is just an int; nothing here keeps items ordered or unique.
        /// </summary>
        public int Sequence { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
