/*
 * Holds the same kind of storage settings as ClientStorageConfiguration, but for one material per
 * row, chosen by StorageMaterialTypeID. One row here therefore carries what one of the three
 * residue, pulp or coarse groups carries there, with free and hold days again kept as strings.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ClientStorageRegime
    {
        public int RCount { get; set; }
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int ClientID { get; set; }
        public int SampleTypeID { get; set; }
        public int ClientStorageRegimeID { get; set; }
        public string StorageConfigurationName { get; set; }
        public string FreeDays { get; set; }
        public string HoldDays { get; set; }
        public int StorageActionID { get; set; }
        public int StorageMaterialTypeID { get; set; }
    }
}
