namespace BraveNor.LIMS.BusinessLogicLayer
{
    /// <summary>The names of the related items that a caller may ask to have loaded with a record.</summary>
    public static class WCFConstants
    {
        public const string StandardID = "StandardID";
        public const string StandardCert = "StandardCert";
        public const string StandardCRMDefault = "StandardCRMDefault";
        public const string AssignedLocations = "AssignedLocations";
        public const string Notes = "Notes";
    }
}
