/*
 * Holds one rollover rule for a location: the starting unit, a comparison, a value, an operand, a
 * factor, an equation and the new unit, with every rule part kept as a string.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Rollover
    {
        /// <summary>
        /// Key marks RollerID as the entity key; its name does not follow the ClassNameID pattern
        /// that the other entities here use.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        public int RollerID { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public int LocationID { get; set; }
        public int UnitID { get; set; }
        public string Compare { get; set; }
        public string PValue { get; set; }
        public string Operand { get; set; }
        public string Factor { get; set; }
        public int NewUnitID { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string Equation { get; set; }
    }
}
