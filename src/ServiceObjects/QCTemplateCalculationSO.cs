/*
 * Holds one QC template calculation header, which detail rows refer back to through
 * QCTemplateCalculationID. It carries a name, description and Type string, the location and client
 * it is scoped to, an Active switch, flags and audit stamps.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class QCTemplateCalculationSO
    {
        public int RCount { get; set; }
        public int QCTemplateCalculationID { get; set; }
        public int LocationID { get; set; }
        public int ClientID { get; set; }
        public string QCTemplateCalculationName { get; set; }
        public string QCTemplateCalculationDescription { get; set; }
        public string Type { get; set; }
        public int Flags { get; set; }
        public bool Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
    }
}
