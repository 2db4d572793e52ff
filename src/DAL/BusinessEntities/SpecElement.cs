/*
 * Describes one element within a spec. It records which SpecID and SchemeID it belongs to, its
 * display order and format, a transformation rule, and report format settings.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SpecElement
    {
        public int RCount { get; set; }
        public int SpecElementID { get; set; }
        public int SpecID { get; set; }
        public string SpecElementName { get; set; }
        public int SchemeID { get; set; }
        /// <summary>
        /// ElementID is int?, so an element row may carry no element link at all. SpecID and
        /// SchemeID default to 0 instead.
        /// </summary>
        public int? ElementID { get; set; }
        public int DisplayOrder { get; set; }
        public string DisplayFormat { get; set; }
        public string TransformationRule { get; set; }
        public string DigestCode { get; set; }
        public string ElementSymbol { get; set; }
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        /// <summary>
        /// ReportFormat and ReportFormatPriority are stored side by side. The class does not pick
        /// between formats; the code that reads the rows does.
        /// </summary>
        public string ReportFormat { get; set; }
        public int ReportFormatPriority { get; set; }
    }
}
