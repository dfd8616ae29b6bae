// The CPX-AP plug-in's navigation keys (workspace contexts and page keys) as its logic names them
// in navigation paths ("local:{context}/{page}").
namespace Zallevia.Plugin.CPX_AP.Common.Navigation
{
    // The key texts are chosen because no file names them; a page of a terminal module ends in "_{module index}".
    public static class NavigationKeys
    {
        public static class Contexts
        {
            /// <summary>The parameterization workspace.</summary>
            public const string Parameterization = "PARAMETERIZATION";

            /// <summary>The diagnosis workspace.</summary>
            public const string Diagnosis = "DIAGNOSIS";

            /// <summary>The debug workspace.</summary>
            public const string Debug = "DEBUG";

            /// <summary>The export parameter workspace.</summary>
            public const string ExportParameter = "EXPORTPARAMETER";
        }

        public const string Terminal = "Terminal";
        public const string Modules = "Modules";
        public const string Codesys = "Codesys";
        public const string RockwellParam = "RockwellParam";
        public const string SystemState = "SystemState";
        public const string OfflineDiagnosis = "OfflineDiagnosis";
        public const string Overview = "Overview";
        public const string ErrorLog = "ErrorLog";
        public const string MessengerState = "MessengerState";
        public const string CustomDialogManager = "CustomDialogManager";
        public const string ParameterWrapperManager = "ParameterWrapperManager";
        public const string CICommand = "CICommand";
        public const string ApENGxGeneric = "ApENGxGeneric";
        public const string SideLoading = "SideLoading";

        private const char ModuleIndexSeparator = '_';

        /// <summary>The page of the device at the given index of the terminal.</summary>
        public static string GetDeviceNavigationKey(int deviceIndex) => GetModuleKey("Module", deviceIndex);

        /// <summary>The state page of the device at the given index of the terminal.</summary>
        public static string GetDeviceStateNavigationKey(int deviceIndex) => GetModuleKey("DeviceState", deviceIndex);

        public static string GetDeviceParametersNavigationKey(int deviceIndex) => GetModuleKey("DeviceParameters", deviceIndex);

        public static string GetDeviceParameterListNavigationKey(int deviceIndex) => GetModuleKey("DeviceParameterList", deviceIndex);

        public static string GetAssemblyViewNavigationKey(int deviceIndex) => GetModuleKey("AssemblyView", deviceIndex);

        public static string GetDeviceVacuumNavigationKey(int deviceIndex) => GetModuleKey("Vacuum", deviceIndex);

        public static string GetProcessDataNavigationKey(int deviceIndex) => GetModuleKey("ProcessData", deviceIndex);

        public static string GetDeviceExpertListNavigationKey(int deviceIndex) => GetModuleKey("ExpertList", deviceIndex);

        public static string GetDeviceOptionalDeviceDescriptionNavigationKey(int deviceIndex) => GetModuleKey("DeviceDescription", deviceIndex);

        public static string GetVoltageMeasurementNavigationKey(int deviceIndex) => GetModuleKey("VoltageMeasurement", deviceIndex);

        /// <summary>
        /// The key of a module's page with the module index replaced, e.g. "ProcessData_2" with index 4 gives
        /// "ProcessData_4"; a key without a module index is returned as it is.
        /// </summary>
        public static string UpdateModuleIndex(int deviceIndex, string pageKey)
        {
            var separatorIndex = pageKey?.LastIndexOf(ModuleIndexSeparator) ?? -1;
            if (separatorIndex < 0 || !int.TryParse(pageKey.Substring(separatorIndex + 1), out _))
            {
                return pageKey;
            }

            return GetModuleKey(pageKey.Substring(0, separatorIndex), deviceIndex);
        }

        private static string GetModuleKey(string page, int deviceIndex) => $"{page}{ModuleIndexSeparator}{deviceIndex}";
    }
}
