/*
 * Holds one captured weighing entry, linked to its session by WeighingDataID and to a result and
 * sample by ID. Entry, FormattedEntry, Target, Unit, Manual and Success are all strings, so
 * nothing here parses or compares them.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class WeighingDataDetail
    {
        public int RCount { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int WeighingDataDetailID { get; set; }
        public int WeighingDataID { get; set; }
        public DateTime? CapturedDateTime { get; set; }
        public string ElementSymbol { get; set; }
        public string Entry { get; set; }
        public string FormattedEntry { get; set; }
        public string Manual { get; set; }
        public int ResultID { get; set; }
        public int SampleID { get; set; }
        public string Success { get; set; }
        public string Target { get; set; }
        public string Unit { get; set; }
        public string ClientSampleNo { get; set; }
    }
}
