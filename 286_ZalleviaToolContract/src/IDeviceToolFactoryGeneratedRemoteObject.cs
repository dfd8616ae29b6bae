/*
 * Holds an IDeviceToolFactory on the implementing side so that IDeviceToolFactoryGeneratedAdapter
 * can reach it across the pipeline. Each suffixed method delegates to the base object, and
 * CreateInstance wraps the new ITool in a remote object before returning it as object. A Refresh
 * registration arrives as a RefreshIDeviceToolFactoryEventGeneratedRemoteObject proxy. It gets a
 * local RefreshIDeviceToolFactoryEventGeneratedAdapter whose Handler is attached to the base
 * event, and the proxy-to-adapter dictionary lets unregistering detach that same Handler.
 * OnFinalRevoke ends the remoting lease after the last revoke.
 */
using System;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.Tool.Contract
{
    public class IDeviceToolFactoryGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private IDeviceToolFactory _baseObject;

        private ServiceTypeLibrary _serviceLibrary;

        private readonly IDispatcherService _uiDispatcher;

        private readonly Dictionary<RefreshIDeviceToolFactoryEventGeneratedRemoteObject, RefreshIDeviceToolFactoryEventGeneratedAdapter> _RefreshIDeviceToolFactoryDictionary = new Dictionary<RefreshIDeviceToolFactoryEventGeneratedRemoteObject, RefreshIDeviceToolFactoryEventGeneratedAdapter>();

        public IDeviceToolFactoryGeneratedRemoteObject(IDeviceToolFactory baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            // DispatcherService is read here, so a null serviceLibrary throws during construction.
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public Guid[] GetToolGuids_1641858739()
        {
            return _baseObject.GetToolGuids();
        }

        public EmbeddedDeviceToolManifest GetManifest_993405598(Guid toolGuid)
        {
            return _baseObject.GetManifest(toolGuid);
        }

        public EmbeddedDeviceToolManifest[] GetManifests_2075251721()
        {
            return _baseObject.GetManifests();
        }

        public object CreateInstance_1026451980(Guid toolGuid)
        {
            return IToolObjectCreator0.CreateGeneratedRemoteObject(_baseObject.CreateInstance(toolGuid), _serviceLibrary);
        }

        public void RegisterRefreshIDeviceToolFactoryEvent(RefreshIDeviceToolFactoryEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            RefreshIDeviceToolFactoryEventGeneratedAdapter eventGeneratedAdapter = new RefreshIDeviceToolFactoryEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            // Dictionary.Add throws if the same proxy is registered twice; the adapter side
            // prevents this by ignoring repeated delegates.
            _RefreshIDeviceToolFactoryDictionary.Add(eventGeneratedRemoteObject, eventGeneratedAdapter);
            _baseObject.Refresh += eventGeneratedAdapter.Handler;
        }

        public void UnregisterRefreshIDeviceToolFactoryEvent(RefreshIDeviceToolFactoryEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            _RefreshIDeviceToolFactoryDictionary.TryGetValue(eventGeneratedRemoteObject, out var eventGeneratedAdapter);
            // An unknown proxy is ignored, so unregistering twice has no further effect.
            if (eventGeneratedAdapter != null)
            {
                _baseObject.Refresh -= eventGeneratedAdapter.Handler;
                _RefreshIDeviceToolFactoryDictionary.Remove(eventGeneratedRemoteObject);
            }
        }

        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            // GetLifetimeService returns null when the object has no lease, and then there is
            // nothing to end.
            System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
            if (lease == null)
            {
                return;
            }

            try
            {
                // Any exception from Unregister is swallowed so that the reflective cancel below
                // still runs.
                lease.Unregister(this);
            }
            catch
            {
            }

            // Looks up, by reflection, a non-public instance method named Cancel on the lease's
            // runtime type and invokes it with no arguments. If no such method exists, the call is
            // skipped.
            lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault((info) => info.Name == "Cancel")?.Invoke(lease, null);
        }
    }
}
