namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>The kinds of name-value set detail (their NameValueType); storage naming formats are one.</summary>
    public enum NameValueSetDetailType
    {
        StorageNamingFormat = 1
    }
}
