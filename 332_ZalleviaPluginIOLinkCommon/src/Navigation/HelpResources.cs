namespace Zallevia.Plugin.IOLink.Common.Navigation
{
    /// <summary>
    /// Maps ViewIds to their corresponding Help keys.
    /// </summary>
    public static class HelpResources
    {
        /// <summary>
        /// Datei für HTML-Hilfe
        /// </summary>
        public static string FileName = "index.html";

        /// <summary>
        /// HTML-Schlüsselwörter für die Plugin-Hilfe
        /// </summary>
        public static class Keys
        {
            /// <summary>
            /// Schlüssel der Kontextsensitiven Hilfe für die Ansicht der Parameter.
            /// </summary>
            public static string ParameterizationHelpKey => NavigationResources.NavigationKeys.ParameterizationNavigationKey;

            /// <summary>
            /// Schlüssel der Kontextsensitiven Hilfe für die Ansicht der Diagnose.
            /// </summary>
            public static string DiagnosisHelpKey => NavigationResources.NavigationKeys.DiagnosisNavigationKey;

            /// <summary>
            /// Schlüssel der Kontextsensitiven Hilfe für die Ansicht der Debug-Ansicht.
            /// </summary>
            public static string DebugHelpKey => NavigationResources.NavigationKeys.DebugNavigationKey;

            /// <summary>
            /// Schlüssel der Kontextsensitiven Hilfe für die Geräteseite.
            /// </summary>
            public static string DevicePageHelpKey => GetKeyWithContext(ParameterizationHelpKey, NavigationResources.NavigationKeys.DevicePageKey);
            
            /// <summary>
            /// Schlüssel der Kontextsensitiven Hilfe für die Verbindungsseite.
            /// </summary>
            public static string ConnectionPageHelpKey => GetKeyWithContext(ParameterizationHelpKey, NavigationResources.NavigationKeys.ConnectionPageKey);

            /// <summary>
            /// Schlüssel der Kontextsensitiven Hilfe für die ProzessDatenSeite.
            /// </summary>
            public static string ProcessDataPageHelpKey => GetKeyWithContext(ParameterizationHelpKey, NavigationResources.NavigationKeys.ProcessDataPageKey);

            /// <summary>
            /// Schlüssel der Kontextsensitiven Hilfe für die  Seite Gerätesteuerung .
            /// </summary>
            public static string DeviceControlPageHelpKey => GetKeyWithContext(ParameterizationHelpKey, NavigationResources.NavigationKeys.DeviceControlPageKey);
            /// <summary>
            /// Schlüssel der Kontextsensitiven Hilfe für die IO-Link-Hilfeseite
            /// </summary>
            public static string IOLinkPageHelpKey => GetKeyWithContext(ParameterizationHelpKey, NavigationResources.NavigationKeys.IOLinkPageKey);

            /// <summary>
            /// Schlüssel der Kontextsensitiven Hilfe für die Parameterlistenhilfe
            /// </summary>
            public static string ParameterListPageHelpKey => GetKeyWithContext(ParameterizationHelpKey, NavigationResources.NavigationKeys.ParameterListKey);

            /// <summary>
            /// Schlüssel der Kontextsensitiven Hilfe für die Gerätestatusseite
            /// </summary>
            public static string DeviceStatePageHelpKey => GetKeyWithContext(DiagnosisHelpKey, NavigationResources.NavigationKeys.DeviceStatePageKey);

            /// <summary>
            /// Schlüssel der Kontextsensitiven Hilfe der Traceseite
            /// </summary>
            public static string TraceDisplayPageHelpKey => GetKeyWithContext(DiagnosisHelpKey, NavigationResources.NavigationKeys.TraceDisplayPageKey);

            /// <summary>
            /// Schlüssel der Kontextsensitiven Hilfe für die Trace-Konfigurationsseite
            /// </summary>
            public static string TraceConfigurationPageHelpKey => GetKeyWithContext(DiagnosisHelpKey, NavigationResources.NavigationKeys.TraceConfigurationPageKey);

            /// <summary>
            /// Schlüssel der Kontextsensitiven hilfe der Debugansicht optionale Gerätebeschreibung
            /// </summary>
            public static string DebugOptionalDeviceDescriptionPageHelpKey => GetKeyWithContext(DebugHelpKey, NavigationResources.NavigationKeys.DebugOptionalDeviceDescriptionPageKey);

            /// <summary>
            /// Schlüssel der Kontextsensitiven Hilfe der Debugansicht der Ereignisverarbeitung
            /// </summary>
            public static string DebugMessengerPageHelpKey => GetKeyWithContext(DebugHelpKey, NavigationResources.NavigationKeys.DebugMessengerPageKey);

            /// <summary>
            /// Schlüssel der Kontextsensitiven Hilfe der Debugansicht der Dialog Kommunikation
            /// </summary>
            public static string DebugDialogManagerPageHelpKey => GetKeyWithContext(DebugHelpKey, NavigationResources.NavigationKeys.DebugDialogManagerPageKey);

            /// <summary>
            /// Schlüssel der Kontextsensitiven Hilfe der Debugansicht der Plugin-Kommunikation
            /// </summary>
            public static string DebugParameterWrapperManagerPageHelpKey => GetKeyWithContext(DebugHelpKey, NavigationResources.NavigationKeys.DebugParameterWrapperManagerPageKey);

            /// <summary>
            /// Schlüssel der Kontextsensitiven Hilfe der Debugansicht der Methodenliste
            /// </summary>
            public static string DebugMethodListPageHelpKey => GetKeyWithContext(DebugHelpKey, NavigationResources.NavigationKeys.DebugMethodListPageKey);

            /// <summary>
            /// Schlüssel der Kontextsensitiven Hilfe der Konsolenansicht
            /// </summary>
            public static string CiConsolePageHelpKey => GetKeyWithContext(DiagnosisHelpKey, NavigationResources.NavigationKeys.CiConsolePageKey);

            /// <summary>
            /// Schlüssel der Kontextsensitiven Hilfe der Debugansicht der Parameterliste (alle Parameter unabhängig der Strukturzuordnung)
            /// </summary>
            public static string DebugParameterListPageHelpKey => GetKeyWithContext(DebugHelpKey, NavigationResources.NavigationKeys.ParameterListKey);

            /// <summary>
            /// Schlüssel der Kontextsensitiven Hilfe der IODD-Ansicht
            /// </summary>
            public static string IODDPageHelpKey => GetKeyWithContext(DiagnosisHelpKey, NavigationResources.NavigationKeys.IODDPageKey);

            /// <summary>
            /// Legt den Hilfeschlüsselnamen anhand des Kontext- und des Seitenschlüssels aus
            /// </summary>
            /// <param name="contextKey">Schlüsselnamen des übergeordneten Kontexts</param>
            /// <param name="pageKey">Schlüsselnamen der Ansicht</param>
            /// <returns>Name des Schlüssels für Kontextsensitive Hilfe für die Ansicht</returns>
            private static string GetKeyWithContext(string contextKey, string pageKey)
            {
                // The help key is the context key and the page key joined by an underscore. For
                // example, "PARAMETERIZATION" and "Device" give "PARAMETERIZATION_Device", and
                // "DIAGNOSIS" and "CommandLine" give "DIAGNOSIS_CommandLine". The context key is
                // what keeps keys apart when two views share a page key: ParameterListKey yields
                // "PARAMETERIZATION_ParameterList" for the parameter view and
                // "DEBUG_ParameterList" for the debug view. Both parts come straight from the
                // NavigationKeys constants, so renaming a navigation or page key also changes the
                // derived help key, and the help content looked up by that key must follow. The
                // key is not always built from the page's own area. CiConsolePageHelpKey and
                // IODDPageHelpKey use the diagnosis context, so their keys start with "DIAGNOSIS_"
                // even though each has its own page key. Each property builds a new string on
                // every access, and nothing is cached. A null argument is concatenated as an empty
                // string, so a null page key would give "PARAMETERIZATION_" without any exception.
                return contextKey + "_" + pageKey;
            }
        }
    }
}
