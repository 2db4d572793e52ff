/*
 * Holds one unit type with its name, description, flags and created and updated stamps. UnitSO
 * carries a nullable int UnitTypeID of the same type.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class UnitTypeSO
    {
        public int RCount { get; set; }
        public int UnitTypeID { get; set; }
        public string UnitTypeName { get; set; }
        public string UnitTypeDescription { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public int Flags { get; set; }
    }
}
