/*
 * Holds one SchemeID-LocationID pairing with creation audit fields only; Flag is a single string,
 * not the int Flags used by most sibling carriers.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class SchemeToLocationSO
    {
        public int RCount { get; set; }
        public int SchemeToLocationID { get; set; }
        public int SchemeID { get; set; }
        public int LocationID { get; set; }
        public string Flag { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string ActionRequired { get; set; }
    }
}
