using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>The sample condition flags (bits of Sample.Flags) that result reports spell out.</summary>
    [Flags]
    public enum ResultEntityFlags : long
    {
        Missing_Sample_MS = 1,
        DamagedOnReceipt_DOR = 2,
        CrackedInPreparation_CRP = 4,
        Cavity_CV = 8,
        InsufficientSample_IS = 16,
        FibrousMaterial_FM = 32,
        NotReceived_NR = 64,
        Turnaround_TF = 128,
        Swapped_Containers_SW = 256,
        ContactSupervisor_CS = 512,
        ClientBackup_CB = 1024,
        ClientDecision_CD = 2048,
        ReferToNextLevel_RNL = 4096
    }
}
