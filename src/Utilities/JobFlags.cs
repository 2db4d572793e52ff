namespace BraveNor.LIMS.Utilities
{
    /// <summary>
    /// Bits of a job's Flags. Job.JobFlag (FromMaintenance 4, FromDelivery 8) shares the field,
    /// so the bits stay distinct.
    /// </summary>
    [System.Flags]
    public enum JobFlags
    {
        Uninvoiced = 1,
        ZIGContract = 2,
    }
}
