// Marks the namespace BVUtilities.Report, which callers name in their using lines; nothing in it is called.
namespace BVUtilities.Report
{
    internal static class BVUtilitiesReportNamespace
    {
    }
}
