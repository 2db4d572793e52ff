/*
 * Attaches a QC rule from a rule set and rule detail to a job and department, with a flag colour,
 * an equation prefix and text, an error description and comments.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class JobQCRuleSO
    {
        public int JobQCRuleID { get; set; }
        public int JobID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int QCRuleSetID { get; set; }
        public int QCRuleSetDetailID { get; set; }
        public int DepartmentID { get; set; }
        public string FlagColour { get; set; }
        public string EquationPrefix { get; set; }
        /// <summary>
        /// The equation is plain text, and nothing here evaluates it.
        /// </summary>
        public string Equation { get; set; }
        public string ErrorDescription { get; set; }
        public string Comments { get; set; }
    }
}
