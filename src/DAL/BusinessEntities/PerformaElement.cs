/*
 * Holds one element row tied to a performa through PerformaID, with its symbol, digest and
 * analysis codes, report order and numeric formatting settings, as plain properties with no logic.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class PerformaElement
    {
        public int RCount { get; set; }
        public bool Active { get; set; }
        public bool AllowNegatives { get; set; }
        public string AnalysisCode { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// DetectionLimit, ResultIncrement and SignificantFigure are strings rather than numbers,
        /// so they need parsing before use, while ReportOrder and the ID fields are ints that read
        /// 0 when unset.
        /// </summary>
        public string DetectionLimit { get; set; }
        public string DigestCode { get; set; }
        public int ElementID { get; set; }
        public string ElementName { get; set; }
        public string ElementSymbol { get; set; }
        public int EquationID { get; set; }
        public int Flags { get; set; }
        public int PerformaElementID { get; set; }
        public int PerformaID { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public bool PrintWorkSheet { get; set; }
        public string Reported { get; set; }
        public int ReportOrder { get; set; }
        public string ResultIncrement { get; set; }
        public string SignificantFigure { get; set; }
        public int UnitID { get; set; }
        public string WeightColumn { get; set; }
    }
}
