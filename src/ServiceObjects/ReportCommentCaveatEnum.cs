using System;

namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>What GetReportCommentCaveats gathers: any combination of the flags.</summary>
    [Flags]
    public enum ReportCommentCaveatEnum
    {
        None = 0,
        Comments = 1,
        TemplateCaveats = 2,
        Caveats = 4,
        Sample_Caveats = 8,
        TestMethod_Caveats = 16,
        TestItem_Caveats = 32
    }
}
