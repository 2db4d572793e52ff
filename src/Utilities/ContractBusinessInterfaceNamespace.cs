// Marks the namespace BraveNor.LIMS.DAL.Contract.BusinessInterface, which callers name in their using lines; nothing in it is called.
namespace BraveNor.LIMS.DAL.Contract.BusinessInterface
{
}
