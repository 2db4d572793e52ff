// Marks the namespace BraveNor.LIMS.Exceptions, which callers name in their using lines; nothing in it is called.
namespace BraveNor.LIMS.Exceptions
{
    internal static class LIMSExceptionsNamespace
    {
    }
}
