namespace Zallevia.Plugin.IOLink.Common.Navigation
{
    /// <summary>
    /// Logical ViewIds (Strings) for the UI-less navigation.
    /// </summary>
    public static class NavigationResources
    {
        /// <summary>
        /// Logical view ids.
        /// </summary>
        public static class NavigationKeys
        {
            /// <summary>
            /// Schlüssel des Navigationselement Parameter
            /// </summary>
            public const string ParameterizationNavigationKey = "PARAMETERIZATION";
            /// <summary>
            /// Schlüssel des Navigationselement Diagnose
            /// </summary>
            public const string DiagnosisNavigationKey = "DIAGNOSIS";

            /// <summary>
            /// Schlüssel des Navigationselement Debug
            /// </summary>
            public const string DebugNavigationKey = "DEBUG";

            /// <summary>
            /// Schlüssel der Ansicht der Geräteseite
            /// </summary>
            public const string DevicePageKey = "Device";

            /// <summary>
            /// Schlüssel der Ansicht der Verbindungsseite
            /// </summary>
            public const string ConnectionPageKey = "Connection";

            /// <summary>
            /// Schlüssel der Ansicht der ProzessDatenSeite
            /// </summary>
            public const string ProcessDataPageKey = "ProcessDataPage";

            /// <summary>
            /// Schlüssel der Ansicht der Seite Gerätesteuerung
            /// </summary>
            public const string DeviceControlPageKey = "DeviceControl";

            /// <summary>
            /// Schlüssel der Ansicht der IO-Link-Hilfeseite
            /// </summary>
            public const string IOLinkPageKey = "IOLinkPage";

            /// <summary>
            /// Schlüssel der Ansicht der Parameterliste
            /// </summary>
            public const string ParameterListKey = "ParameterList";

            /// <summary>
            /// Schlüssel der Ansicht der DeviceStatePage
            /// </summary>
            public const string DeviceStatePageKey = "DeviceStatePage";

            /// <summary>
            /// Schlüssel der Ansicht der TraceDisplayPage
            /// </summary>
            public const string TraceDisplayPageKey = "TraceDisplayPage";

            /// <summary>
            /// Schlüssel der Ansicht der TraceConfigurationPage
            /// </summary>
            public const string TraceConfigurationPageKey = "TraceConfigurationPage";

            /// <summary>
            /// Schlüssel der Ansicht der OptionalDeviceDescriptionPage
            /// </summary>
            public const string DebugOptionalDeviceDescriptionPageKey = "OptionalDeviceDescriptionPage";

            /// <summary>
            /// Schlüssel der Ansicht der MessengerPage
            /// </summary>
            public const string DebugMessengerPageKey = "MessengerPage";

            /// <summary>
            /// Schlüssel der Ansicht der DebugDialogManagerPage
            /// </summary>
            public const string DebugDialogManagerPageKey = "DialogManagerPage";

            /// <summary>
            /// Schlüssel der Ansicht der DebugParameterWrapperManagerPage
            /// </summary>
            public const string DebugParameterWrapperManagerPageKey = "ParameterWrapperManagerPage";

            /// <summary>
            /// Schlüssel der Ansicht der Methodenliste
            /// </summary>
            public const string DebugMethodListPageKey = "MethodlistPage";

            /// <summary>
            /// Schlüssel der Ansicht der Konsolenseite
            /// </summary>
            public const string CiConsolePageKey = "CommandLine";

            /// <summary>
            /// Schlüssel der Ansicht der IODD-Seite
            /// </summary>
            public const string IODDPageKey = "IODDPage";
        }
    }
}
