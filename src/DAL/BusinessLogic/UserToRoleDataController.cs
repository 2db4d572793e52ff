using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class UserToRoleDataController : DataController<UserToRole>
    {
        // UserAuthenticationService.GetUserToRoles: location first, division seventh, flags eighth; Active first object.
        protected override string[] SearchIntColumns { get { return new[] { "LocationID", "UserToRoleID", "RoleID", "DefaultLocationID", null, null, "DivisionID", "Flags" }; } }
        protected override string[] SearchStringColumns { get { return new[] { "UserName", "UserInitial" }; } }
        protected override string[] SearchObjectColumns { get { return new[] { "Active" }; } }

        /// <summary>Every user-to-role row of the user (names compare without case), in ID order.</summary>
        public List<UserToRole> GetAllByUserName(string userName, DbTransaction dbTransaction = null)
        {
            return Query("select * from usertorole where lower(username) = lower(@userName) order by usertoroleid", new { userName }, dbTransaction);
        }
    }
}
