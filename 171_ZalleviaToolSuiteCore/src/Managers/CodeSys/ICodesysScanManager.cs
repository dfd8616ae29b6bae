/*
 * Declares the contract for scanning CODESYS devices, built on the generic CoDeSys instance it
 * exposes.
 */
using System.Threading;
using System.Threading.Tasks;
using Zallevia.CoDeSys.Contract;
using Zallevia.CoDeSys.Contract.Scan;
using System;

namespace Zallevia.ToolSuite.Core.Managers.CodeSys
{
    /// <summary>
    /// Provides access to the codesys device scan service.
    /// </summary>
    public interface ICodesysScanManager
    {
        IGenericCoDeSys GenericCodesys { get; }

        /// <summary>
        /// The caller passes a cancellation source rather than a token; the progress report handler
        /// and the master device type default to null.
        /// </summary>
        Task<IScanResult> ScanAsync(string address, int rootDeviceType, uint modulInstance, CancellationTokenSource tokenSource, EventHandler<string> actionReportHandler = null,string masterDeviceType = null);
    }
}
