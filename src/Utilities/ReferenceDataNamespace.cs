// Marks the namespace BraveNor.LIMS.ServicesLibrary.ReferenceData, which callers name in their using lines; nothing in it is called.
namespace BraveNor.LIMS.ServicesLibrary.ReferenceData
{
    internal static class ReferenceDataNamespace
    {
    }
}
