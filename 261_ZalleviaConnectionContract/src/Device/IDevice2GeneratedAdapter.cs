/*
 * Presents an IDevice2GeneratedRemoteObject as IDevice2 and IDevice. Calls, property reads and the
 * two device-function events are forwarded to it, and returned device functions are converted
 * through the ServiceTypeLibrary. Each subscribed local handler is paired with one event remote
 * object, kept in a per-event dictionary and registered with the remote side. Unsubscribing
 * unregisters, forgets and disposes that pairing. The two small adapter classes run in the other
 * direction: they turn a local event raise into an Invoke on a remote event object.
 */
#pragma warning disable CS1591

using System;
using System.Collections.Generic;
using System.Windows;
using System.Linq;
using Zallevia.Plugin.Contract.Services;
using Contract = System.AddIn.Contract;
using Pipeline = System.AddIn.Pipeline;

namespace Zallevia.Connection.Contract.Device
{
    /// <summary>
    /// Lets a remote DeviceFunctionAdded handler be attached to a local event. Handler converts the
    /// local args into a remote object and forwards them to the wrapped remote object's Invoke.
    /// </summary>
    public class DeviceFunctionAddedIDevice2EventGeneratedAdapter
    {
        private readonly DeviceFunctionAddedIDevice2EventGeneratedRemoteObject _wrappedObject;
        private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private Pipeline.ContractHandle _handle;
        
        public DeviceFunctionAddedIDevice2EventGeneratedAdapter(Zallevia.Connection.Contract.Device.DeviceFunctionAddedIDevice2EventGeneratedRemoteObject wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
            {
                // The handle holds a lifetime token on the wrapped object for as long as this
                // adapter lives. It is never read again.
                _handle = new Pipeline.ContractHandle(wrappedObject);
            }
        }

        public void Handler(object sender, Zallevia.Connection.Contract.Device.DeviceFunctionEventArgs args)
        {
            // Throws if the wrapper was built with a null object. Args are passed through
            // DeviceFunctionEventArgsObjectCreator0, so a null args value is handled by that
            // creator.
            _wrappedObject.Invoke((Zallevia.Connection.Contract.Device.DeviceFunctionEventArgsGeneratedRemoteObject)Zallevia.Connection.Contract.Device.DeviceFunctionEventArgsObjectCreator0.CreateGeneratedRemoteObject(args, _serviceLibrary));
        }
    }


    /// <summary>
    /// Same structure as the DeviceFunctionAdded adapter above, for the DeviceFunctionRemoved
    /// event.
    /// </summary>
    public class DeviceFunctionRemovedIDevice2EventGeneratedAdapter
    {
        private readonly DeviceFunctionRemovedIDevice2EventGeneratedRemoteObject _wrappedObject;
        private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private Pipeline.ContractHandle _handle;
        
        public DeviceFunctionRemovedIDevice2EventGeneratedAdapter(Zallevia.Connection.Contract.Device.DeviceFunctionRemovedIDevice2EventGeneratedRemoteObject wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
            {
                _handle = new Pipeline.ContractHandle(wrappedObject);
            }
        }

        public void Handler(object sender, Zallevia.Connection.Contract.Device.DeviceFunctionEventArgs args)
        {
            _wrappedObject.Invoke((Zallevia.Connection.Contract.Device.DeviceFunctionEventArgsGeneratedRemoteObject)Zallevia.Connection.Contract.Device.DeviceFunctionEventArgsObjectCreator0.CreateGeneratedRemoteObject(args, _serviceLibrary));
        }
    }


    public class IDevice2GeneratedAdapter: Zallevia.Connection.Contract.Device.IDevice2, Zallevia.Connection.Contract.Device.IDevice, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private Pipeline.ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private IDevice2GeneratedRemoteObject _remoteObject;
        /// <summary>
        /// Maps each subscribed handler delegate to the remote object registered for it, so remove
        /// can find the exact object. Delegate equality decides matches, so subscribing the same
        /// method on the same target twice counts as one entry.
        /// </summary>
        private Dictionary<EventHandler<Zallevia.Connection.Contract.Device.DeviceFunctionEventArgs>, DeviceFunctionAddedIDevice2EventGeneratedRemoteObject> _DeviceFunctionAddedIDevice2Dictionary = new Dictionary<EventHandler<Zallevia.Connection.Contract.Device.DeviceFunctionEventArgs>, DeviceFunctionAddedIDevice2EventGeneratedRemoteObject>();

        private Dictionary<EventHandler<Zallevia.Connection.Contract.Device.DeviceFunctionEventArgs>, DeviceFunctionRemovedIDevice2EventGeneratedRemoteObject> _DeviceFunctionRemovedIDevice2Dictionary = new Dictionary<EventHandler<Zallevia.Connection.Contract.Device.DeviceFunctionEventArgs>, DeviceFunctionRemovedIDevice2EventGeneratedRemoteObject>();


        public IDevice2GeneratedAdapter(IDevice2GeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new Pipeline.ContractHandle(remoteObject) : null;
        }

        public Zallevia.Connection.Contract.Device.IDeviceFunction[] GetAllDeviceFunctions()
        {
            // The remote list contract is wrapped with converters in both directions: contract
            // items become IDeviceFunction adapters, and adapters become remote objects if written
            // back.
            var returnValue = Pipeline.CollectionAdapters.ToIList(_remoteObject.GetAllDeviceFunctions_1592293373(), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<Zallevia.Connection.Contract.Device.IDeviceFunction>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject<Zallevia.Connection.Contract.Device.IDeviceFunction>(adapter));
            // ToArray copies the wrapped list into a new array at call time. Later changes on the
            // remote side do not show up in it. A null list gives null.
            return returnValue?.ToArray();
        }

        public TFunction GetDeviceFunction<TFunction>() where TFunction : Zallevia.Connection.Contract.Device.IDeviceFunction
        {
            if(typeof(TFunction) ==  typeof(System.Windows.FrameworkElement))
            {
                return (TFunction)(object)Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, System.AddIn.Contract.INativeHandleContract>((System.AddIn.Contract.INativeHandleContract)_remoteObject.GetDeviceFunction_16560263<TFunction>(),Pipeline.FrameworkElementAdapters.ContractToViewAdapter);
            }
            // The returned function is turned into an adapter by the ServiceTypeLibrary for the
            // requested TFunction.
            return _serviceLibrary.CreateAdapterObject<TFunction>(_remoteObject.GetDeviceFunction_16560263<TFunction>());
        }

        public event EventHandler<Zallevia.Connection.Contract.Device.DeviceFunctionEventArgs> DeviceFunctionAdded
        {
            add
            {
                // A second add of an equal delegate returns here, so the handler is registered
                // remotely only once and fires once per raise.
                if (_DeviceFunctionAddedIDevice2Dictionary.ContainsKey(value))
                {
                    return;
                }
                // The event remote object holds this adapter as the sender it reports. This lets
                // local handlers receive the adapter rather than a remote object.
                var @generatedRemoteObject = new DeviceFunctionAddedIDevice2EventGeneratedRemoteObject(this, value, _serviceLibrary);
                // The entry is recorded before remote registration runs. A later remove can
                // therefore find and dispose it whether or not registration succeeded.
                _DeviceFunctionAddedIDevice2Dictionary.Add(value, @generatedRemoteObject);
                Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.RegisterDeviceFunctionAddedIDevice2Event(generatedRemoteObject));
            }
            remove
            {

                // An unknown delegate leaves generatedRemoteObject null, and the remove is a
                // no-op.
                _DeviceFunctionAddedIDevice2Dictionary.TryGetValue(value, out var @generatedRemoteObject);
                if (generatedRemoteObject == null)
                {
                    return;
                }

                // Unregistering comes before disposal. Disposal clears the handler, so any raise
                // arriving before unregistration completes finds no handler and does nothing.
                Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.UnregisterDeviceFunctionAddedIDevice2Event(generatedRemoteObject));
                _DeviceFunctionAddedIDevice2Dictionary.Remove(value);
                generatedRemoteObject?.Dispose();
            }
        }

        public event EventHandler<Zallevia.Connection.Contract.Device.DeviceFunctionEventArgs> DeviceFunctionRemoved
        {
            add
            {
                if (_DeviceFunctionRemovedIDevice2Dictionary.ContainsKey(value))
                {
                    return;
                }
                // Same rules as DeviceFunctionAdded: a duplicate is ignored, and registration
                // errors are absorbed.
                var @generatedRemoteObject = new DeviceFunctionRemovedIDevice2EventGeneratedRemoteObject(this, value, _serviceLibrary);
                _DeviceFunctionRemovedIDevice2Dictionary.Add(value, @generatedRemoteObject);
                Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.RegisterDeviceFunctionRemovedIDevice2Event(generatedRemoteObject));
            }
            remove
            {

                _DeviceFunctionRemovedIDevice2Dictionary.TryGetValue(value, out var @generatedRemoteObject);
                if (generatedRemoteObject == null)
                {
                    return;
                }

                Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.UnregisterDeviceFunctionRemovedIDevice2Event(generatedRemoteObject));
                _DeviceFunctionRemovedIDevice2Dictionary.Remove(value);
                generatedRemoteObject?.Dispose();
            }
        }

        /// <summary>
        /// Name, Type, AdditionalInformation and ConnectionStrings are read straight from the
        /// remote object on each access, without conversion. They throw after Destroy.
        /// </summary>
        public string Name
        {
            get => _remoteObject.Name;
        }

        public string Type
        {
            get => _remoteObject.Type;
        }

        public System.Collections.Generic.KeyValuePair<System.String, System.String>[] AdditionalInformation
        {
            get => _remoteObject.AdditionalInformation;
        }

        public Zallevia.Connection.Contract.Device.ConnectionString[] ConnectionStrings
        {
            get => _remoteObject.ConnectionStrings;
        }

        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }


        /// <summary>
        /// Releases the lifetime token and drops the remote object. Event pairings left in the
        /// dictionaries are not unregistered here.
        /// </summary>
        public void Destroy()
        {
            try
            {
               _handle.Dispose();
            }
            catch (System.Exception)
            {
            }
            _remoteObject = null;
        }
        
        /// <summary>
        /// The finalizer calls Destroy, so the handle is released even if Destroy was never called
        /// explicitly.
        /// </summary>
        ~IDevice2GeneratedAdapter()
        {
            Destroy();
        }

    }
}
