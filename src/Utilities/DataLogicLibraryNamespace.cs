// Marks the namespace BraveNor.LIMS.BusinessLogicLibrary.DataLogicLibrary, which callers name in their using lines; nothing in it is called.
namespace BraveNor.LIMS.BusinessLogicLibrary.DataLogicLibrary
{
    internal static class DataLogicLibraryNamespace
    {
    }
}
