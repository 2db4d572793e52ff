/*
 * Sets storage handling for one client and sample type across three materials, residue, pulp and
 * coarse, each with free days, hold days and a storage action. The day counts are strings, so a
 * value such as "30" must be parsed before it is used as a number. The action links are int IDs
 * that read 0 when unset.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ClientStorageConfiguration
    {
        public int RCount { get; set; }
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int ClientID { get; set; }
        public int SampleTypeID { get; set; }
        public int ClientStorageConfigurationID { get; set; }
        public string StorageConfigurationName { get; set; }
        public string ResidueFreeDays { get; set; }
        public string ResidueHoldDays { get; set; }
        public int ResidueStorageActionID { get; set; }
        public string PulpFreeDays { get; set; }
        public string PulpHoldDays { get; set; }
        public int PulpStorageActionID { get; set; }
        public string CoarseFreeDays { get; set; }
        public string CoarseHoldDays { get; set; }
        public int CoarseStorageActionID { get; set; }
    }
}
