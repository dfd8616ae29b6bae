/*
 * Defines allowed parameter values: import sources, product families and notification override
 * levels. Source and family values are strings, and override levels are ints.
 */
namespace Zallevia.Tool.ToolToToolContractAgreements
{
    public static class ParameterValue
    {
        public static class Source
        {
            /// <summary>
            /// Spelled "CODESYSScan", which differs in case from the field name, so compare against
            /// this field rather than a nameof result.
            /// </summary>
            public static readonly string CodesysScan = "CODESYSScan";
            public static readonly string DeviceScan = "DeviceScan";
            /// <summary>
            /// Kept as strings, not Guid, so matches are exact text comparisons. Case matters: this
            /// value is lower case, while the next two are upper case.
            /// </summary>
            public static readonly string Xpd = "a3659412-a8c6-40d1-83d2-da8b0c71f870";
            public static readonly string HandlingGuideOnline = "A45C1907-E195-448E-95D7-F08681A1F744";
            public static readonly string ElectricSizing = "2A3FD875-5E9C-42B0-8C6B-C5EEF706203D";
        }

        public static class ProductFamily
        {
            public static readonly string CPX = nameof(CPX);
            public static readonly string CPX_AP = nameof(CPX_AP);
            public static readonly string CMMT = nameof(CMMT);
        }

        public static class OverrideNotificationStatus
        {
            /// <summary>
            /// NoOverride is 0, the default of int, so an int left unset reads as no override. The
            /// levels then rise from Info 1 to Error 3.
            /// </summary>
            public static readonly int NoOverride = 0;
            public static readonly int Info = 1;
            public static readonly int Warning = 2;
            public static readonly int Error = 3;
        }
    }
}
