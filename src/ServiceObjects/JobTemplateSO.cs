/*
 * Describes one job template that can be bound to a client and to a job, with its workflow, work
 * type and acceptance details.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class JobTemplateSO
    {
        public int RCount { get; set; }
        public int JobTemplateID { get; set; }
        public int LocationID { get; set; }
        public int? ClientID { get; set; }
        public string JobTemplateName { get; set; }
        public string JobTemplateDescription { get; set; }
        public bool Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        /// <summary>
        /// Unlike most holders here, Flags, ClientID and JobID are nullable, so null marks a
        /// missing value as distinct from zero.
        /// </summary>
        public int? Flags { get; set; }
        public int WorkFlowID { get; set; }
        public long? JobID { get; set; }
        public string LabDefault { get; set; }
        public int WorkTypeID { get; set; }
        public string AcceptedBy { get; set; }
        public DateTime? AcceptedOn { get; set; }
        /// <summary>
        /// Both nested objects stay null until a caller assigns them.
        /// </summary>
        public JobSO JobSO { get; set; }
        public ClientSO ClientSO { get; set; }
    }
}
