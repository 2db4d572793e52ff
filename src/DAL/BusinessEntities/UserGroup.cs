/*
 * Holds one user group for a location: a name, a description, an Active switch, flags, nullable
 * audit stamps and an ActionRequired string, with no logic.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class UserGroup
    {
        public int RCount { get; set; }
        public int UserGroupID { get; set; }
        public int LocationID { get; set; }
        public string GroupName { get; set; }
        public string GroupDescription { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
