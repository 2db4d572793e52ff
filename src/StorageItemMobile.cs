/*
 * Carries one storage item's ID, name, template type, barcode and action as a serializable object
 * with plain properties and no validation.
 */
namespace BraveNor.LIMS.ServicesLibrary
{
    [System.SerializableAttribute()]
    public partial class StorageItemMobile
    {
        /// <summary>
        /// Serialization uses these field names, so renaming them changes the serialized shape.
        /// </summary>
        private long storageItemIDField;
        private string storageItemNameField;
        private string storageItemTemplateTypeField;
        private string barcodeField;
        private string storageActionField;
       

        /// <summary>
        /// Stays 0 until set, and nothing here checks that it was assigned.
        /// </summary>
        public long StorageItemID
        {
            get { return storageItemIDField; }
            set { storageItemIDField = value; }
        }
        public string StorageItemName
        {
            get { return storageItemNameField; }
            set { storageItemNameField = value; }
        }
        public string StorageItemTemplateType
        {
            get { return storageItemTemplateTypeField; }
            set { storageItemTemplateTypeField = value; }
        }
        /// <summary>
        /// Strings start as null and are stored as given, so null or empty values pass through
        /// unchanged.
        /// </summary>
        public string Barcode
        {
            get { return barcodeField; }
            set { barcodeField = value; }
        }
        public string StorageAction
        {
            get { return storageActionField; }
            set { storageActionField = value; }
        }
    }
}
