/*
 * Has the same property names as Digest, but carries no Key attribute and types SamplePerPage
 * differently; like Digest, it is a plain data object with no behaviour.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class DigestBO
    {
        public int RCount { get; set; }
        public string DigestCode { get; set; }
        public int DigestTypeID { get; set; }
        public bool Active { get; set; }
        public string Description { get; set; }
        public string DigestName { get; set; }
        public int Flags { get; set; }
        public decimal? CatchWeight { get; set; }
        public int ReportTemplateID { get; set; }
        public string SamplePerCell { get; set; }
        /// <summary>
        /// SamplePerPage is a string here, while Digest uses int?, so mapping to Digest must parse
        /// the text and must decide what to do with empty or non-numeric values.
        /// </summary>
        public string SamplePerPage { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public decimal? MinCatchWeight { get; set; }
        public decimal? MaxCatchWeight { get; set; }
        public string CommonName { get; set; }
        public string CLTReportHeader { get; set; }
        public string BatchLink { get; set; }
        public string ASMethod { get; set; }
        public string LabelAbbr { get; set; }
        public int DivisionID { get; set; }
    }
}
