/*
 * Links one SchemeID to one LocationID under its own SchemeToLocationID, with a string Flag and
 * creation audit fields.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SchemeToLocation
    {
        public int RCount { get; set; }
        public int SchemeToLocationID { get; set; }
        public int SchemeID { get; set; }
        public int LocationID { get; set; }
        public string Flag { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
    }
}
