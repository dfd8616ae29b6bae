using System;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Constants for the module status flags.
    /// </summary>
    [Flags]
    public enum CdsModuleStatus
    {
        /// <summary> The ModuleEnabled </summary>
        ModuleEnabled = 0x00000001,

        /// <summary> The DiagProvider </summary>
        DiagProvider = 0x00000002,

        /// <summary> The DeviceEnabled </summary>
        DeviceEnabled = 0x00000004,

        /// <summary> The ModuleNoLicense </summary>
        ModuleNoLicense = 0x00000008,

        /// <summary> The DriverFound </summary>
        DriverFound = 0x00000010,

        /// <summary> The ModuleFound </summary>
        ModuleFound = 0x00000020,

        /// <summary> The ModuleConfigured </summary>
        ModuleConfigured = 0x00000040,

        /// <summary> The ModuleActive </summary>
        ModuleActive = 0x00000080,

        /// <summary>
        ///The "operational" state is
        /// set in case of an EtherCAT run-time error (e.g. physically removed or 
        /// powered off device).
        /// </summary>
        BusError = 0x00000100,

        /// <summary> The ModuleError </summary>
        ModuleError = 0x00000200,

        /// <summary> The ModuleDiagnosis </summary>
        ModuleDiagnosis = 0x00000400,

        /// <summary> The ModuleRedundancyPassive </summary>
        ModuleRedundancyPassive = 0x00000800,

        /// <summary> The ErrorCleared </summary>
        ErrorCleared = 0x00001000,

        /// <summary> The ModuleWorking </summary>
        ModuleWorking = ModuleEnabled | DriverFound | ModuleFound | ModuleConfigured | ModuleActive
    }
}
