/*
 * Holds one result of a legacy QC sample, tied to it by LegacyQCSampleID; the value is kept as
 * text in FormatedEntry beside ElementSymbol and UnitName, so no numeric form is held.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class LegacyQCSampleResult
    {
        public int RCount { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string ElementSymbol { get; set; }
        public string FormatedEntry { get; set; }
        public string UnitName { get; set; }
        public int LegacyQCSampleID { get; set; }
        public int LegacyQCSampleResultID { get; set; }
        public int Flags { get; set; }
    }
}
