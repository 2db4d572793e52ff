/*
 * Records one weighing alert as settable properties, tying it by integer IDs to a weighing data
 * row, job, result and sample. Unset IDs read 0, and only CreatedOn can be null.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class WeighingAlert
    {
        public int RCount { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int WeighingAlertID { get; set; }
        public int WeighingDataID { get; set; }
        public int LocationID { get; set; }
        public int JobID { get; set; }
        public int ResultID { get; set; }
        public int SampleID { get; set; }
        public int Flags { get; set; }
        public string ElementSymbol { get; set; }
        public string Type { get; set; }
        public string Alert { get; set; }
    }
}
