using System;
using System.Linq;
using System.Collections.Generic;
using System.AddIn.Pipeline;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.IO;
using Zallevia.Plugin.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;
using System.Threading.Tasks;
using System.Threading;

namespace Zallevia.ComponentData.Contract.Device
{
    public class IDeviceRepository3GeneratedAdapter : IDeviceRepository3, IDeviceRepository2, IDeviceRepository, IGeneratedTypesBase
    {
    
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IDeviceRepository3GeneratedRemoteObject _remoteObject;
        
        public IDeviceRepository3GeneratedAdapter(IDeviceRepository3GeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject == null ? null : new ContractHandle(remoteObject);
        }
        
        public int GetUpdateCount(System.Guid rootNodeId, bool notificationNodesOnly, bool devices, bool deviceDescriptions)
        {
            return _remoteObject.GetUpdateCount_1150085929(rootNodeId, notificationNodesOnly, devices, deviceDescriptions);
        }
        
        public Task InstallDeviceIfNotExistsAsync(DeviceIdentification deviceIdentification, CancellationToken cancellationToken, IAsyncProgress<DeviceProgress> progress, bool suppressUserInteraction)
        {
            try
            {
                var cancellationTokenGuid = System.Guid.NewGuid();
                var cancellationTokenGuid_isAlreadyCancelled = cancellationToken.IsCancellationRequested;
                RemoteCompletionSource<bool> completionSource = null;
                completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.InstallDeviceIfNotExistsAsync(deviceIdentification, progress == null ? null : IAsyncProgressObjectCreator1.CreateGeneratedRemoteObject<DeviceProgress>(progress, _serviceLibrary), suppressUserInteraction, completionSource, cancellationTokenGuid, cancellationTokenGuid_isAlreadyCancelled);
                if (!cancellationTokenGuid_isAlreadyCancelled)
                {
                    var registration = cancellationToken.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    completionSource.Task.ContinueWith(t => registration.Dispose());
                }
                
                return completionSource.Task;
            }
            catch (NullReferenceException ex)
            {
                var faulted = new TaskCompletionSource<bool>();
                faulted.SetException(ex);
                return faulted.Task;
            }
        }
        
        public Task SearchAsync(DeviceIdentification deviceIdentification, IAsyncProgress<IDeviceDescription> resultHandler, CancellationToken ct)
        {
            try
            {
                var cancellationTokenGuid = System.Guid.NewGuid();
                var cancellationTokenGuid_isAlreadyCancelled = ct.IsCancellationRequested;
                RemoteCompletionSource<bool> completionSource = null;
                completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.SearchAsync(deviceIdentification, resultHandler == null ? null : IAsyncProgressObjectCreator1.CreateGeneratedRemoteObject<IDeviceDescription>(resultHandler, _serviceLibrary), completionSource, cancellationTokenGuid, cancellationTokenGuid_isAlreadyCancelled);
                if (!cancellationTokenGuid_isAlreadyCancelled)
                {
                    var registration = ct.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    completionSource.Task.ContinueWith(t => registration.Dispose());
                }
                
                return completionSource.Task;
            }
            catch (NullReferenceException ex)
            {
                var faulted = new TaskCompletionSource<bool>();
                faulted.SetException(ex);
                return faulted.Task;
            }
        }
        
        public Task InstallDeviceFromFileAsync(Zallevia.Common.Contract.IO.IFileInfo fileInfo, DeviceIdentification selectedDevice, System.Threading.CancellationToken ct, IAsyncProgress<DeviceProgress> progress)
        {
            try
            {
                var cancellationTokenGuid = System.Guid.NewGuid();
                var cancellationTokenGuid_isAlreadyCancelled = ct.IsCancellationRequested;
                RemoteCompletionSource<bool> completionSource = null;
                completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.InstallDeviceFromFileAsync(fileInfo == null ? null : IFileInfoObjectCreator0.CreateGeneratedRemoteObject(fileInfo, _serviceLibrary), selectedDevice, progress == null ? null : IAsyncProgressObjectCreator1.CreateGeneratedRemoteObject<DeviceProgress>(progress, _serviceLibrary), completionSource, cancellationTokenGuid, cancellationTokenGuid_isAlreadyCancelled);
                if (!cancellationTokenGuid_isAlreadyCancelled)
                {
                    var registration = ct.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    completionSource.Task.ContinueWith(t => registration.Dispose());
                }
                
                return completionSource.Task;
            }
            catch (NullReferenceException ex)
            {
                var faulted = new TaskCompletionSource<bool>();
                faulted.SetException(ex);
                return faulted.Task;
            }
        }
        
        public Task SearchAsync(string searchText, IAsyncProgress<IDeviceDescription> resultHandler, CancellationToken cancellationToken)
        {
            try
            {
                var cancellationTokenGuid = System.Guid.NewGuid();
                var cancellationTokenGuid_isAlreadyCancelled = cancellationToken.IsCancellationRequested;
                RemoteCompletionSource<bool> completionSource = null;
                completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.SearchAsync(searchText, resultHandler == null ? null : IAsyncProgressObjectCreator1.CreateGeneratedRemoteObject<IDeviceDescription>(resultHandler, _serviceLibrary), completionSource, cancellationTokenGuid, cancellationTokenGuid_isAlreadyCancelled);
                if (!cancellationTokenGuid_isAlreadyCancelled)
                {
                    var registration = cancellationToken.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    completionSource.Task.ContinueWith(t => registration.Dispose());
                }
                
                return completionSource.Task;
            }
            catch (NullReferenceException ex)
            {
                var faulted = new TaskCompletionSource<bool>();
                faulted.SetException(ex);
                return faulted.Task;
            }
        }
        
        public Task SearchForDevicesAsync(string searchText, System.Threading.CancellationToken ct)
        {
            try
            {
                var cancellationTokenGuid = System.Guid.NewGuid();
                var cancellationTokenGuid_isAlreadyCancelled = ct.IsCancellationRequested;
                RemoteCompletionSource<bool> completionSource = null;
                completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.SearchForDevicesAsync(searchText, completionSource, cancellationTokenGuid, cancellationTokenGuid_isAlreadyCancelled);
                if (!cancellationTokenGuid_isAlreadyCancelled)
                {
                    var registration = ct.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    completionSource.Task.ContinueWith(t => registration.Dispose());
                }
                
                return completionSource.Task;
            }
            catch (NullReferenceException ex)
            {
                var faulted = new TaskCompletionSource<bool>();
                faulted.SetException(ex);
                return faulted.Task;
            }
        }
        
        public Task SearchForUpdatesAsync(CancellationToken ct)
        {
            try
            {
                var cancellationTokenGuid = System.Guid.NewGuid();
                var cancellationTokenGuid_isAlreadyCancelled = ct.IsCancellationRequested;
                RemoteCompletionSource<bool> completionSource = null;
                completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.SearchForUpdatesAsync(completionSource, cancellationTokenGuid, cancellationTokenGuid_isAlreadyCancelled);
                if (!cancellationTokenGuid_isAlreadyCancelled)
                {
                    var registration = ct.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    completionSource.Task.ContinueWith(t => registration.Dispose());
                }
                
                return completionSource.Task;
            }
            catch (NullReferenceException ex)
            {
                var faulted = new TaskCompletionSource<bool>();
                faulted.SetException(ex);
                return faulted.Task;
            }
        }
        
        public Task SearchForUpdatesAsync(CancellationToken ct, bool enableNotifications)
        {
            try
            {
                var cancellationTokenGuid = System.Guid.NewGuid();
                var cancellationTokenGuid_isAlreadyCancelled = ct.IsCancellationRequested;
                RemoteCompletionSource<bool> completionSource = null;
                completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.SearchForUpdatesAsync(enableNotifications, completionSource, cancellationTokenGuid, cancellationTokenGuid_isAlreadyCancelled);
                if (!cancellationTokenGuid_isAlreadyCancelled)
                {
                    var registration = ct.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    completionSource.Task.ContinueWith(t => registration.Dispose());
                }
                
                return completionSource.Task;
            }
            catch (NullReferenceException ex)
            {
                var faulted = new TaskCompletionSource<bool>();
                faulted.SetException(ex);
                return faulted.Task;
            }
        }
        
        public Task InstallDeviceFromFileAsync(Zallevia.Common.Contract.IO.IFileInfo fileInfo, System.Threading.CancellationToken ct, IAsyncProgress<DeviceProgress> progress)
        {
            try
            {
                var cancellationTokenGuid = System.Guid.NewGuid();
                var cancellationTokenGuid_isAlreadyCancelled = ct.IsCancellationRequested;
                RemoteCompletionSource<bool> completionSource = null;
                completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.InstallDeviceFromFileAsync(fileInfo == null ? null : IFileInfoObjectCreator0.CreateGeneratedRemoteObject(fileInfo, _serviceLibrary), progress == null ? null : IAsyncProgressObjectCreator1.CreateGeneratedRemoteObject<DeviceProgress>(progress, _serviceLibrary), completionSource, cancellationTokenGuid, cancellationTokenGuid_isAlreadyCancelled);
                if (!cancellationTokenGuid_isAlreadyCancelled)
                {
                    var registration = ct.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    completionSource.Task.ContinueWith(t => registration.Dispose());
                }
                
                return completionSource.Task;
            }
            catch (NullReferenceException ex)
            {
                var faulted = new TaskCompletionSource<bool>();
                faulted.SetException(ex);
                return faulted.Task;
            }
        }
        
        public Task InstallDeviceFromDirectoryAsync(Zallevia.Common.Contract.IO.IDirectoryInfo directoryInfo, System.Threading.CancellationToken ct, IAsyncProgress<DeviceProgress> progress)
        {
            try
            {
                var cancellationTokenGuid = System.Guid.NewGuid();
                var cancellationTokenGuid_isAlreadyCancelled = ct.IsCancellationRequested;
                RemoteCompletionSource<bool> completionSource = null;
                completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.InstallDeviceFromDirectoryAsync(directoryInfo == null ? null : IDirectoryInfoObjectCreator0.CreateGeneratedRemoteObject(directoryInfo, _serviceLibrary), progress == null ? null : IAsyncProgressObjectCreator1.CreateGeneratedRemoteObject<DeviceProgress>(progress, _serviceLibrary), completionSource, cancellationTokenGuid, cancellationTokenGuid_isAlreadyCancelled);
                if (!cancellationTokenGuid_isAlreadyCancelled)
                {
                    var registration = ct.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    completionSource.Task.ContinueWith(t => registration.Dispose());
                }
                
                return completionSource.Task;
            }
            catch (NullReferenceException ex)
            {
                var faulted = new TaskCompletionSource<bool>();
                faulted.SetException(ex);
                return faulted.Task;
            }
        }
        
        public Task InstallDeviceIfNotExistsAsync(DeviceIdentification deviceIdentification, CancellationToken cancellationToken, IAsyncProgress<DeviceProgress> progress)
        {
            try
            {
                var cancellationTokenGuid = System.Guid.NewGuid();
                var cancellationTokenGuid_isAlreadyCancelled = cancellationToken.IsCancellationRequested;
                RemoteCompletionSource<bool> completionSource = null;
                completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.InstallDeviceIfNotExistsAsync(deviceIdentification, progress == null ? null : IAsyncProgressObjectCreator1.CreateGeneratedRemoteObject<DeviceProgress>(progress, _serviceLibrary), completionSource, cancellationTokenGuid, cancellationTokenGuid_isAlreadyCancelled);
                if (!cancellationTokenGuid_isAlreadyCancelled)
                {
                    var registration = cancellationToken.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    completionSource.Task.ContinueWith(t => registration.Dispose());
                }
                
                return completionSource.Task;
            }
            catch (NullReferenceException ex)
            {
                var faulted = new TaskCompletionSource<bool>();
                faulted.SetException(ex);
                return faulted.Task;
            }
        }
        
        public IEnumerable<Zallevia.Common.Contract.IO.IFileInfo> GetFiles(DeviceIdentification deviceId)
        {
            return CollectionAdapters.ToIList(_remoteObject.GetFiles_1572121474(deviceId), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<Zallevia.Common.Contract.IO.IFileInfo>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject(adapter));
        }
        
        public Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode GetNode(System.Guid id)
        {
            return (IDeviceDescriptionNode)IDeviceDescriptionNodeObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetNode_1772956618(id), _serviceLibrary);
        }
        
        public Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode GetNode(DeviceIdentification deviceId)
        {
            return (IDeviceDescriptionNode)IDeviceDescriptionNodeObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetNode_1551370864(deviceId), _serviceLibrary);
        }
        
        public Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode GetNode(IEnumerable<System.Collections.Generic.KeyValuePair<string, string>> searchCriteria)
        {
            return (IDeviceDescriptionNode)IDeviceDescriptionNodeObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetNode_2042316036(CollectionAdapters.ToIListContract<System.Collections.Generic.KeyValuePair<string, string>, object>(searchCriteria.ToList(), realValue => _serviceLibrary.CreateRemoteObject(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<System.Collections.Generic.KeyValuePair<string, string>>(generatedRemoteObject))), _serviceLibrary);
        }
        
        public Zallevia.ComponentData.Contract.Device.IDeviceDescription GetDeviceDescription(System.Guid id)
        {
            return (IDeviceDescription)IDeviceDescriptionObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetDeviceDescription_786888516(id), _serviceLibrary);
        }
        
        public Zallevia.ComponentData.Contract.Device.IDeviceDescription GetDeviceDescription(Zallevia.ComponentData.Contract.Device.DeviceIdentification deviceId)
        {
            return (IDeviceDescription)IDeviceDescriptionObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetDeviceDescription_280680830(deviceId), _serviceLibrary);
        }
        
        public byte[] GetSmallImage()
        {
            return _remoteObject.GetSmallImage_49037813();
        }
        
        public byte[] GetLargeImage()
        {
            return _remoteObject.GetLargeImage_995364099();
        }
        
        public string RepositoryUsageInformation
        {
            get
            {
                return _remoteObject.RepositoryUsageInformation;
            }
        }
        
        public string EmptyRepositoryInformation
        {
            get
            {
                return _remoteObject.EmptyRepositoryInformation;
            }
        }
        
        public string Name
        {
            get
            {
                return _remoteObject.Name;
            }
        }
        
        public string Identifier
        {
            get
            {
                return _remoteObject.Identifier;
            }
        }
        
        public Zallevia.Common.Contract.LocalizedString FileFilter
        {
            get
            {
                return _remoteObject.FileFilter;
            }
        }
        
        public Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeList DeviceDescriptionNodes
        {
            get
            {
                return (IDeviceDescriptionNodeList)IDeviceDescriptionNodeListObjectCreator0.CreateGeneratedAdapter(_remoteObject.DeviceDescriptionNodes, _serviceLibrary);
            }
        }
        
        public Zallevia.ComponentData.Contract.Device.IDeviceRepositoryEventHost EventHost
        {
            get
            {
                return (IDeviceRepositoryEventHost)IDeviceRepositoryEventHostObjectCreator0.CreateGeneratedAdapter(_remoteObject.EventHost, _serviceLibrary);
            }
        }
        
        public Zallevia.ComponentData.Contract.ICatalogItemProvider CatalogItemProvider
        {
            get
            {
                return (Zallevia.ComponentData.Contract.ICatalogItemProvider)Zallevia.ComponentData.Contract.ICatalogItemProviderObjectCreator0.CreateGeneratedAdapter(_remoteObject.CatalogItemProvider, _serviceLibrary);
            }
        }

        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        public void Destroy()
        {
            try
            {
                _handle.Dispose();
            }
            catch
            {
            }
            _remoteObject = null;
        }

        ~IDeviceRepository3GeneratedAdapter()
        {
            Destroy();
        }
    }
}
