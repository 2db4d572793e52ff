// Marks the namespace BraveNor.LIMS.ServicesLibrary.API.CoreApi.CoreServices.ObjectMapper, which callers name in their using lines; nothing in it is called.
namespace BraveNor.LIMS.ServicesLibrary.API.CoreApi.CoreServices.ObjectMapper
{
    internal static class CoreServicesObjectMapperNamespace
    {
    }
}
