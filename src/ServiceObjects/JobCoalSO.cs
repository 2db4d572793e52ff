namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>A coal job: a JobSO whose JobClients are filled.</summary>
    public class JobCoalSO : JobSO
    {
        public int JobCoalID { get; set; }
        public string JobCoalDescription { get; set; }
    }
}
