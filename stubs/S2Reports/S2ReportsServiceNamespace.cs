// Stands in for Oblavan.Reports.S2ReportsService (the report server's service reference), which these machines lack; this file only makes the namespace exist for callers that name it in a using line.
namespace Oblavan.Reports.S2ReportsService
{
    public static class S2ReportsServiceNamespace
    {
    }
}
