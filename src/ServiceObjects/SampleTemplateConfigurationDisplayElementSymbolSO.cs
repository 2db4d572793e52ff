/*
 * Holds one element symbol shown by a sample template display, as plain settable properties with
 * no logic.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class SampleTemplateConfigurationDisplayElementSymbolSO
    {
        public int RCount { get; set; }
        public int SampleTemplateConfigurationDisplayElementSymbolID { get; set; }
        /// <summary>
        /// The parent display is linked only by this id; SampleTemplateConfigurationDisplaySO holds
        /// these objects in a list, but nothing checks that the id matches the display holding it.
        /// </summary>
        public int SampleTemplateConfigurationDisplayID { get; set; }
        public string ElementSymbol { get; set; }
        public string Caption { get; set; }
        /// <summary>
        /// Sequence is a plain int; nothing here keeps symbols ordered or unique.
        /// </summary>
        public int Sequence { get; set; }
        public int LocationID { get; set; }
        public int Flags { get; set; }
        public bool Active { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
    }
}
