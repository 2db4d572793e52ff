// The class BraveNor.LIMS.ServiceObjects.EnumCollection, which callers name in their "using static" lines; nothing in it is called.
namespace BraveNor.LIMS.ServiceObjects
{
    public static class EnumCollection
    {
    }
}
