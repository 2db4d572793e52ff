/*
 * Carries one invoice line: cost code and description, amount, unit and tax figures, storage
 * billing values, discount settings and integration stamps, tied to an InvoiceID and a JobID.
 * Among the money fields only CostAmount is numeric; SubTotal, GST, NoOfUnits, UnitNum and the
 * discount values are strings, so arithmetic across them needs parsing first. Every property is a
 * plain get/set with no checks.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class InvoiceDetail
    {
        public int RCount { get; set; }
        public bool Active { get; set; }
        public int ContractDetailID { get; set; }
        /// <summary>
        /// Nullable, so a line with no amount reads as null rather than 0; for example, multiplying
        /// a CostAmount of 10.00 by NoOfUnits "3" first needs "3" parsed, and a null CostAmount
        /// makes the lifted product null.
        /// </summary>
        public decimal? CostAmount { get; set; }
        public string CostCode { get; set; }
        public string CostDesc { get; set; }
        public int CostItemUnitID { get; set; }
        public int InvoiceDetailID { get; set; }
        public int InvoiceID { get; set; }
        /// <summary>
        /// JobID here is int while Job.JobID is long, so copying from a Job needs an explicit cast,
        /// and a job number above 2,147,483,647 does not fit.
        /// </summary>
        public int JobID { get; set; }
        public string SubTotal { get; set; }
        public string UnitNum { get; set; }
        public string GST { get; set; }
        public int StorageMaterialTypeID { get; set; }
        public int StorageActionID { get; set; }
        /// <summary>
        /// StorageDaysBillable and StorageDaysHeld are strings, while StorageSampleCount is an int
        /// that reads 0 when never set.
        /// </summary>
        public string StorageDaysBillable { get; set; }
        public string StorageDaysHeld { get; set; }
        public int StorageSampleCount { get; set; }
        public string StorageFlag { get; set; }
        public int JobStorageRegimeID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string NoOfUnits { get; set; }
        public string ExtraData { get; set; }
        public string Discount { get; set; }
        public string DiscountType { get; set; }
        public string DiscountValue { get; set; }
        public string BusinessUnitName { get; set; }
        public string BelongsTo { get; set; }
        /// <summary>
        /// RecordID is a string here, unlike the int or long? RecordID on other entities, so values
        /// compared across them need converting.
        /// </summary>
        public string RecordID { get; set; }
        public string ClientSampleNo { get; set; }
        public string ActionRequired { get; set; }
        public string TaxRateCode { get; set; }
        public string FlexItemNumber { get; set; }
        public int Flags { get; set; }
        public string LineNumber { get; set; }
        public string PercentComplete { get; set; }
        /// <summary>
        /// IntegratedOn stays null until set, which tells a line never stamped apart from one that
        /// was.
        /// </summary>
        public DateTime? IntegratedOn { get; set; }
        public string IntegratedBy { get; set; }
        public string TranslatedDesc { get; set; }
        public int LanguageID { get; set; }
    }
}
