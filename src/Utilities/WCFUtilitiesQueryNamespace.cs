// Marks the namespace BraveNor.LIMS.WCFUtilities.Query, which callers name in their using lines; nothing in it is called.
namespace BraveNor.LIMS.WCFUtilities.Query
{
    internal static class WCFUtilitiesQueryNamespace
    {
    }
}
