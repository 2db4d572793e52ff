/*
 * Holds one filter row of a sample template configuration as plain settable properties with no
 * logic.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class SampleTemplateConfigurationFilterSO
    {
        public int RCount { get; set; }
        public int SampleTemplateConfigurationFilterID { get; set; }
        public int SampleTemplateConfigurationID { get; set; }
        public string Category { get; set; }
        public string Field { get; set; }
        /// <summary>
        /// Operator, Value and AndOr are free text; nothing here checks them against a fixed set or
        /// parses Value.
        /// </summary>
        public string Operator { get; set; }
        public string Value { get; set; }
        /// <summary>
        /// Sequence is a plain int; nothing here keeps filter rows ordered or unique.
        /// </summary>
        public int Sequence { get; set; }
        public string AndOr { get; set; }
        public int LocationID { get; set; }
        public int Flags { get; set; }
        public bool Active { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
    }
}
