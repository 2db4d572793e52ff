namespace BraveNor.LIMS.ServicesLibrary.Constants
{
    /// <summary>Division ids (as HelperMethods.Divisions).</summary>
    public enum DivisionEnum
    {
        /// <summary>The minerals (assay) laboratories, whose sample copies carry tests, results and specs.</summary>
        AL = 2,
        OilProducts = 3
    }
}
