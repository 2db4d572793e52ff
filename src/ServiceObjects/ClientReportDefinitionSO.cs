/*
 * Holds one client's report definition for a ReportType and location, with two parallel groups of
 * copy settings held as strings.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class ClientReportDefinitionSO
    {
        public int RCount { get; set; }
        public bool Active { get; set; }
        public int ClientID { get; set; }
        public int ClientReportDefinitionID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// The E_ and H_ groups each have five strings with matching suffixes (Blanks, Checks,
        /// Repeats, Sampe, StdrCRM); this class keeps no link between the groups, so each property
        /// is read and written on its own.
        /// </summary>
        public string E_CopyReportBlanks { get; set; }
        public string E_CopyReportChecks { get; set; }
        public string E_CopyReportRepeats { get; set; }
        public string E_CopyReportSampe { get; set; }
        public string E_CopyReportStdrCRM { get; set; }
        public int Flags { get; set; }
        public string H_CopyReportBlanks { get; set; }
        public string H_CopyReportChecks { get; set; }
        public string H_CopyReportRepeats { get; set; }
        public string H_CopyReportSampe { get; set; }
        public string H_CopyReportStdrCRM { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public string ReportType { get; set; }
    }
}
