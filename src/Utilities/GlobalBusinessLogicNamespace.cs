// Marks the namespace BusinessLogic, which callers name in their using lines; nothing in it is called.
namespace BusinessLogic
{
    internal static class GlobalBusinessLogicNamespace
    {
    }
}
