// Marks the namespace BraveNor.LIMS.RulesEngines, which callers name in their using lines; nothing in it is called.
namespace BraveNor.LIMS.RulesEngines
{
    internal static class RulesEnginesNamespace
    {
    }
}
