// Marks the namespace BraveNor.LIMS.ServicesLibrary.API.CoreApi.CoreServices.ServiceObjects, which callers name in their using lines; nothing in it is called.
namespace BraveNor.LIMS.ServicesLibrary.API.CoreApi.CoreServices.ServiceObjects
{
    internal static class CoreServicesServiceObjectsNamespace
    {
    }
}
