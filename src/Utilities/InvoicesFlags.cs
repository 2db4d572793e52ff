namespace BraveNor.LIMS.Utilities
{
    /// <summary>Bits of an invoice's Flags.</summary>
    [System.Flags]
    public enum InvoicesFlags
    {
        ZIGGValidated = 1,
    }
}
