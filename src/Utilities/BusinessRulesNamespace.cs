// Marks the namespace BraveNor.LIMS.BusinessRules, which callers name in their using lines; nothing in it is called.
namespace BraveNor.LIMS.BusinessRules
{
    internal static class BusinessRulesNamespace
    {
    }
}
