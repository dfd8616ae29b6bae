/*
 * Decodes a device status byte into the flags of an ApDeviceDiagnosis.
 */
using System;
using Zallevia.Engp.Methods.AP.Diagnosis;

namespace Zallevia.Engp.Workflows.AP.Diagnosis
{
    internal static class DiagnosisHelper
    {
        public static void SetApDeviceDiagnosisStatusFlags(ApDeviceDiagnosis deviceDiagnosis, byte deviceStatusData)
        {
            // Bits 3 down to 0 are error, warning, maintenance and info; bits 4, 5 and 7 are
            // ignored.
            deviceDiagnosis.HasError = Convert.ToBoolean((deviceStatusData >> 3) & 0x01);
            deviceDiagnosis.HasWarning = Convert.ToBoolean((deviceStatusData >> 2) & 0x01);
            deviceDiagnosis.HasMaintenance = Convert.ToBoolean((deviceStatusData >> 1) & 0x01);
            deviceDiagnosis.HasInfo = Convert.ToBoolean(deviceStatusData & 0x01);
            // Inverted: bit 6 set means present, so 0x48 gives HasError and not IsLost, while 0x08
            // gives IsLost.
            deviceDiagnosis.IsLost = !Convert.ToBoolean((deviceStatusData >> 6) & 0x01);
        }
    }
}
