// Marks the namespace BraveNor.LIMS.ServicesLibrary.API.CoreApi.CoreServices, which callers name in their using lines; nothing in it is called.
namespace BraveNor.LIMS.ServicesLibrary.API.CoreApi.CoreServices
{
    internal static class CoreServicesNamespace
    {
    }
}
