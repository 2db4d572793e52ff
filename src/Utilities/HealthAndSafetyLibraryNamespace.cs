// Marks the namespace BraveNor.LIMS.HealthAndSafetyLibrary, which callers name in their using lines; nothing in it is called.
namespace BraveNor.LIMS.HealthAndSafetyLibrary
{
    internal static class HealthAndSafetyLibraryNamespace
    {
    }
}
