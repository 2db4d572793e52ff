// Marks the namespace BraveNor.LIMS.ServicesLibrary.Services, which callers name in their using lines; nothing in it is called.
namespace BraveNor.LIMS.ServicesLibrary.Services
{
    internal static class ServicesLibraryServicesNamespace
    {
    }
}
