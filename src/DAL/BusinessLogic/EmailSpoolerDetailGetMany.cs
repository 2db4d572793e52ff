namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>How EmailSpoolerDetailDataController.GetManyByIDs finds details by their spooler.</summary>
    public enum EmailSpoolerDetailGetMany
    {
        ByEmailSpoolerID
    }
}
