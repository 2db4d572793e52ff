// Marks the namespace BraveNor.LIMS.DAL.Utilities, which callers name in their using lines; nothing in it is called.
namespace BraveNor.LIMS.DAL.Utilities
{
    internal static class DALUtilitiesNamespace
    {
    }
}
