/*
 * Extends the device-repository wrapper with the IDeviceRepository2 members, passing each to the
 * wrapped repository through SafeInvoke or SafeInvokeAsync with IDeviceRepository2 named as type
 * argument. The async methods hand back the wrapped repository's task itself, so awaiting,
 * cancellation and progress stay between the caller and the inner implementation.
 */
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;

using Zallevia.Common.Contract;
using Zallevia.Common.Contract.IO;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting
{
    [ExcludeFromCodeCoverage]
    internal class DeviceRepository2Wrapper : DeviceRepositoryWrapper, IDeviceRepository2
    {
        public DeviceRepository2Wrapper(IDeviceRepository2 wrappedObject, WrapperContext context) :
            base(wrappedObject, context)
        {
        }

        public Task InstallDeviceIfNotExistsAsync(
            DeviceIdentification deviceIdentification,
            CancellationToken cancellationToken,
            IAsyncProgress<DeviceProgress> progress,
            bool suppressUserInteraction)
        {
            // Arguments keep the interface order, with the cancellation token ahead of the
            // progress sink and suppressUserInteraction last; none is checked or changed on the
            // way.
            return base.SafeInvokeAsync<IDeviceRepository2>(repo => repo.InstallDeviceIfNotExistsAsync(
                deviceIdentification,
                cancellationToken,
                progress,
                suppressUserInteraction));
        }

        public Task SearchAsync(
            DeviceIdentification deviceIdentification,
            IAsyncProgress<IDeviceDescription> resultHandler, CancellationToken ct)
        {
            // Found descriptions reach the caller as reports on resultHandler, not as the task's
            // result, which carries no value.
            return base.SafeInvokeAsync<IDeviceRepository2>(
                repo => repo.SearchAsync(deviceIdentification, resultHandler, ct));
        }

        public Task InstallDeviceFromFileAsync(
            IFileInfo fileInfo,
            DeviceIdentification deviceIdentification,
            CancellationToken ct,
            IAsyncProgress<DeviceProgress> progress)
        {
            return base.SafeInvokeAsync<IDeviceRepository2>(
                repo => repo.InstallDeviceFromFileAsync(fileInfo, deviceIdentification, ct, progress));
        }

        public string RepositoryUsageInformation
        {
            // Each read goes to the wrapped repository again; nothing is cached here.
            get { return base.SafeInvoke<IDeviceRepository2, string>(repo => repo.RepositoryUsageInformation); }
        }

        public string EmptyRepositoryInformation
        {
            get { return base.SafeInvoke<IDeviceRepository2, string>(repo => repo.EmptyRepositoryInformation); }
        }
    }
}
