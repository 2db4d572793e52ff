/*
 * Holds one storage material type with a name, an Abbreviation, Active and Flags.
 * StorageCreationModelSO carries one of these objects, and StorageItemSO and StorageItemListSO
 * carry a StorageMaterialTypeID.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class StorageMaterialTypeSO
    {
        public int RCount { get; set; }
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public int StorageMaterialTypeID { get; set; }
        public string StorageMaterialTypeName { get; set; }
        public bool Active { get; set; }
        public string Abbreviation { get; set; }
    }
}
