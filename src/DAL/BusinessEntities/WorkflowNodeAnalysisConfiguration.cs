/*
 * Names one configuration under a workflow node analysis, linked by WorkflowNodeAnalysisID, with
 * flags, location and audit fields.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class WorkflowNodeAnalysisConfiguration
    {
        public int RCount { get; set; }
        public int WorkflowNodeAnalysisConfigurationID { get; set; }
        public int WorkflowNodeAnalysisID { get; set; }
        public string ConfigurationName { get; set; }
        public int Flags { get; set; }
        public int LocationID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }

        /// <summary>
        /// Leaves every property at its default, so the class can still be built with new() and an
        /// object initializer.
        /// </summary>
        public WorkflowNodeAnalysisConfiguration() { }

        /// <summary>
        /// Copies each argument into the matching property. RCount is not a parameter, so it stays
        /// 0 when this constructor is used; the audit order is createdBy, createdOn, lastUpdatedBy,
        /// lastUpdatedOn.
        /// </summary>
        public WorkflowNodeAnalysisConfiguration(int workflowNodeAnalysisConfigurationID, int workflowNodeAnalysisID, string configurationName, int flags, int locationID, string createdBy, DateTime? createdOn, string lastUpdatedBy, DateTime? lastUpdatedOn)
        {
            WorkflowNodeAnalysisConfigurationID = workflowNodeAnalysisConfigurationID;
            WorkflowNodeAnalysisID = workflowNodeAnalysisID;
            ConfigurationName = configurationName;
            Flags = flags;
            LocationID = locationID;
            CreatedBy = createdBy;
            CreatedOn = createdOn;
            LastUpdatedBy = lastUpdatedBy;
            LastUpdatedOn = lastUpdatedOn;
        }
    }
}
