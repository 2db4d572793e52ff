/*
 * Holds one secondary storage item tied to a job and sample, with nullable original and current
 * storage item IDs and a nullable sequence number; the class has no logic.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class StorageSecondaryItem
    {
        public int RCount { get; set; }
        public int StorageSecondaryItemID { get; set; }
        public string StorageSecondaryItemName { get; set; }
        public long JobID { get; set; }
        public long SampleID { get; set; }
        public int MaterialTypeID { get; set; }
        /// <summary>
        /// OrginalStorageItemID keeps that spelling, so code that maps fields by name must use it.
        /// </summary>
        public int? OrginalStorageItemID { get; set; }
        public int? CurrentStorageItemID { get; set; }
        public int? StorageItemSeqNo { get; set; }
        public int Flags { get; set; }
        public string ActionRequired { get; set; }
    }
}
