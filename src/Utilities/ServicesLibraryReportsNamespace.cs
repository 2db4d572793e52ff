// Marks the namespace BraveNor.LIMS.ServicesLibrary.Reports, which callers name in their using lines; nothing in it is called.
namespace BraveNor.LIMS.ServicesLibrary.Reports
{
    internal static class ServicesLibraryReportsNamespace
    {
    }
}
