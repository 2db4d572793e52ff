namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>A job with the detail of its work type: the one member that fits the job's WorkTypeID is filled.</summary>
    public class JobWrapperSO
    {
        public JobSO JobSO { get; set; }
        public JobVerifuelSO JobVerifuelSO { get; set; }
        public JobMineralsSO JobMineralsSO { get; set; }
        public JobOPSO JobOPSO { get; set; }
        public JobFoodSO JobFoodSO { get; set; }
        public JobMMTSO JobMMTSO { get; set; }
        public JobCoalSO JobCoalSO { get; set; }
    }
}
