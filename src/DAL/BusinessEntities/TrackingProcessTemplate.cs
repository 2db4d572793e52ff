/*
 * Holds one step of a tracking process template, pairing a process with a child process at a
 * sequence position, with a location, flags and nullable audit stamps.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class TrackingProcessTemplate
    {
        public int RCount { get; set; }
        /// <summary>
        /// The key is the auto ID, not TrackingProcessTemplateID, so as far as this mapping goes
        /// several rows can share one template ID.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        public int TrackingProcessTemplateAutoID { get; set; }
        public int TrackingProcessTemplateID { get; set; }
        public int TrackingProcessID { get; set; }
        public int TrackingChildProcessID { get; set; }
        public int Sequence { get; set; }
        public int Flags { get; set; }
        public string TrackingProcessTemplateName { get; set; }
        public int LocationID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string ActionRequired { get; set; }
    }
}
