/*
 * Exposes an IEngineeringAttributeSubscription across a contract boundary and relays its
 * AttributeChanged event back. The adapter implements the interface for the consumer and forwards
 * AttributeId and Dispose to IEngineeringAttributeSubscriptionGeneratedRemoteObject, which wraps
 * the real subscription. Adding a delegate to the adapter creates an event remote object holding
 * that delegate and registers it remotely. The remote side wraps it in an event adapter whose
 * Handler is attached to the real event. A raise then travels Handler, Invoke, and finally the
 * consumer's delegate, with the adapter as sender. Each side keeps a dictionary so removal finds
 * the matching object.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;
using System.Windows.Controls;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Lifetime;
using System.Collections.Generic;

namespace Zallevia.EngineeringData.Contract
{
    /*START OF GENERATED CLASS */
    public class IEngineeringAttributeSubscriptionGeneratedAdapter : IEngineeringAttributeSubscription, IDisposable, IGeneratedTypesBase 
    {
        ContractHandle _handle;
        ServiceTypeLibrary _serviceLibrary;
        IEngineeringAttributeSubscriptionGeneratedRemoteObject _remoteObject;

        public IEngineeringAttributeSubscriptionGeneratedAdapter(IEngineeringAttributeSubscriptionGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
        }
        /// <summary>
        /// Disposes the real subscription on the providing side. It does not release this adapter's
        /// handle; only Destroy does that.
        /// </summary>
        public void Dispose()
        {
            _remoteObject.Dispose_1199962703();
        }


        /// <summary>
        /// Maps each subscribed delegate to the event remote object that carries it, so remove can
        /// find the exact instance that was registered.
        /// </summary>
        Dictionary<System.EventHandler, AttributeChangedIEngineeringAttributeSubscriptionEventGeneratedRemoteObject> _AttributeChangedIEngineeringAttributeSubscriptionDictionary = new Dictionary<System.EventHandler, AttributeChangedIEngineeringAttributeSubscriptionEventGeneratedRemoteObject>();
        public event System.EventHandler AttributeChanged
        {
            add
            {
                // Delegates compare equal by target and method. A second, distinct delegate to the
                // same method on the same target therefore returns here.
                if (_AttributeChangedIEngineeringAttributeSubscriptionDictionary.ContainsKey(value)) return;
                var genericEventHandlerObject = new AttributeChangedIEngineeringAttributeSubscriptionEventGeneratedRemoteObject(this, value, _serviceLibrary);
                // A delegate that is already subscribed is not added a second time.
                _AttributeChangedIEngineeringAttributeSubscriptionDictionary.Add(value, genericEventHandlerObject);
                // The entry is already stored, so the delegate counts as subscribed before this
                // remote registration runs.
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.RegisterAttributeChangedIEngineeringAttributeSubscriptionEvent(genericEventHandlerObject));
            }
            remove
            {
                AttributeChangedIEngineeringAttributeSubscriptionEventGeneratedRemoteObject genericEventHandlerObject;
                _AttributeChangedIEngineeringAttributeSubscriptionDictionary.TryGetValue(value, out genericEventHandlerObject);
                // For an unknown delegate the out value stays null, and remove does nothing.
                if (genericEventHandlerObject == null) return;
                // Unregisters remotely first, then drops the entry and disposes the carrier.
                // Disposing clears the carrier's delegate, so a late Invoke does nothing.
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.UnregisterAttributeChangedIEngineeringAttributeSubscriptionEvent(genericEventHandlerObject));
                _AttributeChangedIEngineeringAttributeSubscriptionDictionary.Remove(value);
                (genericEventHandlerObject as IDisposable)?.Dispose();
            }
        }
        public Guid AttributeId
        { 
            get
            {
                return _remoteObject.AttributeId;
            }
        }

        public Boolean IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        /// <summary>
        /// Releases the handle; a null handle throws inside the try and is absorbed. Afterwards
        /// AttributeId and Dispose throw NullReferenceException.
        /// </summary>
        public void Destroy()
        {
            try
            {
                _handle.Dispose();
            }
            catch (Exception ex) { }
            _remoteObject = null;
        }

        ~IEngineeringAttributeSubscriptionGeneratedAdapter()
        {
            Destroy();
        }

    }

    /// <summary>
    /// Carries one consumer delegate to the providing side. The provider calls Invoke, which runs
    /// the delegate with the consumer-side adapter as sender.
    /// </summary>
    public class AttributeChangedIEngineeringAttributeSubscriptionEventGeneratedRemoteObject : ContractBase, IDisposable
    {
        IEngineeringAttributeSubscriptionGeneratedAdapter _wrappedObject;
        ServiceTypeLibrary _serviceLibrary;
        System.EventHandler _eventHandler;

        public AttributeChangedIEngineeringAttributeSubscriptionEventGeneratedRemoteObject(IEngineeringAttributeSubscriptionGeneratedAdapter wrappedObject, System.EventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }
        public void Invoke(System.EventArgs args)
        {
            // Once Dispose has cleared _eventHandler, a late call does nothing instead of
            // throwing.
            _eventHandler?.Invoke(_wrappedObject, args);
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only an explicit Dispose clears the references and removes this object as a lease
        /// sponsor. A false flag returns at once.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing) return;

            _eventHandler = null;
            _wrappedObject = null;

            var lease = (ILease)GetLifetimeService();
            if (lease == null) return;
            try
            {
                lease.Unregister(this);
            }
            catch (Exception ex) { }
        }
    }

    public class IEngineeringAttributeSubscriptionGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        IEngineeringAttributeSubscription _baseObject;
        ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;

        public IEngineeringAttributeSubscriptionGeneratedRemoteObject(IEngineeringAttributeSubscription baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public void Dispose_1199962703()
        {
            _baseObject.Dispose();
        }

        /// <summary>
        /// Maps each registered carrier to the event adapter whose Handler is attached.
        /// Unregistering can then detach a handler bound to that same event adapter.
        /// </summary>
        private readonly Dictionary<AttributeChangedIEngineeringAttributeSubscriptionEventGeneratedRemoteObject, AttributeChangedIEngineeringAttributeSubscriptionEventGeneratedAdapter> _AttributeChangedIEngineeringAttributeSubscriptionDictionary = new Dictionary<AttributeChangedIEngineeringAttributeSubscriptionEventGeneratedRemoteObject, AttributeChangedIEngineeringAttributeSubscriptionEventGeneratedAdapter>();
        public void RegisterAttributeChangedIEngineeringAttributeSubscriptionEvent(AttributeChangedIEngineeringAttributeSubscriptionEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            var eventAdapter = new AttributeChangedIEngineeringAttributeSubscriptionEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            // Dictionary.Add throws ArgumentException for a carrier already registered, before any
            // handler is attached.
            _AttributeChangedIEngineeringAttributeSubscriptionDictionary.Add(eventGeneratedRemoteObject, eventAdapter);
            _baseObject.AttributeChanged += eventAdapter.Handler;
        }

        public void UnregisterAttributeChangedIEngineeringAttributeSubscriptionEvent(AttributeChangedIEngineeringAttributeSubscriptionEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            AttributeChangedIEngineeringAttributeSubscriptionEventGeneratedAdapter eventAdapter;
            _AttributeChangedIEngineeringAttributeSubscriptionDictionary.TryGetValue(eventGeneratedRemoteObject, out eventAdapter);
            // A carrier that was never registered makes this a no-op.
            if (eventAdapter == null) return;
            _baseObject.AttributeChanged -= eventAdapter.Handler;
            _AttributeChangedIEngineeringAttributeSubscriptionDictionary.Remove(eventGeneratedRemoteObject);
        }
        public Guid AttributeId
        { 
            get
            {
                return _baseObject.AttributeId;
            }
        }

        public Boolean IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
        /// <summary>
        /// Same lease cleanup as the other remote objects: it removes this object as a sponsor,
        /// then invokes a non-public Cancel method on the lease if its type has one.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();

            var lease = (ILease)GetLifetimeService();
            if (lease == null) return;
            try
            {
                lease.Unregister(this);
            }
            catch (Exception ex) { }

            var method = lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
            method?.Invoke(lease, null);
        }
    }
    /*END OF GENERATED CLASS */
}
