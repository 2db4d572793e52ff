/*
 * Holds one assay split limit as plain properties: a calculation type and an equation with up to
 * three string values. The limit is scoped by division, location, scheme, element, material and
 * grade. Nothing here evaluates the equation.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class AssaySplitLimitSO
    {
        public int RCount { get; set; }
        public int AssaySplitLimitID { get; set; }
        public int DivisionID { get; set; }
        public int LocationID { get; set; }
        public string AssaySplitLimitDesc { get; set; }
        public string GroupName { get; set; }
        public string CalcType { get; set; }
        public string Equation { get; set; }
        /// <summary>
        /// The values are strings, so parsing them as numbers is left to the caller.
        /// </summary>
        public string Value1 { get; set; }
        public string Value2 { get; set; }
        public int UnitID { get; set; }
        public string Value3 { get; set; }
        public int Value3UnitID { get; set; }
        public int SchemeID { get; set; }
        public string ElementSymbol { get; set; }
        public int MaterialID { get; set; }
        public int GradeID { get; set; }
        public string MethodName { get; set; }
        /// <summary>
        /// SequenceNo is text, so sorting on it compares characters rather than numbers; for
        /// example, "10" sorts before "9".
        /// </summary>
        public string SequenceNo { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string ActionRequired { get; set; }
    }
}
