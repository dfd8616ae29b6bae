namespace Zallevia.Plugin.IOLink.UI
{
    /// <summary>
    /// Every key is built on each read; nothing is cached. Each page key has the form
    /// CONTEXT_PageName, e.g. "DIAGNOSIS_TraceDisplayPage", so the help system must use the same
    /// spelling and case for lookup.
    /// </summary>
    public static class HelpKeys
    {
        /// <summary>
        /// Context key for the parameterization help
        /// </summary>
        public static string ParameterizationHelpKey
        {
            // The three context keys are the prefixes of every page key below, so changing one
            // renames every key built from it.
            get { return "PARAMETERIZATION"; }
        }

        /// <summary>
        /// Context key for the diagnosis help
        /// </summary>
        public static string DiagnosisHelpKey
        {
            get { return "DIAGNOSIS"; }
        }

        /// <summary>
        /// Context key for the debug help
        /// </summary>
        public static string DebugHelpKey
        {
            get { return "DEBUG"; }
        }

        /// <summary>
        /// The DevicePage help key
        /// </summary>
        public static string DevicePageHelpKey
        {
            get { return GetKeyWithContext(ParameterizationHelpKey, "DevicePage"); }
        }

        /// <summary>
        /// The ConnectionPage help key
        /// </summary>
        public static string ConnectionPageHelpKey
        {
            get { return GetKeyWithContext(ParameterizationHelpKey, "ConnectionPage"); }
        }

        /// <summary>
        /// The ProcessDataPage help key
        /// </summary>
        public static string ProcessDataPageHelpKey
        {
            get { return GetKeyWithContext(ParameterizationHelpKey, "ProcessDataPage"); }
        }

        /// <summary>
        /// The DeviceControlPage help key
        /// </summary>
        public static string DeviceControlPageHelpKey
        {
            get { return GetKeyWithContext(ParameterizationHelpKey, "DeviceControlPage"); }
        }

        /// <summary>
        /// The IOLinkPage help key
        /// </summary>
        public static string IOLinkPageHelpKey
        {
            get { return GetKeyWithContext(ParameterizationHelpKey, "IOLinkPage"); }
        }

        /// <summary>
        /// The ParameterListPage help key
        /// </summary>
        public static string ParameterListPageHelpKey
        {
            get { return GetKeyWithContext(ParameterizationHelpKey, "ParameterListPage"); }
        }

        /// <summary>
        /// The DeviceState help key
        /// </summary>
        public static string DeviceStatePageHelpKey
        {
            get { return GetKeyWithContext(DiagnosisHelpKey, "DeviceStatePage"); }
        }

        /// <summary>
        /// The TraceDisplayPage help key
        /// </summary>
        public static string TraceDisplayPageHelpKey
        {
            get { return GetKeyWithContext(DiagnosisHelpKey, "TraceDisplayPage"); }
        }

        /// <summary>
        /// The TraceConfigurationPage help key
        /// </summary>
        public static string TraceConfigurationPageHelpKey
        {
            get { return GetKeyWithContext(DiagnosisHelpKey, "TraceConfigurationPage"); }
        }

        /// <summary>
        /// The OptionalDeviceDescriptionPage help key
        /// </summary>
        public static string DebugOptionalDeviceDescriptionPageHelpKey
        {
            get { return GetKeyWithContext(DebugHelpKey, "OptionalDeviceDescriptionPage"); }
        }

        /// <summary>
        /// The MessengerPage help key
        /// </summary>
        public static string DebugMessengerPageHelpKey
        {
            get { return GetKeyWithContext(DebugHelpKey, "MessengerPage"); }
        }

        /// <summary>
        /// The DialogManagerPage help key
        /// </summary>
        public static string DebugDialogManagerPageHelpKey
        {
            get { return GetKeyWithContext(DebugHelpKey, "DialogManagerPage"); }
        }

        /// <summary>
        /// The ParameterWrapperManagerPage help key
        /// </summary>
        public static string DebugParameterWrapperManagerPageHelpKey
        {
            get { return GetKeyWithContext(DebugHelpKey, "ParameterWrapperManagerPage"); }
        }

        /// <summary>
        /// The MethodListPage help key
        /// </summary>
        public static string DebugMethodListPageHelpKey
        {
            // The page part is spelled "MethodlistPage" with a lowercase l, so the key is
            // "DEBUG_MethodlistPage"; any change to it must match the key the help content uses.
            get { return GetKeyWithContext(DebugHelpKey, "MethodlistPage"); }
        }

        /// <summary>
        /// The ConsolePage help key
        /// </summary>
        public static string CiConsolePageHelpKey
        {
            // The key is "DEBUG_ConsolePage"; the property name carries no Debug prefix, but the
            // context is still the debug one.
            get { return GetKeyWithContext(DebugHelpKey, "ConsolePage"); }
        }

        /// <summary>
        /// The ParameterListPage help key
        /// </summary>
        public static string DebugParameterListPageHelpKey
        {
            // ParameterListPageHelpKey uses the same page name, so this key differs only by its
            // context and reads "DEBUG_ParameterListPage" rather than
            // "PARAMETERIZATION_ParameterListPage".
            get { return GetKeyWithContext(DebugHelpKey, "ParameterListPage"); }
        }

        /// <summary>
        /// The IODDPage help key
        /// </summary>
        public static string IODDPageHelpKey
        {
            // This page sits under the diagnosis context, giving "DIAGNOSIS_IODDPage", even though
            // it is declared after the debug keys.
            get { return GetKeyWithContext(DiagnosisHelpKey, "IODDPage"); }
        }

        /// <summary>
        /// Joins the two parts with an underscore, e.g. ("DEBUG", "ConsolePage") gives
        /// "DEBUG_ConsolePage". Neither part is checked: a null part concatenates as an empty
        /// string, and a page name containing "_" would make the key ambiguous to split.
        /// </summary>
        private static string GetKeyWithContext(string contextKey, string pageKey)
        {
            return contextKey + "_" + pageKey;
        }
    }
}
