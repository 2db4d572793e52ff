/*
 * Holds one caution text attached to a storage item by StorageItemID, with an int flags value,
 * nullable audit stamps and an ActionRequired string; the class has no logic.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class StorageItemCaution
    {
        public int RCount { get; set; }
        public int StorageItemCautionID { get; set; }
        public int StorageItemID { get; set; }
        public string Caution { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
