/*
 * Holds one blend component of a sample as plain settable properties with no logic.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class SampleBlendSO
    {
        public int RCount { get; set; }
        public int SampleBlendID { get; set; }
        /// <summary>
        /// SampleID is long while SampleBlendID is int.
        /// </summary>
        public long SampleID { get; set; }
        public string Component { get; set; }
        /// <summary>
        /// Quantity is a nullable decimal beside a non-nullable UnitID, so a quantity can be absent
        /// while UnitID still reads 0.
        /// </summary>
        public decimal? Quantity { get; set; }
        public int UnitID { get; set; }
        public DateTime? DateSampled { get; set; }
        public string ExtraInfo { get; set; }
        public int Flags { get; set; }
        /// <summary>
        /// Composition, Density and DEVP are stored as strings, each beside its own unit id;
        /// nothing here parses or converts them.
        /// </summary>
        public string Composition { get; set; }
        public int CompositionUnitID { get; set; }
        public string Density { get; set; }
        public int DensityUnitID { get; set; }
        public string DEVP { get; set; }
        public int DEVPUnitID { get; set; }
        public string Product { get; set; }
        public string LastManipulation { get; set; }
        /// <summary>
        /// Sequence is a plain int; nothing here keeps components ordered or unique.
        /// </summary>
        public int Sequence { get; set; }
        public string Description { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
