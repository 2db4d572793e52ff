// Marks the namespace BraveNor.LIMS.RemoteServices, which callers name in their using lines; nothing in it is called.
namespace BraveNor.LIMS.RemoteServices
{
    internal static class RemoteServicesNamespace
    {
    }
}
