// Marks the namespace BraveNor.LIMS.ServicesLibrary.Internals, which callers name in their using lines; nothing in it is called.
namespace BraveNor.LIMS.ServicesLibrary.Internals
{
    internal static class ServicesLibraryInternalsNamespace
    {
    }
}
