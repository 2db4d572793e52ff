// Marks the namespace BraveNor.LIMS.DAL.TypedDataSets, which callers name in their using lines; nothing in it is called.
namespace BraveNor.LIMS.DAL.TypedDataSets
{
    internal static class TypedDataSetsNamespace
    {
    }
}
