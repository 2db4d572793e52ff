/*
 * Carries source system settings with no logic; SourceSystemID is long, and LastUpdated is a
 * string while CreatedOn is a nullable DateTime, so the two stamps need different handling.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class SourceSystemSO
    {
        public int RCount { get; set; }
        public long SourceSystemID { get; set; }
        public string SourceSystemName { get; set; }
        public string UserName { get; set; }
        public string UserPassward { get; set; }
        public string ConnectionString { get; set; }
        public string MethodType { get; set; }
        public int Flags { get; set; }
        public bool Active { get; set; }
        public string LastUpdated { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
    }
}
