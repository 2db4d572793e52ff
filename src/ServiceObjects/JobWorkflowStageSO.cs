/*
 * Describes one stage of a workflow at a location, with its stage name, description, ETA and
 * ClientETA text, and two approval pairs, ApprovedBy/On and ClientApprovedBy/On. ETA and ClientETA
 * are strings, so no date parsing happens here, and every DateTime is nullable.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class JobWorkflowStageSO
    {
        public int RCount { get; set; }
        public int JobWorkflowStageID { get; set; }
        public int WorkflowStageID { get; set; }
        public int WorkflowID { get; set; }
        public int LocationID { get; set; }
        public string Stage { get; set; }
        public string Description { get; set; }
        public string ETA { get; set; }
        public string ClientETA { get; set; }
        public int Flags { get; set; }
        public string ApprovedBy { get; set; }
        public DateTime? ApprovedOn { get; set; }
        public string ClientApprovedBy { get; set; }
        public DateTime? ClientApprovedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
    }
}
