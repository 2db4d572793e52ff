/*
 * Holds the header of a tracking process template as plain properties: name, description,
 * location, flags, an active switch and created and updated stamps.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class TrackingProcessTemplateMasterSO
    {
        public int RCount { get; set; }
        public int TrackingProcessTemplateID { get; set; }
        public string TrackingProcessTemplateName { get; set; }
        public string Description { get; set; }
        public int LocationID { get; set; }
        public int Flags { get; set; }
        public bool Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        /// <summary>
        /// ActionRequired is a free string, and nothing here limits which values it may hold.
        /// </summary>
        public string ActionRequired { get; set; }
    }
}
