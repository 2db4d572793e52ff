/*
 * Holds one QC rule of a sample template configuration as plain settable properties with no logic.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class SampleTemplateConfigurationQCRuleSO
    {
        public int RCount { get; set; }
        public int SampleTemplateConfigurationQCRuleID { get; set; }
        public int SampleTemplateConfigurationID { get; set; }
        public int Sequence { get; set; }
        /// <summary>
        /// Equation and ErrorMessage are plain text; nothing here parses or evaluates the equation.
        /// </summary>
        public string Equation { get; set; }
        public string ErrorMessage { get; set; }
        public int QCRuleMethodID { get; set; }
        /// <summary>
        /// TargetCategory, TargetColumn and FlagColour are strings, and nothing here checks them
        /// against the configuration's display fields.
        /// </summary>
        public string TargetCategory { get; set; }
        public string TargetColumn { get; set; }
        public string FlagColour { get; set; }
        public int LocationID { get; set; }
        public int Flags { get; set; }
        public bool Active { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
    }
}
