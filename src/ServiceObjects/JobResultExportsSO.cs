/*
 * Carries one job-result export record between layers as a plain mutable holder with no behaviour
 * or validation. CreatedOn, ExportedOn and LastUpdatedOn are nullable, so null marks a time never
 * recorded, while unset int and bool fields read as 0 and false.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class JobResultExportsSO
    {
        public int RCount { get; set; }
        public bool Active { get; set; }
        public int ClientID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string Destination { get; set; }
        public string ExportedBy { get; set; }
        public DateTime? ExportedOn { get; set; }
        public string ExportFileType { get; set; }
        public int Flags { get; set; }
        public bool IsSent { get; set; }
        public int JobID { get; set; }
        public int JobResultExportsID { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public string ResultFileName { get; set; }
        public string ResultOutputPath { get; set; }
        public string TransmissionTypeFlag { get; set; }
        public string ErrorMessage { get; set; }
    }
}
