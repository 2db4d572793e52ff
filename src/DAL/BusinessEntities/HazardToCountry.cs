/*
 * Links a hazard, by HazardID, to a country held as free text. It has no flags or audit stamps.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class HazardToCountry
    {
        public int RCount { get; set; }
        public int HazardToCountryID { get; set; }
        public int HazardID { get; set; }
        public string Country { get; set; }
        public string ActionRequired { get; set; }
    }
}
