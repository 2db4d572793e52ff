// Marks the namespace BraveNor.LIMS.DralaNo, which callers name in their using lines; nothing in it is called.
namespace BraveNor.LIMS.DralaNo
{
    internal static class LIMSDralaNoNamespace
    {
    }
}
