// Marks the namespace BraveNor.LIMS.BusinessLogic.DataHandler, which callers name in their using lines; nothing in it is called.
namespace BraveNor.LIMS.BusinessLogic.DataHandler
{
    internal static class BusinessLogicDataHandlerNamespace
    {
    }
}
