/*
 * Holds one storage item template, identified by StorageTemplateID; ParentStorageTemplateID links
 * it to a parent template.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class StorageItemTemplateSO
    {
        public bool Active { get; set; }
        /// <summary>
        /// Capacity and Movable are strings here, but StorageItemSO holds them as int? and bool?,
        /// so copying them from a template needs parsing. Flags holds StorageItemTemplateFlags
        /// bits: 6 has both StorageBox (2) and StorageLocation (4) set.
        /// </summary>
        public string Capacity { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int Flags { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string Movable { get; set; }
        public int ParentStorageTemplateID { get; set; }
        public int RCount { get; set; }
        public string StorageTemplateDescription { get; set; }
        public int StorageTemplateID { get; set; }
        public string StorageTemplateName { get; set; }
        public int LocationID { get; set; }
        public int StorageTemplateTypeID { get; set; }
    }
}
