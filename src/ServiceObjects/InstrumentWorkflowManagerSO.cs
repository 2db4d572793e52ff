/*
 * Carries one workflow manager for an instrument type at a location: name, description, active
 * flag and audit stamps, as plain get/set properties.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class InstrumentWorkflowManagerSO
    {
        public int RCount { get; set; }
        /// <summary>
        /// Active is false on a new instance until set.
        /// </summary>
        public bool Active { get; set; }
        public int InstrumentTypeID { get; set; }
        public int InstrumentWorkflowManagerID { get; set; }
        public string InstrumentWorkflowManagerName { get; set; }
        public string InstrumentWorkflowManagerDescription { get; set; }
        public int LocationID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int Flags { get; set; }
    }
}
