/*
 * Holds one storage action by ID, name and description, with an int Flags, a LocationID and the
 * audit fields. StorageItemListSO carries a StorageActionID of the same int type.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class StorageActionSO
    {
        public int RCount { get; set; }
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public int StorageActionID { get; set; }
        public string StorageActionName { get; set; }
        public string StorageActionDescription { get; set; }
    }
}
