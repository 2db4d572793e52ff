// Marks the namespace BraveNor.LIMS.ServicesLibrary.API.CoreApi.CoreServices.DataContracts, which callers name in their using lines; nothing in it is called.
namespace BraveNor.LIMS.ServicesLibrary.API.CoreApi.CoreServices.DataContracts
{
    internal static class CoreServicesDataContractsNamespace
    {
    }
}
