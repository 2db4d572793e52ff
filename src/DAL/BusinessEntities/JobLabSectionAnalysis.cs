/*
 * Carries one row of lab section, scheme and status names with an approval date for a job; JobID
 * is int here, not long as on Job.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobLabSectionAnalysis
    {
        public int LabSectionID { get; set; }
        public int JobID { get; set; }
        public string LabSectionName { get; set; }
        public string SchemeName { get; set; }
        public string StatusName { get; set; }
        public DateTime? DateApproved { get; set; }
        public string Reportable { get; set; }
    }
}
