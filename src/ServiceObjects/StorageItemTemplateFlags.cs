using System;

namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>The flag bits of a storage item template: what kind of storage item it makes (4: a storage location, as the storage data query tests it).</summary>
    [Flags]
    public enum StorageItemTemplateFlags
    {
        StorageLocation = 4,
        StorageBox = 2
    }
}
