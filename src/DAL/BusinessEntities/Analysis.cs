/*
 * Holds one analysis as settable properties, identified by its string AnalysisCode rather than an
 * integer ID.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Analysis
    {
        public int RCount { get; set; }
        /// <summary>
        /// Key marks AnalysisCode as the identifying member for tools that read DataAnnotations; no
        /// property is named AnalysisID for a naming convention to find.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        public string AnalysisCode { get; set; }
        public bool Active { get; set; }
        public string AnalysisDescription { get; set; }
        public string AnalysisName { get; set; }
        public int AnalysisTypeID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public int Flags { get; set; }
    }
}
