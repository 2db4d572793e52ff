/*
 * Only tells the base search which role columns stand behind its slots, position by position: four
 * int columns, two string columns, and Active as the one object column.
 */
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class RoleDataController : DataController<Role>
    {
        // UserAuthenticationService.GetRoleWithFunctionalities: the role ID second; Active first object.
        protected override string[] SearchIntColumns { get { return new[] { "DivisionID", "RoleID", "LocationID", "Flags" }; } }
        protected override string[] SearchStringColumns { get { return new[] { "RoleName", "Description" }; } }
        protected override string[] SearchObjectColumns { get { return new[] { "Active" }; } }
    }
}
