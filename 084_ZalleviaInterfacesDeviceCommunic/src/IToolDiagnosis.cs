using System;
using System.Collections.Generic;
using Zallevia.Interfaces.DeviceCommunication.Status;

namespace Zallevia.Interfaces.DeviceCommunication
{
    /// <summary>
    /// Controlling device diagnosis (reading temporary and permanent diagnosis entries, error, warning, status).
    /// </summary>
    public interface IToolDiagnosis
    {
        /// <summary>
        /// Method to read device error and warning.
        /// </summary>
        /// <param name="entriesAction">Call back action after reading entries.</param>
        /// <param name="progress">Progress Bar reporter.</param>
        void ReadTemporaryDiagnosisEntries(Action<IList<IDiagnosisEntry>> entriesAction, IToolProgress progress);

        /// <summary>
        /// Method to read permanent diagnosis entries.
        /// </summary>
        /// <param name="entriesAction">Call back action after reading entries.</param>
        /// <param name="progress">Progress Bar reporter.</param>
        void ReadPermanentDiagnosisEntries(Action<IList<IDiagnosisEntry>> entriesAction, IToolProgress progress);

        /// <summary>
        /// Method to read device error bit.
        /// </summary>
        /// <returns>CAN Node object dictionary index 0x2004 subindex 0x03/ MTX Node object dictionary index 0x2060 subindex 0x03. </returns>
        long ReadDeviceError();

        /// <summary>
        /// Method to read device warning bit.
        /// </summary>
        /// <returns>CAN Node object dictionary index 0x2004 subindex 0x04/ MTX Node object dictionary index 0x2060 subindex 0x04. </returns>
        long ReadDeviceWarning();


        /// <summary>
        /// Method to retrieve the device status.
        /// </summary>
        /// <returns>DeviceStatus</returns>
        DeviceStatus ReadDeviceStatus();
    }
}
