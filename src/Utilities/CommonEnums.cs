namespace DralaNo
{
    /// <summary>Flag bits and type codes that the services share.</summary>
    public static class CommonEnums
    {
        /// <summary>Bits of a scheme's Flags.</summary>
        [System.Flags]
        public enum SchemeFlag
        {
            IsMaster = 1,
            Variation = 2,
            AutoAddVariablePricing = 4
        }

        /// <summary>
        /// Bits of an element additional unit's Flags: a unit with CalculationalProcessTimeFlag
        /// (and not IsMin) is a report setting, one with IsMin an additional limit.
        /// </summary>
        [System.Flags]
        public enum ElementAdditionalUnitFlag
        {
            CalculationalProcessTimeFlag = 2,
            IsMin = 8
        }

        /// <summary>The NameValueTypeID of the name-value sets the services read.</summary>
        public enum NameValueSetType
        {
            VariableCostItems = 1
        }
    }
}
