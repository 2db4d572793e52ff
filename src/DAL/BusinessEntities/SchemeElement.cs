/*
 * Carries one element of a scheme as plain properties with no logic. SchemeID and ElementID sit
 * beside display and limit fields such as ElementSymbol, DetectionLimit and ReportOrder.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SchemeElement
    {
        public int RCount { get; set; }
        public int SchemeID { get; set; }
        public int SchemeElementID { get; set; }
        public int LocationID { get; set; }
        public int ElementID { get; set; }
        public int UnitID { get; set; }
        /// <summary>
        /// EquationID and ReferencedSchemeElementID are int?, so a missing link is null rather than
        /// 0. ElementID and UnitID are plain ints and read 0 when unset.
        /// </summary>
        public int? EquationID { get; set; }
        public bool Active { get; set; }
        public string DigestCode { get; set; }
        public string AnalysisCode { get; set; }
        public string ElementSymbol { get; set; }
        public string ElementName { get; set; }
        public bool Reported { get; set; }
        /// <summary>
        /// DetectionLimit, ResultIncrement, SignificantFigure, MinDL and MaxDL are strings. Any
        /// numeric parsing or range check happens outside this class, and an unset value is null
        /// rather than 0.
        /// </summary>
        public string DetectionLimit { get; set; }
        public string ResultIncrement { get; set; }
        public string SignificantFigure { get; set; }
        public bool PrintWorkSheet { get; set; }
        public string WeightColumn { get; set; }
        public bool AllowNegatives { get; set; }
        public int ReportOrder { get; set; }
        /// <summary>
        /// Flags is a plain int and SecondFlags is a string. They are independent properties, and
        /// nothing here keeps them in step.
        /// </summary>
        public int Flags { get; set; }
        public string SecondFlags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string MinDL { get; set; }
        public string MaxDL { get; set; }
        public string ReportedName { get; set; }
        /// <summary>
        /// CatchWeight, MinCatchWeight and MaxCatchWeight are decimal?. The class enforces no
        /// ordering between them, so any rule that the weight must lie within its bounds lives in
        /// the code that fills them.
        /// </summary>
        public decimal? CatchWeight { get; set; }
        public string REquation { get; set; }
        public string TriggerType { get; set; }
        public string TargetElement { get; set; }
        public string TriggerEquation { get; set; }
        public decimal? MinCatchWeight { get; set; }
        public decimal? MaxCatchWeight { get; set; }
        public string EquationText { get; set; }
        public string SchemeNo { get; set; }
        public int? ReferencedSchemeElementID { get; set; }
        public string DisplayFormat { get; set; }
        public int ReportedUnitID { get; set; }
        public string ReportedFormat { get; set; }
        public string MinDLDisplay { get; set; }
        public string MaxDLDisplay { get; set; }
        public string ListTypeName { get; set; }
        public string DefaultValue { get; set; }
        public string Equation { get; set; }
        public string ActionRequired { get; set; }
    }
}
