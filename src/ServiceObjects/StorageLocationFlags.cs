using System;

namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>The flag bits of a storage item (location): CFA items take their names from a naming format.</summary>
    [Flags]
    public enum StorageLocationFlags
    {
        CFA = 1
    }
}
