/*
 * Header of a named normalise set scoped to a location. Its LowLimit, HignLimit and MaxFactor are
 * kept as strings, and its element lines are NormaliseSetDetailSO rows sharing its NormaliseSetID.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class NormaliseSetSO
    {
        public int RCount { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public int LocationID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int NormaliseSetID { get; set; }
        public string NormaliseSetName { get; set; }
        public string LowLimit { get; set; }
        public string HignLimit { get; set; }
        public string MaxFactor { get; set; }
    }
}
