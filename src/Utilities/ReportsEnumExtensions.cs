namespace BraveNor.LIMS.ServicesLibrary.Reports
{
    /// <summary>An enum value's number, as the report code writes it (<c>NameValueSetType.X.ToInt()</c>).</summary>
    public static class ReportsEnumExtensions
    {
        public static int ToInt(this System.Enum value)
        {
            return System.Convert.ToInt32(value);
        }
    }
}
