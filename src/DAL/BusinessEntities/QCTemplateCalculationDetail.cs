/*
 * Holds one step of a QC template calculation: a category, element symbol, action and action
 * detail, a sample criteria string, a Sequence and a ParentID.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class QCTemplateCalculationDetail
    {
        public int RCount { get; set; }
        public int QCTemplateCalculationDetailID { get; set; }
        public int QCTemplateCalculationID { get; set; }
        public string Category { get; set; }
        public string ElementSymbol { get; set; }
        public string Action { get; set; }
        public string ActionDetail { get; set; }
        public string SampleCriteria { get; set; }
        /// <summary>
        /// ParentID is a plain int, so an unset parent reads as 0, and Sequence likewise defaults
        /// to 0.
        /// </summary>
        public int ParentID { get; set; }
        public int Flags { get; set; }
        public int Sequence { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
    }
}
