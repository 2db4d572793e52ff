// Marks the namespace BraveNor.Utilities.SecuityAndFilteringService, which callers name in their using lines; nothing in it is called.
namespace BraveNor.Utilities.SecuityAndFilteringService
{
}
