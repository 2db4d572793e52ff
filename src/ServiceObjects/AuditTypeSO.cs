/*
 * Names one kind of audit, scoped to a location. AuditDetailSO carries a field of the same name,
 * AuditTypeID.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class AuditTypeSO
    {
        public int RCount { get; set; }
        public int AuditTypeID { get; set; }
        public string AuditTypeName { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
    }
}
