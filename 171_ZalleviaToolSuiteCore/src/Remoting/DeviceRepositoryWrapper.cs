/*
 * Exposes a device repository through IDeviceRepository by forwarding every method and property
 * getter to the wrapped instance held by the base class. Each member builds a lambda that captures
 * its arguments and calls the same member on the wrapped repository, with synchronous calls routed
 * through SafeInvoke and Task-returning ones through SafeInvokeAsync. The class keeps no state of
 * its own, so property values are fetched from the wrapped repository on every access and nothing
 * is cached between calls. Returned nodes, descriptions, images and the event host get no extra
 * wrapping in this class.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.IO;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting
{
    [SuppressMessage("ReSharper", "SA1630")]
    [ExcludeFromCodeCoverage]
    internal class DeviceRepositoryWrapper : LoggingWrapper<IDeviceRepository>, IDeviceRepository
    {
        /// <summary>
        /// Both arguments go straight to the LoggingWrapper base, which holds the wrapped
        /// repository and the context; the constructor adds nothing.
        /// </summary>
        public DeviceRepositoryWrapper(IDeviceRepository wrappedObject, WrapperContext context) : base(wrappedObject, context)
        {
            
        }
        
        /// <summary>
        /// The result handler and token are captured unchanged, so results reach the caller's
        /// handler and cancellation acts on the inner search; the Task returned is whatever
        /// SafeInvokeAsync yields for the inner call.
        /// </summary>
        public Task SearchAsync(string searchText, IAsyncProgress<IDeviceDescription> resultHandler, CancellationToken ct)
        {
            return SafeInvokeAsync(repo => repo.SearchAsync(searchText, resultHandler, ct));
        }

        public Task SearchForDevicesAsync(string searchText, CancellationToken ct)
        {
            return SafeInvokeAsync(repo => repo.SearchForDevicesAsync(searchText, ct));
        }

        public Task SearchForUpdatesAsync(CancellationToken ct)
        {
            return SafeInvokeAsync(repo => repo.SearchForUpdatesAsync(ct));
        }

        /// <summary>
        /// Forwards to the matching two-argument overload, keeping the flag, not to the
        /// one-argument form above.
        /// </summary>
        public Task SearchForUpdatesAsync(CancellationToken ct, bool enableNotifications)
        {
            return SafeInvokeAsync(repo => repo.SearchForUpdatesAsync(ct, enableNotifications));
        }

        public Task InstallDeviceFromFileAsync(IFileInfo fileInfo, CancellationToken ct, IAsyncProgress<DeviceProgress> progress)
        {
            return SafeInvokeAsync(repo => repo.InstallDeviceFromFileAsync(fileInfo, ct, progress));
        }

        public Task InstallDeviceFromDirectoryAsync(IDirectoryInfo directoryInfo, CancellationToken ct, IAsyncProgress<DeviceProgress> progress)
        {
            return SafeInvokeAsync(repo => repo.InstallDeviceFromDirectoryAsync(directoryInfo, ct, progress));
        }

        /// <summary>
        /// Whether the device already exists is decided by the wrapped repository; this wrapper
        /// makes no check of its own.
        /// </summary>
        public Task InstallDeviceIfNotExistsAsync(DeviceIdentification deviceIdentification, CancellationToken ct, IAsyncProgress<DeviceProgress> progress)
        {
            return SafeInvokeAsync(repo => repo.InstallDeviceIfNotExistsAsync(deviceIdentification, ct, progress));
        }

        public IEnumerable<IFileInfo> GetFiles(DeviceIdentification deviceId)
        {
            return SafeInvoke(repo => repo.GetFiles(deviceId));
        }

        public IDeviceDescriptionNode GetNode(Guid id)
        {
            return SafeInvoke(repo => repo.GetNode(id));
        }

        public IDeviceDescriptionNode GetNode(DeviceIdentification deviceId)
        {
            return SafeInvoke(repo => repo.GetNode(deviceId));
        }

        /// <summary>
        /// The criteria sequence is handed over as the same object, so any lazy enumeration of it
        /// happens inside the wrapped repository's call.
        /// </summary>
        public IDeviceDescriptionNode GetNode(IEnumerable<KeyValuePair<string, string>> searchCriteria)
        {
            return SafeInvoke(repo => repo.GetNode(searchCriteria));
        }

        public IDeviceDescription GetDeviceDescription(Guid id)
        {
            return SafeInvoke(repo => repo.GetDeviceDescription(id));
        }

        public IDeviceDescription GetDeviceDescription(DeviceIdentification deviceId)
        {
            return SafeInvoke(repo => repo.GetDeviceDescription(deviceId));
        }

        public byte[] GetSmallImage()
        {
            return SafeInvoke(repo => repo.GetSmallImage());
        }

        public byte[] GetLargeImage()
        {
            return SafeInvoke(repo => repo.GetLargeImage());
        }
        
        /// <summary>
        /// Each read calls the wrapped repository again; callers needing a stable value should keep
        /// the result.
        /// </summary>
        public string Name
        {
            get
            {
                return SafeInvoke(repo => repo.Name);
            }
        }

        public string Identifier
        {
            get
            {
                return SafeInvoke(repo => repo.Identifier);
            }
        }
        
        public LocalizedString FileFilter
        {
            get {
                 return SafeInvoke(repo => repo.FileFilter);
            }
        }
        
        public IDeviceDescriptionNodeList DeviceDescriptionNodes
        {
            get
            {
                return SafeInvoke(repo => repo.DeviceDescriptionNodes);
            }
        }
        
        /// <summary>
        /// Subscribers attach to the event host object returned here, not to this wrapper.
        /// </summary>
        public IDeviceRepositoryEventHost EventHost
        {
            get
            {
                return SafeInvoke(repo => repo.EventHost);
            }
        }

        public ICatalogItemProvider CatalogItemProvider
        {
            get
            {
                return SafeInvoke(repo => repo.CatalogItemProvider);
            }
        }
    }
}
