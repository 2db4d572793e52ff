// Marks the namespace BraveNor.LIMS.BusinessLogicLibrary, which callers name in their using lines; nothing in it is called.
namespace BraveNor.LIMS.BusinessLogicLibrary
{
    internal static class BusinessLogicLibraryNamespace
    {
    }
}
