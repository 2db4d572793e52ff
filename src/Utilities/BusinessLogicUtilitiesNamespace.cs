// Marks the namespace BraveNor.LIMS.DAL.BusinessLogic.Utilities, which callers name in their using lines; nothing in it is called.
namespace BraveNor.LIMS.DAL.BusinessLogic.Utilities
{
    internal static class BusinessLogicUtilitiesNamespace
    {
    }
}
