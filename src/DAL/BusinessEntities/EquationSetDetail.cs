/*
 * Holds one equation entry within an equation set as plain properties with no behaviour.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class EquationSetDetail
    {
        public int EquationSetDetailID { get; set; }
        public int EquationSetID { get; set; }
        public string EquationPrefix { get; set; }
        public string EquationDescription { get; set; }
        /// <summary>
        /// This row keeps its own equation text next to an EquationID, and nothing here keeps the
        /// text in step with the referenced equation.
        /// </summary>
        public string Equation { get; set; }
        public bool Active { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public int RCount { get; set; }
        public int EquationID { get; set; }
    }
}
