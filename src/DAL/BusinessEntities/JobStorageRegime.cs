/*
 * Describes storage of one material type for a job, with an optional SampleID: free and hold
 * periods, the storage action, a storage item, and who moved it into and out of store and when.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobStorageRegime
    {
        public int RCount { get; set; }
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int JobStorageRegimeID { get; set; }
        public long JobID { get; set; }
        public int ClientStorageConfigurationID { get; set; }
        public int SampleTypeID { get; set; }
        public string Comments { get; set; }
        /// <summary>
        /// FreeDays, HoldDays and StorageActionID are nullable, so a missing value stays null
        /// instead of reading as 0.
        /// </summary>
        public int? FreeDays { get; set; }
        public int? HoldDays { get; set; }
        public int? StorageActionID { get; set; }
        public int StorageMaterialTypeID { get; set; }
        public string IntoStoreBy { get; set; }
        public DateTime? IntoStoreOn { get; set; }
        public string OutOfStoreBy { get; set; }
        public DateTime? OutOfStoreOn { get; set; }
        public long? SampleID { get; set; }
        public int StorageItemID { get; set; }
        public string BelongsTo { get; set; }
        public string RecordID { get; set; }
        public string ActionRequired { get; set; }
    }
}
