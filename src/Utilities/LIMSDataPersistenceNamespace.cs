// Marks the namespace BraveNor.LIMS.LIMSDataPersistence, which callers name in their using lines; nothing in it is called.
namespace BraveNor.LIMS.LIMSDataPersistence
{
    internal static class LIMSDataPersistenceNamespace
    {
    }
}
