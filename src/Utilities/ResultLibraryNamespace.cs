// Marks the namespace BraveNor.LIMS.ResultLibrary, which callers name in their using lines; nothing in it is called.
namespace BraveNor.LIMS.ResultLibrary
{
    internal static class ResultLibraryNamespace
    {
    }
}
