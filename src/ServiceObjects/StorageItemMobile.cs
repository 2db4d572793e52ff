namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>A storage item or sample container as the mobile store screens list it.</summary>
    public class StorageItemMobile
    {
        public long StorageItemID { get; set; }
        public string StorageItemName { get; set; }
        public string Barcode { get; set; }
        public string StorageAction { get; set; }
        public string StorageItemTemplateType { get; set; }
    }
}
