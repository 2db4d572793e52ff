namespace BraveNor.LIMS.Utilities
{
    /// <summary>Constants shared by the web core and the services.</summary>
    public static class WebCoreConstants
    {
        public static class Enumeration
        {
            /// <summary>
            /// Bits of an element additional unit's Flags: HighLightRecord marks a unit for the
            /// report settings, AdditionalLimit an additional limit (as PreformaDetailSchemeElementService reads them: 2 and 8).
            /// </summary>
            public enum FlagNumber
            {
                HighLightRecord = 2,
                AdditionalLimit = 8
            }
        }
    }
}
