/*
 * Links one sample to a mill by SampleID, with audit fields; MillID is nullable, so a row can
 * exist with no mill set.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SampleMill
    {
        public int SampleMillID { get; set; }
        public long SampleID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int? MillID { get; set; }
    }
}
