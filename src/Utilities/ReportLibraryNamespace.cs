// Marks the namespace BraveNor.LIMS.ReportLibrary, which callers name in their using lines; nothing in it is called.
namespace BraveNor.LIMS.ReportLibrary
{
    internal static class ReportLibraryNamespace
    {
    }
}
