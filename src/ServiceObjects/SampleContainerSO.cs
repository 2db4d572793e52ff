/*
 * Holds one sample container as plain settable properties plus a nested storage regime, with no
 * logic.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class SampleContainerSO
    {
        public int RCount { get; set; }
        public long SampleContainerID { get; set; }
        /// <summary>
        /// SampleID is a nullable long, so a container can carry no sample id at all, and null is
        /// distinct from 0.
        /// </summary>
        public long? SampleID { get; set; }
        public int ContainerTypeID { get; set; }
        public string Description { get; set; }
        public int StatusID { get; set; }
        public int StorageItemID { get; set; }
        public int DisposalMethodID { get; set; }
        /// <summary>
        /// IsAllowEarlyDisposal is a non-nullable bool, so an unset value reads false.
        /// </summary>
        public bool IsAllowEarlyDisposal { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public int Flags { get; set; }
        /// <summary>
        /// Qty and QtyUnit are both strings, while Capacity and CapacityUnit are a nullable decimal
        /// and a nullable int, so the two amounts are typed differently.
        /// </summary>
        public string Qty { get; set; }
        public string QtyUnit { get; set; }
        public decimal? Capacity { get; set; }
        public int? CapacityUnit { get; set; }
        public string DeliverTo { get; set; }
        public string SealNumber { get; set; }
        public string ActionRequired { get; set; }
        /// <summary>
        /// JobStorageRegime is null unless assigned.
        /// </summary>
        public JobStorageRegimeSO JobStorageRegime { get; set; }
        /// <summary>
        /// ContainerType and StorageItemName sit beside ContainerTypeID and StorageItemID; nothing
        /// here keeps name and id in agreement.
        /// </summary>
        public string ContainerType { get; set; }
        public string StorageItemName { get; set; }
    }
}
