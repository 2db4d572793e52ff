using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SampleMMT : Sample
    {
        /// <summary>The row of Sample that this one extends: the key of this table too.</summary>
        [System.ComponentModel.DataAnnotations.Key]
        public override long SampleID { get { return base.SampleID; } set { base.SampleID = value; } }
        public string MoistureContent { get; set; }
        public string PackageStatus { get; set; }
        public decimal? Weight { get; set; }
        public int WeightUnitID { get; set; }
        public string Accreditation { get; set; }
        public string SampleComment { get; set; }
        public string PackageComment { get; set; }
    }
}
