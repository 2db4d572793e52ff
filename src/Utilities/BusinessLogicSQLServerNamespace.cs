// Marks the namespace BraveNor.LIMS.BusinessLogic.SQLServer, which callers name in their using lines; nothing in it is called.
namespace BraveNor.LIMS.BusinessLogic.SQLServer
{
    internal static class BusinessLogicSQLServerNamespace
    {
    }
}
