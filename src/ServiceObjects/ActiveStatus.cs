namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>Which records a search keeps by their Active flag.</summary>
    public enum ActiveStatus
    {
        Inactive = 0,
        Active = 1,
        All = 2
    }
}
