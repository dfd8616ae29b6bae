/*
 * Carries one AP module's diagnosis status together with its sensor and load supply voltages,
 * under an AP address fixed at construction. The status and both voltages can be set, so the same
 * object can be updated in place.
 */
using Zallevia.Engp.Methods.AP.Diagnosis;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication.Diagnosis.System
{
    internal class SystemStateDeviceData : ISystemStateDeviceData
    {
        public SystemStateDeviceData(ushort apAddress,
                                     ApDiagnosisStatus status,
                                     ushort sensorSupplyVoltage,
                                     ushort loadSupplyVoltage)
        {
            this.ApAddress = apAddress;
            this.Status = status;
            this.SensorSupplyVoltage = sensorSupplyVoltage;
            this.LoadSupplyVoltage = loadSupplyVoltage;
        }

        public ushort ApAddress { get; }

        public ApDiagnosisStatus Status { get; set; }

        public ushort SensorSupplyVoltage { get; set; }

        public ushort LoadSupplyVoltage { get; set; }
    }
}
