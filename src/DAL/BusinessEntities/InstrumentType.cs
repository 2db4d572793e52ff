using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Names one instrument type for a location, with flags and audit stamps. It has no RCount
    /// member.
    /// </summary>
    public class InstrumentType
    {
        public int InstrumentTypeID { get; set; }
        public string InstrumentTypeName { get; set; }
        public int Flags { get; set; }
        public int LocationID { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
    }
}
