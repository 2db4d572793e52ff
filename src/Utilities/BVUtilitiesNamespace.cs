// Marks the namespace BVUtilities, which callers name in their using lines; nothing in it is called.
namespace BVUtilities
{
    internal static class BVUtilitiesNamespace
    {
    }
}
