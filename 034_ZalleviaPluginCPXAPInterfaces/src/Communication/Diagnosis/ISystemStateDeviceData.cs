using Zallevia.Engp.Methods.AP.Diagnosis;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis
{
    /// <summary>
    /// Snapshot of AP device's state.
    /// </summary>
    public interface ISystemStateDeviceData
    {
        /// <summary>
        /// Ap address / module number.
        /// </summary>
        ushort ApAddress { get; }

        /// <summary>
        /// Device's status in the form of an enumeration.
        /// </summary>
        ApDiagnosisStatus Status { get; }

        // State additional info: sensor supply voltage (already in mV)
        ushort SensorSupplyVoltage { get; }

        // State additional info: load supply voltage (already in mV)
        ushort LoadSupplyVoltage { get; }
    }
}
