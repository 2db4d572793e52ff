/*
 * Holds one unit of measure with its abbreviation, name, active switch, location and audit stamps.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class UnitSO
    {
        public int RCount { get; set; }
        public int UnitID { get; set; }
        public bool Active { get; set; }
        public string UnitAbbreviation { get; set; }
        public string UnitName { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        /// <summary>
        /// UnitTypeID is nullable, so a unit can exist with no type link.
        /// </summary>
        public int? UnitTypeID { get; set; }
    }
}
