namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// The codes that the report data items look records up by. The numbers are this part's own
    /// choice (the first commit does not give them) and agree with DataStructureFlags, DivisionEnum
    /// and NameValueSetTypeSystemLOV, which the other version of the same code names.
    /// </summary>
    public static class Enumerators
    {
        public enum Division { Oilphase = 3 }

        [System.Flags]
        public enum SpecFlag { TemplateSpec = 8 }

        /// <summary>The kinds of record that LinkTable rows join; their names are stored.</summary>
        public enum LinkTable { Spec, TemplateSpec }

        public enum SearchField { SpecID }

        public enum ReportBatchEventCode { Spec }

        public enum ReportEventCode { ReportEventItem, ReportEventOrder, Spec }

        /// <summary>The role whose users sign reports (the signature list).</summary>
        public enum Role { Signatory = 1 }

        public enum NameValueSet { ReportLayout = 11, ReportOrderTemplate = 12 }
    }
}
