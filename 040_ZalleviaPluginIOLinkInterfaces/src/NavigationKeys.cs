namespace Zallevia.Plugin.IOLink.Interfaces
{
    /// <summary>
    /// isdu wrapper Navigation keys
    /// </summary>
    public static class NavigationKeys
    {
        /// <summary>
        /// navigation key for the parameterization
        /// </summary>
        public const string ParameterizationNavigationKey = "PARAMETERIZATION";

        /// <summary>
        /// navigation key for diagnosis
        /// </summary>
        public const string DiagnosisNavigationKey = "DIAGNOSIS";

        /// <summary>
        /// navigation key for the CiConsole
        /// </summary>
        public const string DebugNavigationKey = "DEBUG";

        /// <summary>
        /// the key for the device page
        /// </summary>
        public const string DevicePageKey = "DevicePage";

        /// <summary>
        /// the key for the connection page
        /// </summary>
        public const string ConnectionPageKey = "ConnectionPage";

        /// <summary>
        /// the key for the processdata page
        /// </summary>
        public const string ProcessDataPageKey = "ProcessDataPage";

        /// <summary>
        /// the key for the device control page
        /// </summary>
        public const string DeviceControlPageKey = "DeviceControlPage";

        /// <summary>
        /// the key for the iolink page
        /// </summary>
        public const string IOLinkPageKey = "IOLinkPage";

        /// <summary>
        /// the key for the iolink parameter list
        /// </summary>
        public const string ParameterListKey = "ParameterListPage";

        /// <summary>
        /// the key for the iolink device state page
        /// </summary>
        public const string DeviceStatePageKey = "DeviceStatePage";

        /// <summary>
        /// the key for the trace display page
        /// </summary>
        public const string TraceDisplayPageKey = "TraceDisplayPage";

        /// <summary>
        /// the key for the trace configuration page
        /// </summary>
        public const string TraceConfigurationPageKey = "TraceConfigurationPage";
        /// <summary>
        /// the key for the debug device description page
        /// </summary>
        public const string DebugOptionalDeviceDescriptionPageKey = "OptionalDeviceDescriptionPage";
        /// <summary>
        /// the key for the debug messenger page
        /// </summary>
        public const string DebugMessengerPageKey = "MessengerPage";
        /// <summary>
        /// the key for the debug dialog manager page
        /// </summary>
        public const string DebugDialogManagerPageKey = "DialogManagerPage";
        /// <summary>
        /// the key for the debug parameter wrapper manager page
        /// </summary>
        public const string DebugParameterWrapperManagerPageKey = "ParameterWrapperManagerPage";
        /// <summary>
        /// the key for the debug method list page
        /// </summary>
        public const string DebugMethodListPageKey = "MethodlistPage";
        /// <summary>
        /// the key for ci console page
        /// </summary>
        public const string CiConsolePageKey = "ConsolePage";

        /// <summary>
        /// the key for the iodd manager page
        /// </summary>
        public const string IODDPageKey = "IODDPage";
    }
}
