// Marks the namespace BraveNor.LIMS.DAL.Interfaces, which callers name in their using lines; nothing in it is called.
namespace BraveNor.LIMS.DAL.Interfaces
{
    internal static class DALInterfacesNamespace
    {
    }
}
