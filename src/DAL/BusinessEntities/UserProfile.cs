/*
 * Stores one option value chosen by a user name for a name-value set detail; its IDs are spelled
 * Id, not ID.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class UserProfile
    {
        public int RCount { get; set; }
        public int UserProfileId { get; set; }
        public int NameValueSetDetailId { get; set; }
        public string OptionValue { get; set; }
        public string UserName { get; set; }
    }
}
