// Stands in for S2ReportsWCF (the report server's WCF client), which these machines lack; this file only makes the namespace exist for callers that name it in a using line.
namespace S2ReportsWCF
{
    public static class S2ReportsWCFNamespace
    {
    }
}
