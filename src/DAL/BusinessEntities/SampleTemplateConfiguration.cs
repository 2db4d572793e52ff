/*
 * Holds one sample template configuration for a location with three child lists: display entries,
 * filters and QC rules, and each of those rows carries this configuration's ID.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SampleTemplateConfiguration
    {
        public int RCount { get; set; }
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
        /// The lists are null on a new instance and this class never fills them, so code must set
        /// or check them before use.
        /// </summary>
        public System.Collections.Generic.List<SampleTemplateConfigurationDisplay> SampleTemplateConfigurationDisplayList { get; set; }
        public System.Collections.Generic.List<SampleTemplateConfigurationFilter> SampleTemplateConfigurationFilterList { get; set; }
        public System.Collections.Generic.List<SampleTemplateConfigurationQCRule> SampleTemplateConfigurationQCRuleList { get; set; }
    }
}
