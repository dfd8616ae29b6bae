/*
 * Bundles the online capabilities of one connected device into one disposable interface:
 * identification, parameters, diagnosis, scanning, process IO and file reading. It adds the
 * parameter reader, parameter writer and diagnosis reader helpers, plus system restart and reset.
 */
using System;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Engp.Workflows;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.ProcessData;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Communication
{
    public interface IOnlineDevice : IDisposable,
        IIdentifiableDevice,
        IParametrizableDevice,
        IDiagnosableDevice,
        IScannableDevice,
        IIODevice,
        IFileSupport
    {
        /// <summary>
        /// Covers communication as a whole, beside the per-feature Can flags of the base
        /// interfaces.
        /// </summary>
        bool CanCommunicate { get; }
        bool IsDisposed { get; }

        IDeviceParameterReader DeviceParameterReader { get; }
        IDeviceParameterWriter DeviceParameterWriter { get; }
        IDeviceDiagnosisReader DeviceDiagnosisReader { get; }

        Task<IResult> RestartSystemAsync();

        Task<IResult> ResetSystemAsync();
    }
}
