namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>A coal job: a Job that JobMaster searches can return as well.</summary>
    public class JobCoal : Job
    {
        public int JobCoalID { get; set; }
        public string JobCoalDescription { get; set; }
    }
}
