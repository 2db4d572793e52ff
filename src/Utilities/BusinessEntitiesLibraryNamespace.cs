// Marks the namespace BraveNor.LIMS.BusinessEntitiesLibrary, which callers name in their using lines; nothing in it is called.
namespace BraveNor.LIMS.BusinessEntitiesLibrary
{
    internal static class BusinessEntitiesLibraryNamespace
    {
    }
}
