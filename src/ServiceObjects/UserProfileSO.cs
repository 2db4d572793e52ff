/*
 * Holds one user profile option value, keyed by UserName and a name-value set detail ID.
 */
using System.Collections.Generic;
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class UserProfileSO
    {
        public int RCount { get; set; }
        public int UserProfileId { get; set; }
        public int NameValueSetDetailId { get; set; }
        public string OptionValue { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// UserProfileList nests further UserProfileSO items, and both lists start null until they
        /// are assigned.
        /// </summary>
        public List<UserProfileSO> UserProfileList { get; set; }
        public List<NameValueSetDetailSO> DefaultProfileList { get; set; }
    }
}
