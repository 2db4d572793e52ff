// Marks the namespace BVUtilities.BusinessLogicLayer, which callers name in their using lines; nothing in it is called.
namespace BVUtilities.BusinessLogicLayer
{
}
