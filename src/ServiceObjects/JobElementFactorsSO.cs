/*
 * Stores factors for one element symbol on a job: an applied factor, factors A to C and a type,
 * all as text.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class JobElementFactorsSO
    {
        public int RCount { get; set; }
        public int JobElementFactorsID { get; set; }
        public int JobID { get; set; }
        public string ElementSymbol { get; set; }
        /// <summary>
        /// All factor values are strings, so use them in math only after parsing.
        /// </summary>
        public string AppliedFactor { get; set; }
        public string FactorA { get; set; }
        public string FactorB { get; set; }
        public string FactorC { get; set; }
        public string Type { get; set; }
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
    }
}
