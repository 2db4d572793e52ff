/*
 * Holds one sample template configuration together with its display, filter and QC rule lists,
 * with no logic.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class SampleTemplateConfigurationSO
    {
        public int RCount { get; set; }
        /// <summary>
        /// Children refer back to this record by their own SampleTemplateConfigurationID, which
        /// this type does not set or check.
        /// </summary>
        public int SampleTemplateConfigurationID { get; set; }
        public string SampleTemplateConfigurationName { get; set; }
        public string SampleTemplateConfigurationDescription { get; set; }
        public int LocationID { get; set; }
        public int Flags { get; set; }
        public bool Active { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// The three child lists are null until assigned, so readers must handle null as well as
        /// empty; nothing here keeps them ordered by their Sequence values.
        /// </summary>
        public System.Collections.Generic.List<SampleTemplateConfigurationDisplaySO> SampleTemplateConfigurationDisplayList { get; set; }
        public System.Collections.Generic.List<SampleTemplateConfigurationFilterSO> SampleTemplateConfigurationFilterList { get; set; }
        public System.Collections.Generic.List<SampleTemplateConfigurationQCRuleSO> SampleTemplateConfigurationQCRuleList { get; set; }
    }
}
