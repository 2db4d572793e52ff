namespace BraveNor.LIMS
{
    /// <summary>The pieces of the services' logged error messages.</summary>
    public static class ConstantMessages
    {
        public const string SERVICE_LIBRARY_ERROR_MSG = "Error in OblavanServiceLibrary ";
        public const string NAMESPACE = " -> BraveNor.LIMS.ServicesLibrary";
    }
}
