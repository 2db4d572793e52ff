// Marks the namespace BraveNor.LIMS.ObjectFactoryLibrary, which callers name in their using lines; nothing in it is called.
namespace BraveNor.LIMS.ObjectFactoryLibrary
{
    internal static class ObjectFactoryLibraryNamespace
    {
    }
}
