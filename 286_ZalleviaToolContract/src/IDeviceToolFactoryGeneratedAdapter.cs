/*
 * Presents an IDeviceToolFactory on one side of a System.AddIn pipeline boundary by forwarding
 * each call to an IDeviceToolFactoryGeneratedRemoteObject on the other side. The query methods
 * pass results straight through. CreateInstance turns the untyped object the remote side returns
 * back into an ITool. Each Refresh subscription becomes a
 * RefreshIDeviceToolFactoryEventGeneratedRemoteObject, stored under the caller's delegate so that
 * remove can find and unregister the same proxy. Destroy, which the finalizer also runs, releases
 * the contract handle and clears the remote reference, after which IsGeneratedPipeElementValid
 * reports false.
 */
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;
using System;
using System.AddIn.Pipeline;
using System.Collections.Generic;

namespace Zallevia.Tool.Contract
{
    public class IDeviceToolFactoryGeneratedAdapter : IDeviceToolFactory, IGeneratedTypesBase
    {
        /// <summary>
        /// Created only for a non-null remote object, and held until Destroy disposes it.
        /// </summary>
        private ContractHandle _handle;

        private ServiceTypeLibrary _serviceLibrary;

        private IDeviceToolFactoryGeneratedRemoteObject _remoteObject;

        /// <summary>
        /// Holds one proxy per subscribed delegate, keyed by that delegate, so the remove accessor
        /// finds the proxy that add registered.
        /// </summary>
        private Dictionary<EventHandler<EmbeddedDeviceToolManifest>, RefreshIDeviceToolFactoryEventGeneratedRemoteObject> _RefreshIDeviceToolFactoryDictionary = new Dictionary<EventHandler<EmbeddedDeviceToolManifest>, RefreshIDeviceToolFactoryEventGeneratedRemoteObject>();

        public IDeviceToolFactoryGeneratedAdapter(IDeviceToolFactoryGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = ((remoteObject == null) ? null : new ContractHandle(remoteObject));
        }

        public Guid[] GetToolGuids()
        {
            return _remoteObject.GetToolGuids_1641858739();
        }

        public EmbeddedDeviceToolManifest GetManifest(Guid toolGuid)
        {
            return _remoteObject.GetManifest_993405598(toolGuid);
        }

        public EmbeddedDeviceToolManifest[] GetManifests()
        {
            return _remoteObject.GetManifests_2075251721();
        }

        public ITool CreateInstance(Guid toolGuid)
        {
            // IToolObjectCreator0 wraps the object returned by the remote call in an adapter,
            // which is then cast to ITool.
            return (ITool)IToolObjectCreator0.CreateGeneratedAdapter(_remoteObject.CreateInstance_1026451980(toolGuid), _serviceLibrary);
        }

        public event EventHandler<EmbeddedDeviceToolManifest> Refresh
        {
            add
            {
                // Adding the same delegate a second time is ignored, so it is registered remotely
                // at most once and one remove undoes it.
                if (_RefreshIDeviceToolFactoryDictionary.ContainsKey(value))
                {
                    return;
                }
                RefreshIDeviceToolFactoryEventGeneratedRemoteObject remoteObject = new RefreshIDeviceToolFactoryEventGeneratedRemoteObject(this, value, _serviceLibrary);
                _RefreshIDeviceToolFactoryDictionary.Add(value, remoteObject);
                Env.SafeInvoke(delegate
                {
                    _remoteObject.RegisterRefreshIDeviceToolFactoryEvent(remoteObject);
                });
            }
            remove
            {
                // A delegate that was never added, or was already removed, yields null and nothing
                // happens.
                _RefreshIDeviceToolFactoryDictionary.TryGetValue(value, out var eventGeneratedRemoteObject);
                if (eventGeneratedRemoteObject != null)
                {
                    // The proxy is unregistered remotely before it is disposed, because disposing
                    // clears the handler it would invoke.
                    Env.SafeInvoke(delegate
                    {
                        _remoteObject.UnregisterRefreshIDeviceToolFactoryEvent(eventGeneratedRemoteObject);
                    });
                    _RefreshIDeviceToolFactoryDictionary.Remove(value);
                    (eventGeneratedRemoteObject as IDisposable)?.Dispose();
                }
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
                // When the constructor received a null remote object, _handle is null. That
                // exception, like any other from Dispose, is swallowed so the reference is still
                // cleared, including on repeated calls.
                _handle.Dispose();
            }
            catch (Exception)
            {
            }
            _remoteObject = null;
        }

        ~IDeviceToolFactoryGeneratedAdapter()
        {
            Destroy();
        }
    }
}
