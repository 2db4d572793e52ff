// Stands in for S2Reports (the report server's client library), which these machines lack; this file only makes the namespace exist.
namespace S2Reports
{
    public static class S2ReportsNamespace
    {
    }
}
