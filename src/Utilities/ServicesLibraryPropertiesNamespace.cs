// Marks the namespace BraveNor.LIMS.ServicesLibrary.Properties, which callers name in their using lines; nothing in it is called.
namespace BraveNor.LIMS.ServicesLibrary.Properties
{
    internal static class ServicesLibraryPropertiesNamespace
    {
    }
}
