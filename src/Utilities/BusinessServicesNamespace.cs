// Marks the namespace BraveNor.LIMS.BusinessServices, which callers name in their using lines; nothing in it is called.
namespace BraveNor.LIMS.BusinessServices
{
    internal static class BusinessServicesNamespace
    {
    }
}
