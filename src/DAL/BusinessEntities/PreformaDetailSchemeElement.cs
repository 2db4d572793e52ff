/*
 * Holds one element setting for a scheme within a pre-formed header, with detection limits,
 * display and reported formats, reporting name and units as plain properties.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class PreformaDetailSchemeElement
    {
        public int RCount { get; set; }
        public int PreformaDetailSchemeElementID { get; set; }
        public int SchemeID { get; set; }
        public int PreformedheaderID { get; set; }
        public string SpecType { get; set; }
        public string ElementSymbol { get; set; }
        public string DetectionLimit { get; set; }
        public string ResultIncrement { get; set; }
        public string SignificantFigure { get; set; }
        public int UnitID { get; set; }
        public string ReportedName { get; set; }
        /// <summary>
        /// Reported is a bool here, while PerformaElement.Reported is a string, so copying between
        /// the two needs a conversion.
        /// </summary>
        public bool Reported { get; set; }
        public int RepUnitID { get; set; }
        public string DisplayFormat { get; set; }
        public string ReportedFormat { get; set; }
        public string MinDL { get; set; }
        public string MinDLDisplay { get; set; }
        public string MaxDL { get; set; }
        public string MaxDLDisplay { get; set; }
        /// <summary>
        /// IsRemoved is a nullable bool with three states, true, false and null when unset; this
        /// class also uses ModifiedOn and ModifiedBy where most entities here use LastUpdatedOn and
        /// LastUpdatedBy.
        /// </summary>
        public bool? IsRemoved { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public string ModifiedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
