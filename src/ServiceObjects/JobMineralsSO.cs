namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>A minerals job: a JobSO whose JobClients and InstructionNotes are filled.</summary>
    public class JobMineralsSO : JobSO
    {
    }
}
