// Marks the namespace BraveNor.LIMS.DAL.BusinessLogic.EventManagerWorkflows, which callers name in their using lines; nothing in it is called.
namespace BraveNor.LIMS.DAL.BusinessLogic.EventManagerWorkflows
{
    internal static class EventManagerWorkflowsNamespace
    {
    }
}
