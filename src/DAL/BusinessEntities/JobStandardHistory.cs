/*
 * Carries one historical result for a standard within a job and sample: the reported entry with
 * its formatted and converted forms, the result unit, and the scheme, method and element it
 * belongs to, with flags and no logic.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobStandardHistory
    {
        public int RCount { get; set; }
        public string ConvertedResultValue { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int Flags { get; set; }
        public string JobName { get; set; }
        public int JobStandardHistoryID { get; set; }
        public string ReportedFormattedEntry { get; set; }
        public string ReportedResultEntry { get; set; }
        public int ReportedResultUnitID { get; set; }
        public int ResultID { get; set; }
        public string SampleName { get; set; }
        public int StandardCRMID { get; set; }
        public int SchemeID { get; set; }
        public string SchemeName { get; set; }
        public string MethodCode { get; set; }
        public string ElementSymbol { get; set; }
    }
}
