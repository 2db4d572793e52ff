// Marks the namespace BraveNor.LIMS.ServiceObjects.CustomSO, which callers name in their using lines; nothing in it is called.
namespace BraveNor.LIMS.ServiceObjects.CustomSO
{
}
