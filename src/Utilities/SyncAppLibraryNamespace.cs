// Marks the namespace BraveNor.LIMS.SyncAppLibrary, which callers name in their using lines; nothing in it is called.
namespace BraveNor.LIMS.SyncAppLibrary
{
    internal static class SyncAppLibraryNamespace
    {
    }
}
