// Stands in for the report server's client namespace s2reports, which these machines lack; this file only makes the namespace exist.
namespace s2reports
{
    public static class s2reportsNamespace
    {
    }
}
