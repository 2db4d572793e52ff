/*
 * Holds one display field of a sample template configuration, with its element symbols as a child
 * list, and no logic.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class SampleTemplateConfigurationDisplaySO
    {
        public int RCount { get; set; }
        public int SampleTemplateConfigurationDisplayID { get; set; }
        public int SampleTemplateConfigurationID { get; set; }
        public string SampleTemplateConfigurationDisplayCategory { get; set; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int SchemeID { get; set; }
        /// <summary>
        /// Value1 to Value4 are untyped strings whose meaning is not fixed by this type.
        /// </summary>
        public string Value1 { get; set; }
        public string Value2 { get; set; }
        public string Value3 { get; set; }
        public string Value4 { get; set; }
        /// <summary>
        /// Sequence is a plain int; nothing here keeps entries ordered or unique.
        /// </summary>
        public int Sequence { get; set; }
        public int LocationID { get; set; }
        public int Flags { get; set; }
        public bool Active { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// The list is null until assigned; each child carries its own parent id, which this type
        /// does not set.
        /// </summary>
        public System.Collections.Generic.List<SampleTemplateConfigurationDisplayElementSymbolSO> SampleTemplateConfigurationDisplayElementSymbolList { get; set; }
    }
}
