/*
 * Holds one caveat: its code, description, text, type and subtype, scoped by division, location
 * and reporting template and ordered by an integer Sequence. JSONData is a raw string that nothing
 * here parses.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class CaveatSO
    {
        public int RCount { get; set; }
        public int CaveatID { get; set; }
        public string CaveatCode { get; set; }
        public string CaveatDescription { get; set; }
        public string CaveatText { get; set; }
        public int DivisionID { get; set; }
        public int LocationID { get; set; }
        public string CaveatType { get; set; }
        public string CaveatSubType { get; set; }
        public bool Active { get; set; }
        /// <summary>
        /// Sequence is an integer, so unlike the text sequence fields on other objects it sorts
        /// numerically.
        /// </summary>
        public int Sequence { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string ActionRequired { get; set; }
        public int ReportingTemplateID { get; set; }
        public string JSONData { get; set; }
    }
}
