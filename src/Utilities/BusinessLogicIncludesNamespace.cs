// Marks the namespace BraveNor.LIMS.BusinessLogic.Includes, which callers name in their using lines; nothing in it is called.
namespace BraveNor.LIMS.BusinessLogic.Includes
{
    internal static class BusinessLogicIncludesNamespace
    {
    }
}
