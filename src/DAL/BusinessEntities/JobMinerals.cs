namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>A minerals job: stored in the job table alone.</summary>
    public class JobMinerals : Job
    {
    }
}
