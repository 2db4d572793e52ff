namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>A row of the JSON search SampleMMT.GetMultipleSampleMMTDataByJobID: a sample with its MMT part.</summary>
    public class SampleMMTEntityJson
    {
        public Sample Sample { get; set; }
        public SampleMMT SampleMMT { get; set; }
    }
}
