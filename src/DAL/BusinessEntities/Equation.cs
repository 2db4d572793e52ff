/*
 * Holds one equation record, with type, element, prefix, description and body text, as plain
 * settable properties with no logic.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Equation
    {
        public bool Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int EquationID { get; set; }
        public int EquationTypeID { get; set; }
        public int ElementID { get; set; }
        public int Flags { get; set; }
        public int LocationID { get; set; }
        /// <summary>
        /// EquationData is stored as text, and this class neither parses nor evaluates it.
        /// </summary>
        public string EquationData { get; set; }
        public string EquationDescription { get; set; }
        public string EquationPrefix { get; set; }
        public int RCount { get; set; }
    }
}
