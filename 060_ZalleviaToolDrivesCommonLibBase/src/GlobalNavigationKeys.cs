using System.Collections.Generic;

namespace Zallevia.Tool.Drives.CommonLibBase
{
    /// <summary>
    /// Globale Navigationskeys
    /// </summary>
    public static class GlobalNavigationKeys
    {
        /// <summary>
        /// main menu page
        /// </summary>
        public const string MenuNavigationKey = "Menu";
        /// <summary>
        /// overview page
        /// </summary>
        public const string OverviewNavigationKey = "Overview";

        /// <summary>
        /// most common trace key
        /// </summary>
        public const string MostCommonTraceKey = "MostCommonTrace";
        /// <summary>
        /// navigationsliste
        /// </summary>
        public const string ListNavigationKey = "List";
        /// <summary>
        /// debug
        /// </summary>
        public const string DebugListNavigationKey = "DebugListNavigation";
        /// <summary>
        /// parametrierung
        /// </summary>
        public const string ParameterisationNavigationKey = "PARAMETERISATION";
        /// <summary>
        /// diagnose
        /// </summary>
        public const string DiagnosisNavigationKey = "DIAGNOSIS";
        /// <summary>
        /// diagnose memory
        /// </summary>
        public const string DiagnosisMemoryNavigationKey = "DiagnosisMemory";
        /// <summary>
        /// steuerung
        /// </summary>
        public const string ControlNavigationKey = "CONTROL";
        /// <summary>
        /// debuggen
        /// </summary>
        public const string DebugNavigationKey= "DEBUG";
        /// <summary>
        /// fehler behebungs assistent
        /// </summary>
        public const string IssueCorrectionAssistantKey = "IssueCorrectionAssistent";

        /// <summary>
        /// Formel manager
        /// </summary>
        public const string InternalDebugFormulaManagerStatePageKey = "InternalDebugFormulaManagerState";
        /// <summary>
        /// Datenpunkt manager
        /// </summary>
        public const string InternalDebugDataIssueManagerStatePageKey = "InternalDebugDataIssueManagerState";
        /// <summary>
        /// driveobjektmanager
        /// </summary>
        public const string InternalDebugDriveComponentsStatePageKey = "InternalDebugDriveComponentsState";
        /// <summary>
        /// Zeitmessseite
        /// </summary>
        public const string InternalDebugTimeMeasurePageKey = "InternalDebugTimeMeasure";

        /// <summary>
        /// Navigation keys for fieldbus pages; they are compared as plain strings, so renaming one
        /// breaks every place that uses it.
        /// </summary>
        public const string EtherNetIpFieldbusNavigationKey = "EtherNetIpFieldbus";
        public const string ProfiNetFieldbusNavigationKey = "ProfiNetFieldbus";
        public const string EtherCatFieldbusNavigationKey = "EtherCatFieldbus";

        /// <summary>
        /// Help page keys, kept apart from the navigation keys above.
        /// </summary>
        public const string FieldBusHelpKey = "Fieldbus";
        public const string EtherNetIpExtendedProcessDataNavigationKey = "EtherNetIpExtendedProcessData";
        public const string ProfiNetExtendedProcessDataNavigationKey = "ProfiNetExtendedProcessData";

        public const string EtherNetIpInterfaceNavigationKey = "EtherNetIpInterface";
        public const string ProfiNetInterfaceNavigationKey = "ProfiNetInterface";

        public const string ExtendedProcessDataHelpPageKey = "ExtendedProcessData";
        public const string InterfaceHelpPageKey = "Interface";

    }
}
