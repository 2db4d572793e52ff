/*
 * Carries one location's invoice settings: bank and payment details, contact numbers, a StartDate
 * and EndDate, a storage allowance and creation and update stamps, all as plain settable
 * properties.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class InvoiceConfig
    {
        public int RCount { get; set; }
        public string AccountNum { get; set; }
        public string BankName { get; set; }
        public string BSBNum { get; set; }
        public string EFTPaymentTo { get; set; }
        public string Email_Add { get; set; }
        /// <summary>
        /// EndDate and StartDate are both nullable and set independently, so either can be null and
        /// any ordering between them is up to the code that sets them.
        /// </summary>
        public DateTime? EndDate { get; set; }
        public string FaxNumber { get; set; }
        public int InvoiceConfigID { get; set; }
        public int LocationID { get; set; }
        public string PhoneNumber { get; set; }
        public DateTime? StartDate { get; set; }
        /// <summary>
        /// StorageDaysAllowance is a string, so it must be parsed before it can be compared with a
        /// day count.
        /// </summary>
        public string StorageDaysAllowance { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
    }
}
