using System;

namespace BraveNor.Utilities
{
    /// <summary>
    /// The bits of InvoiceCalConfigDetail.Flags. A detail that charges per unit carries 4
    /// (the flag InvoiceService selects with), and then says what is charged per unit; a detail
    /// flagged 2 charges the fixed preparation and packaging per total number of tests.
    /// </summary>
    [Flags]
    public enum InvoiceCalConfigDetailFlags
    {
        FixedNPrepNPakgAsperTotalNoOfTest = 2,
        AsperNoOfUnit = 4,
        CostItemAsperNoOfUnit = 8,
        FixedNPrepNPakgAsperNoOfUnit = 16
    }
}
