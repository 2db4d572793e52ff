/*
 * Extends Sample with job location, sampling type and timing, collection and delivery details,
 * operation type and a material safety data link; its SampleID override forwards to the base
 * property, so both share one key value.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SampleOP : Sample
    {
        /// <summary>The row of Sample that this one extends: the key of this table too.</summary>
        [System.ComponentModel.DataAnnotations.Key]
        public override long SampleID { get { return base.SampleID; } set { base.SampleID = value; } }
        public string JobLocation { get; set; }
        public string SamplingType { get; set; }
        public string SampleSummary { get; set; }
        public DateTime? CollectionDate { get; set; }
        public DateTime? DeliveredDate { get; set; }
        public string DeliveredBy { get; set; }
        public string DeliverTo { get; set; }
        public string OperationType { get; set; }
        public string SampleTiming { get; set; }
        /// <summary>
        /// A text field separate from the inherited SampleCategoryID; nothing here keeps the two in
        /// line.
        /// </summary>
        public string SampleCategory { get; set; }
        public string JobLocationOther { get; set; }
        public int MaterialSafetyDataID { get; set; }
    }
}
