namespace BraveNor.Utilities
{
    /// <summary>Whether a record is in use, as the Active columns store it (1 or 0).</summary>
    public enum State
    {
        Inactive = 0,
        Active = 1
    }
}
