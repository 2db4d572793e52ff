using System;

namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>
    /// Carries one variant of a test item check rule, naming a Target string and a SchemeID, with
    /// no logic.
    /// </summary>
    public class SpecTestItemVariantSO
    {
        public int RCount { get; set; }
        public int SpecTestItemVariantID { get; set; }
        public int SpecTestItemCheckRuleID { get; set; }
        public int SpecID { get; set; }
        public string Target { get; set; }
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        /// <summary>
        /// A plain int, so no scheme reads 0.
        /// </summary>
        public int SchemeID { get; set; }
        public string ActionRequired { get; set; }
    }
}
