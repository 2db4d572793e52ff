/*
 * Holds an equation type with an ID, a name, Flags, an Active switch and audit fields; EquationSO
 * refers to it through EquationTypeID, and it has no RCount or LocationID.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class EquationTypeSO
    {
        public bool Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int EquationTypeID { get; set; }
        public string EquationTypeName { get; set; }
        public int Flags { get; set; }
    }
}
