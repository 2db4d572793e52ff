namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Codes that the sample manager's data items use. The division ids follow HelperMethods.Divisions
    /// (OilAndPetrol = 3 holds the soil and oil samples kept as SampleOP, Food = 6, OCM = 7); MMT's
    /// and the template types' numbers are this part's own choice.
    /// </summary>
    public static class ApplicationConstant
    {
        public enum LimsDivison : short { Soil = 3, Food = 6, OCM = 7, MMT = 8 }

        public enum CrossStandardCalcTemplateTypes { Spiked = 1, Standard = 2 }
    }
}
