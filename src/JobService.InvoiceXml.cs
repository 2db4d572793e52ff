/*
 * Turns an invoice and its detail lines into an XML string by joining tags and values with a
 * StringBuilder. GetInvoiceXML writes the invoice-level elements in a fixed order. It then opens
 * an InvoiceDetails wrapper, calls GetInvoiceDetailXML once per detail, and appends each returned
 * fragment before closing the wrapper and the root. Text values pass through
 * Global.ReplaceStringXMLCharachers, dates through Global.ConvertDateTimeToXMLString, and all
 * other values are concatenated directly. Properties are read with ?., so a null argument yields
 * null values instead of throwing at the property access.
 */
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Text;

namespace BraveNor.LIMS.ServicesLibrary
{
    public partial class JobService
    {
        /// <summary>
        /// Returns the whole invoice document as one string; nothing is written elsewhere. For an
        /// invoice with InvoiceID 5 and no details, the output starts
        /// "&lt;Invoice&gt;&lt;Active&gt;", contains "&lt;InvoiceID&gt;5&lt;/InvoiceID&gt;" and
        /// ends with "&lt;InvoiceDetails&gt;", "&lt;/InvoiceDetails&gt;" and "&lt;/Invoice&gt;" on
        /// their own lines.
        /// </summary>
        private string GetInvoiceXML(InvoiceSO invoiceSO)
        {
            // The empty starting value is always overwritten by the ToString call before
            // returning.
            string sInvoiceXML = string.Empty;

            // The root tag is seeded into the constructor instead of appended with AppendLine, so
            // no line break follows it and the first line reads "<Invoice><Active>…</Active>".
            // Each later AppendLine ends its element with Environment.NewLine.
            StringBuilder sbInvoiceXML = new StringBuilder("<Invoice>");

            // Non-text values are concatenated as they are. When invoiceSO is null, ?. gives null
            // and C# string concatenation treats null as empty, so the element comes out as
            // "<Active></Active>".
            sbInvoiceXML.AppendLine("<Active>" + invoiceSO?.Active + "</Active>");
            sbInvoiceXML.AppendLine("<ClientID>" + invoiceSO?.ClientID + "</ClientID>");
            // Free text goes through ReplaceStringXMLCharachers before it sits between tags, so
            // characters that helper replaces cannot break the markup around it.
            sbInvoiceXML.AppendLine("<CreatedBy>" + Global.ReplaceStringXMLCharachers(invoiceSO?.CreatedBy) + "</CreatedBy>");
            // Dates use ConvertDateTimeToXMLString rather than default ToString, so their text
            // form is chosen by that helper and not by the current culture.
            sbInvoiceXML.AppendLine("<CreatedOn>" + Global.ConvertDateTimeToXMLString(invoiceSO?.CreatedOn) + "</CreatedOn>");
            sbInvoiceXML.AppendLine("<CurrencyType>" + Global.ReplaceStringXMLCharachers(invoiceSO?.CurrencyType) + "</CurrencyType>");
            sbInvoiceXML.AppendLine("<InvoiceConfigID>" + invoiceSO?.InvoiceConfigID + "</InvoiceConfigID>");
            sbInvoiceXML.AppendLine("<InvoiceDate>" + Global.ConvertDateTimeToXMLString(invoiceSO?.InvoiceDate) + "</InvoiceDate>");
            sbInvoiceXML.AppendLine("<InvoiceFileName>" + Global.ReplaceStringXMLCharachers(invoiceSO?.InvoiceFileName) + "</InvoiceFileName>");
            sbInvoiceXML.AppendLine("<InvoiceFilePath>" + Global.ReplaceStringXMLCharachers(invoiceSO?.InvoiceFilePath) + "</InvoiceFilePath>");
            sbInvoiceXML.AppendLine("<InvoiceID>" + invoiceSO?.InvoiceID + "</InvoiceID>");
            sbInvoiceXML.AppendLine("<InvoiceNumber>" + invoiceSO?.InvoiceNumber + "</InvoiceNumber>");
            sbInvoiceXML.AppendLine("<InvoiceStatus>" + invoiceSO?.InvoiceStatus + "</InvoiceStatus>");
            sbInvoiceXML.AppendLine("<InvoiceType>" + Global.ReplaceStringXMLCharachers(invoiceSO?.InvoiceType) + "</InvoiceType>");
            sbInvoiceXML.AppendLine("<LastUpdatedBy>" + Global.ReplaceStringXMLCharachers(invoiceSO?.LastUpdatedBy) + "</LastUpdatedBy>");
            sbInvoiceXML.AppendLine("<LastUpdatedOn>" + Global.ConvertDateTimeToXMLString(invoiceSO?.LastUpdatedOn) + "</LastUpdatedOn>");
            sbInvoiceXML.AppendLine("<LocationID>" + invoiceSO?.LocationID + "</LocationID>");
            sbInvoiceXML.AppendLine("<MergeDate>" + Global.ConvertDateTimeToXMLString(invoiceSO?.MergeDate) + "</MergeDate>");
            sbInvoiceXML.AppendLine("<MergeInvoiceFileName>" + Global.ReplaceStringXMLCharachers(invoiceSO?.MergeInvoiceFileName) + "</MergeInvoiceFileName>");
            sbInvoiceXML.AppendLine("<MergeInvoiceFilePath>" + Global.ReplaceStringXMLCharachers(invoiceSO?.MergeInvoiceFilePath) + "</MergeInvoiceFilePath>");
            sbInvoiceXML.AppendLine("<MergeInvoiceNumber>" + invoiceSO?.MergeInvoiceNumber + "</MergeInvoiceNumber>");
            sbInvoiceXML.AppendLine("<MergeStatus>" + invoiceSO?.MergeStatus + "</MergeStatus>");
            sbInvoiceXML.AppendLine("<StorageCutOffDate>" + Global.ConvertDateTimeToXMLString(invoiceSO?.StorageCutOffDate) + "</StorageCutOffDate>");
            // Amounts and rates written by plain concatenation use their type's default ToString;
            // for numeric types that follows the current culture, including its decimal separator.
            sbInvoiceXML.AppendLine("<TotalAmount>" + invoiceSO?.TotalAmount + "</TotalAmount>");
            sbInvoiceXML.AppendLine("<ParentJobID>" + invoiceSO?.ParentJobID + "</ParentJobID>");
            sbInvoiceXML.AppendLine("<Flags>" + invoiceSO?.Flags + "</Flags>");
            sbInvoiceXML.AppendLine("<Address>" + Global.ReplaceStringXMLCharachers(invoiceSO?.Address) + "</Address>");
            sbInvoiceXML.AppendLine("<SiteName>" + Global.ReplaceStringXMLCharachers(invoiceSO?.SiteName) + "</SiteName>");
            sbInvoiceXML.AppendLine("<InvoiceHeader>" + Global.ReplaceStringXMLCharachers(invoiceSO?.InvoiceHeader) + "</InvoiceHeader>");
            sbInvoiceXML.AppendLine("<GrossAmount>" + invoiceSO?.GrossAmount + "</GrossAmount>");
            sbInvoiceXML.AppendLine("<GSTAmount>" + invoiceSO?.GSTAmount + "</GSTAmount>");
            sbInvoiceXML.AppendLine("<ExportedToZIGG>" + invoiceSO?.ExportedToZIGG + "</ExportedToZIGG>");
            sbInvoiceXML.AppendLine("<ExportedToZIGGOn>" + Global.ConvertDateTimeToXMLString(invoiceSO?.ExportedToZIGGOn) + "</ExportedToZIGGOn>");
            sbInvoiceXML.AppendLine("<InvoiceGroupID>" + invoiceSO?.InvoiceGroupID + "</InvoiceGroupID>");
            sbInvoiceXML.AppendLine("<CurrencyID>" + invoiceSO?.CurrencyID + "</CurrencyID>");
            sbInvoiceXML.AppendLine("<TargetCurrencyID>" + invoiceSO?.TargetCurrencyID + "</TargetCurrencyID>");
            sbInvoiceXML.AppendLine("<TargetCurrencyRate>" + invoiceSO?.TargetCurrencyRate + "</TargetCurrencyRate>");
            sbInvoiceXML.AppendLine("<TargetRateValue>" + invoiceSO?.TargetRateValue + "</TargetRateValue>");
            sbInvoiceXML.AppendLine("<GlobalCurrencyRate>" + invoiceSO?.GlobalCurrencyRate + "</GlobalCurrencyRate>");
            sbInvoiceXML.AppendLine("<GlobalRateValue>" + invoiceSO?.GlobalRateValue + "</GlobalRateValue>");
            sbInvoiceXML.AppendLine("<Discount>" + invoiceSO?.Discount + "</Discount>");
            sbInvoiceXML.AppendLine("<DiscountType>" + invoiceSO?.DiscountType + "</DiscountType>");
            sbInvoiceXML.AppendLine("<DiscountValue>" + invoiceSO?.DiscountValue + "</DiscountValue>");
            sbInvoiceXML.AppendLine("<GST>" + invoiceSO?.GST + "</GST>");
            sbInvoiceXML.AppendLine("<TaxRateCode>" + invoiceSO?.TaxRateCode + "</TaxRateCode>");
            sbInvoiceXML.AppendLine("<InvoiceDueDate>" + Global.ConvertDateTimeToXMLString(invoiceSO?.InvoiceDueDate) + "</InvoiceDueDate>");
            // The wrapper is written even when there are no details, so readers always find an
            // InvoiceDetails element.
            sbInvoiceXML.AppendLine("<InvoiceDetails>");

            // A null collection skips the loop and leaves an empty wrapper. A null invoiceSO also
            // lands here, because ?. yields null for the collection.
            if (invoiceSO?.InvoiceDetailSOs != null)
            {
                foreach (InvoiceDetailSO invoiceDetailSO in invoiceSO?.InvoiceDetailSOs)
                {
                    // Each detail is serialized on its own. A null entry still produces an
                    // InvoiceDetail element, with every value empty.
                    string sInvoiceDetailSOXML = GetInvoiceDetailXML(invoiceDetailSO);
                    // The fragment already ends with a line break, so AppendLine adds a second
                    // one, leaving a blank line between detail blocks.
                    sbInvoiceXML.AppendLine(sInvoiceDetailSOXML);
                }
            }

            sbInvoiceXML.AppendLine("</InvoiceDetails>");

            // The root is closed only after the wrapper, which keeps every detail nested inside
            // Invoice.
            sbInvoiceXML.AppendLine("</Invoice>");

            sInvoiceXML = sbInvoiceXML.ToString();

            return sInvoiceXML;
        }

        /// <summary>
        /// Builds one InvoiceDetail fragment in the same way as the invoice level: a fixed element
        /// order, text escaped by ReplaceStringXMLCharachers, dates formatted by
        /// ConvertDateTimeToXMLString, and other values concatenated. Here GetInvoiceXML calls it
        /// once per detail and inserts the returned string unchanged inside InvoiceDetails.
        /// </summary>
        private string GetInvoiceDetailXML(InvoiceDetailSO invoiceDetailSO)
        {
            string sInvoiceDetailSOXML = string.Empty;

            // As with the root, the opening tag is seeded without a line break, so the fragment's
            // first line is "<InvoiceDetail><Active>…</Active>".
            StringBuilder sbInvoiceDetailSOXML = new StringBuilder("<InvoiceDetail>");

            // With a null invoiceDetailSO, ?. makes each plain value null, which concatenation
            // renders as empty content.
            sbInvoiceDetailSOXML.AppendLine("<Active>" + invoiceDetailSO?.Active + "</Active>");
            sbInvoiceDetailSOXML.AppendLine("<ContractDetailID>" + invoiceDetailSO?.ContractDetailID + "</ContractDetailID>");
            sbInvoiceDetailSOXML.AppendLine("<CostAmount>" + invoiceDetailSO?.CostAmount + "</CostAmount>");
            sbInvoiceDetailSOXML.AppendLine("<CostCode>" + Global.ReplaceStringXMLCharachers(invoiceDetailSO?.CostCode) + "</CostCode>");
            sbInvoiceDetailSOXML.AppendLine("<CostDesc>" + Global.ReplaceStringXMLCharachers(invoiceDetailSO?.CostDesc) + "</CostDesc>");
            sbInvoiceDetailSOXML.AppendLine("<CostItemUnitID>" + invoiceDetailSO?.CostItemUnitID + "</CostItemUnitID>");
            sbInvoiceDetailSOXML.AppendLine("<CreatedBy>" + Global.ReplaceStringXMLCharachers(invoiceDetailSO?.CreatedBy) + "</CreatedBy>");
            sbInvoiceDetailSOXML.AppendLine("<CreatedOn>" + Global.ConvertDateTimeToXMLString(invoiceDetailSO?.CreatedOn) + "</CreatedOn>");
            sbInvoiceDetailSOXML.AppendLine("<InvoiceDetailID>" + invoiceDetailSO?.InvoiceDetailID + "</InvoiceDetailID>");
            sbInvoiceDetailSOXML.AppendLine("<InvoiceID>" + invoiceDetailSO?.InvoiceID + "</InvoiceID>");
            sbInvoiceDetailSOXML.AppendLine("<JobID>" + invoiceDetailSO?.JobID + "</JobID>");
            sbInvoiceDetailSOXML.AppendLine("<LastUpdatedBy>" + Global.ReplaceStringXMLCharachers(invoiceDetailSO?.LastUpdatedBy) + "</LastUpdatedBy>");
            sbInvoiceDetailSOXML.AppendLine("<LastUpdatedOn>" + Global.ConvertDateTimeToXMLString(invoiceDetailSO?.LastUpdatedOn) + "</LastUpdatedOn>");
            sbInvoiceDetailSOXML.AppendLine("<SubTotal>" + invoiceDetailSO?.SubTotal + "</SubTotal>");
            sbInvoiceDetailSOXML.AppendLine("<UnitNum>" + invoiceDetailSO?.UnitNum + "</UnitNum>");
            sbInvoiceDetailSOXML.AppendLine("<GST>" + invoiceDetailSO?.GST + "</GST>");
            sbInvoiceDetailSOXML.AppendLine("<StorageMaterialTypeID>" + invoiceDetailSO?.StorageMaterialTypeID + "</StorageMaterialTypeID>");
            sbInvoiceDetailSOXML.AppendLine("<StorageActionID>" + invoiceDetailSO?.StorageActionID + "</StorageActionID>");
            // Billable and held day counts are written as two separate elements; this method does
            // no arithmetic between them.
            sbInvoiceDetailSOXML.AppendLine("<StorageDaysBillable>" + invoiceDetailSO?.StorageDaysBillable + "</StorageDaysBillable>");
            sbInvoiceDetailSOXML.AppendLine("<StorageDaysHeld>" + invoiceDetailSO?.StorageDaysHeld + "</StorageDaysHeld>");
            sbInvoiceDetailSOXML.AppendLine("<StorageSampleCount>" + invoiceDetailSO?.StorageSampleCount + "</StorageSampleCount>");
            sbInvoiceDetailSOXML.AppendLine("<StorageFlag>" + invoiceDetailSO?.StorageFlag + "</StorageFlag>");
            sbInvoiceDetailSOXML.AppendLine("<JobStorageRegimeID>" + invoiceDetailSO?.JobStorageRegimeID + "</JobStorageRegimeID>");
            sbInvoiceDetailSOXML.AppendLine("<NoOfUnits>" + invoiceDetailSO?.NoOfUnits + "</NoOfUnits>");
            // ExtraData is free text and is escaped like the other string fields before being
            // enclosed.
            sbInvoiceDetailSOXML.AppendLine("<ExtraData>" + Global.ReplaceStringXMLCharachers(invoiceDetailSO?.ExtraData) + "</ExtraData>");
            sbInvoiceDetailSOXML.AppendLine("<Discount>" + invoiceDetailSO?.Discount + "</Discount>");
            // At this level DiscountType passes through the escaping helper, while the
            // invoice-level DiscountType is concatenated directly.
            sbInvoiceDetailSOXML.AppendLine("<DiscountType>" + Global.ReplaceStringXMLCharachers(invoiceDetailSO?.DiscountType) + "</DiscountType>");
            sbInvoiceDetailSOXML.AppendLine("<DiscountValue>" + invoiceDetailSO?.DiscountValue + "</DiscountValue>");
            sbInvoiceDetailSOXML.AppendLine("<ActionRequired>" + Global.ReplaceStringXMLCharachers(invoiceDetailSO?.ActionRequired) + "</ActionRequired>");
            sbInvoiceDetailSOXML.AppendLine("<ClientSampleNo>" + Global.ReplaceStringXMLCharachers(invoiceDetailSO?.ClientSampleNo) + "</ClientSampleNo>");
            sbInvoiceDetailSOXML.AppendLine("<BusinessUnitName>" + Global.ReplaceStringXMLCharachers(invoiceDetailSO?.BusinessUnitName) + "</BusinessUnitName>");
            sbInvoiceDetailSOXML.AppendLine("<BelongsTo>" + Global.ReplaceStringXMLCharachers(invoiceDetailSO?.BelongsTo) + "</BelongsTo>");
            sbInvoiceDetailSOXML.AppendLine("<RecordID>" + invoiceDetailSO?.RecordID + "</RecordID>");
            sbInvoiceDetailSOXML.AppendLine("<TaxRateCode>" + invoiceDetailSO?.TaxRateCode + "</TaxRateCode>");

            // The closing tag ends with a line break, which is why the caller's AppendLine leaves
            // a blank line after each detail.
            sbInvoiceDetailSOXML.AppendLine("</InvoiceDetail>");

            // The finished fragment is returned as a plain string; the caller inserts it without
            // parsing or further escaping it.
            sInvoiceDetailSOXML = sbInvoiceDetailSOXML.ToString();

            return sInvoiceDetailSOXML;
        }
    }
}
