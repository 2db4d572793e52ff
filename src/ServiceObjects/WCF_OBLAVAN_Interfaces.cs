// The namespace that some services name in a using line for their service contracts; none of its
// types is called, so it is declared empty here to keep those using lines valid.
namespace BraveNor.LIMS.ServiceObjects.WCF_OBLAVAN_Interfaces
{
}
