/*
 * Holds one member row of a user group, linking a UserName to a UserGroupID, with flags and audit
 * stamps.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class UserGroupDetailSO
    {
        public int RCount { get; set; }
        public int UserGroupDetailID { get; set; }
        public int UserGroupID { get; set; }
        public string UserName { get; set; }
        public int Flags { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        /// <summary>
        /// ActionRequired is free text, and no set of values is enforced here.
        /// </summary>
        public string ActionRequired { get; set; }
    }
}
