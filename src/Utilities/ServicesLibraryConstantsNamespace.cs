// Marks the namespace BraveNor.LIMS.ServicesLibrary.Constants, which callers name in their using lines; nothing in it is called.
namespace BraveNor.LIMS.ServicesLibrary.Constants
{
    internal static class ServicesLibraryConstantsNamespace
    {
    }
}
