namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>The column by which NameValueSetDetailDataController.GetManyByIDs looks details up.</summary>
    public enum NameValueSetDetailGetMany
    {
        GetManyNameValueSetDetailsByNameValueSetID,
        GetManyNameValueSetDetailsByNameValueSetDetailIDs
    }
}
