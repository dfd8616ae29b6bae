/*
 * Hands out online devices for AP devices and Engp devices for engineering components, each
 * wrapped in IResult. It is also a manager that takes a messenger and is disposable.
 */
namespace Zallevia.Plugin.CPX_AP.Interfaces.Communication
{
    using Zallevia.ComponentData.Contract;
    using Zallevia.Commissioning.Common.Interfaces.Messenger;
    using Zallevia.Engp.Workflows;
    using Zallevia.Common.Contract;
    using Plugin.CPX_AP.Interfaces.Data;
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;

    public interface IOnlineDeviceManager : IManager,
        INeedMessenger,
        IDisposable
    {
        Task<IResult<IOnlineDevice>> GetOnlineDeviceAsync(IApDevice apDevice, CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// Lets callers test for an existing online device without the async lookup.
        /// </summary>
        bool OnlineDeviceExists(IApDevice apDevice);

        IReadOnlyList<IOnlineDevice> OnlineDevices { get; }

        Task<IResult<IEngpDevice>> GetEngpDeviceAsync(IEngineeringComponent engComp, CancellationToken ct = default(CancellationToken));
    }
}
