/*
 * Maps the base class's search slots to user profile columns: the profile id as big-int, the
 * name-value-set detail as int, and the user name then the option value as strings.
 */
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class UserProfileDataController : DataController<UserProfile>
    {
        // UserProfileService.GetDefaultProfileAndUserProfile: the user name first of three strings.
        protected override string[] SearchBigIntColumns { get { return new[] { "UserProfileId" }; } }
        protected override string[] SearchIntColumns { get { return new[] { "NameValueSetDetailId" }; } }
        protected override string[] SearchStringColumns { get { return new[] { "UserName", "OptionValue" }; } }
    }
}
