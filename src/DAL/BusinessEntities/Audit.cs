/*
 * Holds one audit record whose job, result, sample, worksheet message, element, standard, sample
 * configuration and lab section snapshots are kept as separate strings; the class neither parses
 * nor checks them.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Audit
    {
        public int RCount { get; set; }
        public string AuditDescription { get; set; }
        public int AuditID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// JobID is a plain int and reads 0 when a JSON argument omits it.
        /// </summary>
        public int JobID { get; set; }
        public string JobXML { get; set; }
        public int LocationID { get; set; }
        public string ResultXML { get; set; }
        public string SampleXML { get; set; }
        public string WorkSheetMessageXML { get; set; }
        public string JobElementXML { get; set; }
        public string JobStandardXML { get; set; }
        public string JobSampleConfigurationXML { get; set; }
        public string JobLabSectionXML { get; set; }
        public int Flags { get; set; }
        public string BelongsTo { get; set; }
    }
}
