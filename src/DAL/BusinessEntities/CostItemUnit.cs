/*
 * Names a cost item unit by full name and abbreviation at a location, with an active switch and
 * audit fields. CostItem and ContractDetail refer to it by CostItemUnitID.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class CostItemUnit
    {
        public int RCount { get; set; }
        public bool Active { get; set; }
        public int CostItemUnitID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public string UnitAbbreviation { get; set; }
        public string UnitName { get; set; }
    }
}
