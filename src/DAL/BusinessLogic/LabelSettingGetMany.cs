namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>The field by which LabelSettingDataController.GetManyLabelSettingByCustomIDs finds settings.</summary>
    public enum LabelSettingGetMany
    {
        LabelTypeID,
        LabelSettingID
    }
}
