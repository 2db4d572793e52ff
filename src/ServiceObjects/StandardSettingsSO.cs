namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>A standard's setting as the JSON search "StandardSetting.SearchStandardSettingByStandardIDsByJson" returns it; returned whole.</summary>
    public class StandardSettingsSO
    {
        public int StandardID { get; set; }
    }
}
