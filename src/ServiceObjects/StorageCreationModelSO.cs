using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>What one kind of storage box for a job's samples is made from (see StorageService.LogSampleIntoStorage).</summary>
    public class StorageCreationModelSO
    {
        public int? DivisionID { get; set; }
        public int LocationID { get; set; }
        public int SamplesPerBox { get; set; }
        public int StorageItemTemplateID { get; set; }
        public int ParentStorageItemID { get; set; }
        public bool ReGenerate { get; set; }
        public List<int> ExistingStorageItemIDs { get; set; }
        public List<long> ExistingStorageSecondaryItemIDs { get; set; }
        public StorageMaterialTypeSO StorageMaterialTypeSO { get; set; }
    }
}
