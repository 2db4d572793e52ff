// The service objects' resources namespace, which ListTypeService names in a using line; none of
// its types is called, so it is declared empty here to keep that using line valid.
namespace BraveNor.LIMS.ServiceObjects.Resources
{
}
