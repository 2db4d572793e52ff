// Marks the namespace of the old ProductGroupHazardClassService reference, which CommonService names in a using line; nothing in it is called.
namespace BraveNor.LIMS.ServicesLibrary.ProductGroupHazardClassService
{
    internal static class ProductGroupHazardClassServiceNamespace
    {
    }
}
