namespace BraveNor.Utilities
{
    /// <summary>The error domains that logged service errors name.</summary>
    public static class BLConst
    {
        public const string BVErrorDomainLIMS = "BraveNor.LIMS.ServicesLibrary";
        public const string BVErrorDomainSInspect = "BraveNor.SInspect.ServicesLibrary";
    }
}
