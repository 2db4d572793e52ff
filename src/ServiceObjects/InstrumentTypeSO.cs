/*
 * Carries one instrument type of a location as an int id and a name string, with audit stamps and
 * no checks.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class InstrumentTypeSO
    {
        public int InstrumentTypeID { get; set; }
        public string InstrumentType { get; set; }
        public int Flags { get; set; }
        public int LocationID { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
    }
}
