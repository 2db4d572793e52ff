/*
 * Holds one rule within a QC rule set, keyed by QCRuleSetID, with its equation text, error
 * description, flag colour, check settings and optional method link.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class QCRuleSetDetail
    {
        public bool Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int Flags { get; set; }
        public int QCRuleSetDetailID { get; set; }
        public int QCRuleSetID { get; set; }
        public string FlagColour { get; set; }
        public string EquationPrefix { get; set; }
        /// <summary>
        /// Equation and EquationPrefix are raw strings; nothing here parses or evaluates them.
        /// </summary>
        public string Equation { get; set; }
        public string ErrorDescription { get; set; }
        public string Comments { get; set; }
        /// <summary>
        /// QCRuleMethodID is nullable, so a rule with no method holds null, while StandardId is a
        /// plain int that reads 0 when unset.
        /// </summary>
        public int? QCRuleMethodID { get; set; }
        public string SequenceNo { get; set; }
        public bool IsCreateAutoCheck { get; set; }
        public string CheckType { get; set; }
        public string CheckSymbol { get; set; }
        public string CategoryLabel { get; set; }
        public bool IsFindStandard { get; set; }
        public int StandardId { get; set; }
        public bool IsApplyOnSamples { get; set; }
    }
}
