/*
 * Carries a named, saved search whose criteria live in SearchCriteriaJson as raw text; nothing
 * here parses or validates that JSON, so deserialising it is left to the caller.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class SearchSettingSO
    {
        public int RCount { get; set; }
        public long SearchSettingID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string SearchTarget { get; set; }
        public string SearchModel { get; set; }
        public string SearchCriteriaJson { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// Both nullable, so null is distinct from 0 for UserGroupID and LocationID.
        /// </summary>
        public int? UserGroupID { get; set; }
        public int? LocationID { get; set; }
        public int Flags { get; set; }
        public bool Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string ActionRequired { get; set; }
    }
}
