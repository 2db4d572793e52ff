using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Holds one audit line tied to Audit by AuditID and typed by AuditTypeID, and also carries
    /// AuditDescription, JobID and JobName, which Audit holds in part; nothing here keeps the
    /// copies in step.
    /// </summary>
    public class AuditDetail
    {
        public int RCount { get; set; }
        public int AuditDetailID { get; set; }
        public int AuditID { get; set; }
        public int AuditTypeID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string Description { get; set; }
        public string EventType { get; set; }
        public int EventID { get; set; }
        public string AuditDescription { get; set; }
        public int JobID { get; set; }
        public string JobName { get; set; }
    }
}
