/*
 * One element line of a normalise set, joined by NormaliseSetID. It holds its element symbol, an
 * equation and an Include value, all as strings.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class NormaliseSetDetailSO
    {
        public int RCount { get; set; }
        public string Include { get; set; }
        public int Flags { get; set; }
        public int NormaliseSetID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int NormaliseSetDetailID { get; set; }
        public string ElementSymbol { get; set; }
        public string Equation { get; set; }
    }
}
