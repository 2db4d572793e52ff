/*
 * Holds one QC template for a location: its name, description, digest codes, analysis codes and
 * Blank1STDCode, each kept as a single string. It also has an Active switch, flags and audit
 * stamps, and QCTemplateDetailSO rows tie calculations to it by QCTemplateID.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class QCTemplateSO
    {
        public int RCount { get; set; }
        public int QCTemplateID { get; set; }
        public int LocationID { get; set; }
        public string QCTemplateName { get; set; }
        public string QCTemplateDescription { get; set; }
        public string DigestCodes { get; set; }
        public string AnalysisCodes { get; set; }
        public string Blank1STDCode { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
    }
}
