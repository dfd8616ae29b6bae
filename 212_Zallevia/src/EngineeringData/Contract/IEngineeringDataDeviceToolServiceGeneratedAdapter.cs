/*
 * Presents the engineering-data device tool service to a consumer as an ordinary
 * IEngineeringDataDeviceToolService whose calls run on
 * IEngineeringDataDeviceToolServiceGeneratedRemoteObject. Each async method builds a
 * RemoteCompletionSource and hands it, with the arguments, to the matching remote method. It then
 * returns the source's Task, so the result arrives only when the other side completes it.
 * Operations with no result use a Boolean source and return it as a plain Task.
 * EngineeringDataChanged subscriptions are tracked per delegate and registered remotely as event
 * remote objects. Dispose forwards to the service, while Destroy and the finalizer release the
 * contract handle.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Runtime.Remoting.Lifetime;
using System.Collections.Generic;

namespace Zallevia.EngineeringData.Contract
{
    /*START OF GENERATED CLASS */
    public class IEngineeringDataDeviceToolServiceGeneratedAdapter : IEngineeringDataDeviceToolService, IDisposable, IGeneratedTypesBase 
    {
        ContractHandle _handle;
        ServiceTypeLibrary _serviceLibrary;
        IEngineeringDataDeviceToolServiceGeneratedRemoteObject _remoteObject;

        public IEngineeringDataDeviceToolServiceGeneratedAdapter(IEngineeringDataDeviceToolServiceGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // A null remote object leaves no handle, which Destroy's catch later absorbs.
            _handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
        }

        /// <summary>
        /// Every remote call returns a completion source's Task, which the other side completes. A
        /// null remote object, left after Destroy, makes the method return a Task faulted with the error.
        /// </summary>
        public Task<EngineeringComponent[]> GetComponentsAsync()
        {
            try
            {
                RemoteCompletionSource<EngineeringComponent[]> __result = null;
                // EngineeringComponent[] is an array type and can never equal FrameworkElement, so
                // the GeneratedTypesCompletionSource branch is always taken here.
                if (typeof(EngineeringComponent[]) == typeof(System.Windows.FrameworkElement))
                {
                    __result = new FrameworkElementCompletionSource<EngineeringComponent[]>(_serviceLibrary);
                }
                else
                {
                    __result = new GeneratedTypesCompletionSource<EngineeringComponent[]>(_serviceLibrary);
                }
                _remoteObject.GetComponentsAsync(__result);
                return __result.Task;
            } 
            catch (NullReferenceException ex) {
                // Only NullReferenceException is turned into a faulted Task. Any other exception
                // from the remote call propagates synchronously to the caller.
                return Task.FromException<EngineeringComponent[]>(ex);
            }
        }

		/// <summary>
		/// The Boolean source's Task&lt;Boolean&gt; is returned as a plain Task, so callers only
		/// observe completion or failure.
		/// </summary>
		public Task UpdateComponentsAsync(EngineeringComponent[] components)
        {
            try
            {
                RemoteCompletionSource<Boolean> __result = null;
                __result = new GeneratedTypesCompletionSource<Boolean>(_serviceLibrary);
                _remoteObject.UpdateComponentsAsync(components, __result);
                return __result.Task;
            } 
            catch (NullReferenceException ex) {
                return Task.FromException(ex);
            }
        }

		public Task ReplaceComponentsAsync(EngineeringComponent[] components)
        {
            try
            {
                RemoteCompletionSource<Boolean> __result = null;
                __result = new GeneratedTypesCompletionSource<Boolean>(_serviceLibrary);
                _remoteObject.ReplaceComponentsAsync(components, __result);
                return __result.Task;
            } 
            catch (NullReferenceException ex) {
                return Task.FromException(ex);
            }
        }

		public Task DeleteComponentsAsync(Guid[] componentIds)
        {
            try
            {
                RemoteCompletionSource<Boolean> __result = null;
                __result = new GeneratedTypesCompletionSource<Boolean>(_serviceLibrary);
                _remoteObject.DeleteComponentsAsync(componentIds, __result);
                return __result.Task;
            } 
            catch (NullReferenceException ex) {
                return Task.FromException(ex);
            }
        }

		/// <summary>
		/// Each call builds a fresh completion source, so concurrent subscribe calls share no state
		/// in this adapter.
		/// </summary>
		public Task<IEngineeringComponentSubscription> SubscribeComponentAsync(Guid componentId)
        {
            try
            {
                RemoteCompletionSource<IEngineeringComponentSubscription> __result = null;
                __result = new GeneratedTypesCompletionSource<IEngineeringComponentSubscription>(_serviceLibrary);
                _remoteObject.SubscribeComponentAsync(componentId, __result);
                return __result.Task;
            } 
            catch (NullReferenceException ex) {
                return Task.FromException<IEngineeringComponentSubscription>(ex);
            }
        }

		public Task<IEngineeringAttributeSubscription> SubscribeAttributeAsync(Guid attributeId)
        {
            try
            {
                RemoteCompletionSource<IEngineeringAttributeSubscription> __result = null;
                __result = new GeneratedTypesCompletionSource<IEngineeringAttributeSubscription>(_serviceLibrary);
                _remoteObject.SubscribeAttributeAsync(attributeId, __result);
                return __result.Task;
            } 
            catch (NullReferenceException ex) {
                return Task.FromException<IEngineeringAttributeSubscription>(ex);
            }
        }

		/// <summary>
		/// Takes a subscription id, not a subscription object. The adapter keeps no record of
		/// subscriptions made through it.
		/// </summary>
		public Task UnsubscribeAsync(Guid subscriptionId)
        {
            try
            {
                RemoteCompletionSource<Boolean> __result = null;
                __result = new GeneratedTypesCompletionSource<Boolean>(_serviceLibrary);
                _remoteObject.UnsubscribeAsync(subscriptionId, __result);
                return __result.Task;
            } 
            catch (NullReferenceException ex) {
                return Task.FromException(ex);
            }
        }

        /// <summary>
        /// Disposes the service on the providing side. It leaves the contract handle alone; Destroy
        /// releases that.
        /// </summary>
        public void Dispose()
        {
            _remoteObject.Dispose_1199962703();
        }


        /// <summary>
        /// Maps each subscribed delegate to its event remote object, so remove can unregister the
        /// exact instance that was registered.
        /// </summary>
        Dictionary<System.EventHandler<EngineeringDataChangedEventArgs>, EngineeringDataChangedIEngineeringDataDeviceToolServiceEventGeneratedRemoteObject> _EngineeringDataChangedIEngineeringDataDeviceToolServiceDictionary = new Dictionary<System.EventHandler<EngineeringDataChangedEventArgs>, EngineeringDataChangedIEngineeringDataDeviceToolServiceEventGeneratedRemoteObject>();
        public event System.EventHandler<EngineeringDataChangedEventArgs> EngineeringDataChanged
        {
            add
            {
                // Equal delegates (same target and method) count as one subscriber, so a repeated
                // add returns without registering again.
                if (_EngineeringDataChangedIEngineeringDataDeviceToolServiceDictionary.ContainsKey(value))
                {
                    return;
                }
                var genericEventHandlerObject = new EngineeringDataChangedIEngineeringDataDeviceToolServiceEventGeneratedRemoteObject(this, value, _serviceLibrary);
                // A delegate that is already subscribed is not added a second time.
                _EngineeringDataChangedIEngineeringDataDeviceToolServiceDictionary.Add(value, genericEventHandlerObject);
                // The entry is stored before this call, so the delegate counts as subscribed
                // whatever the remote registration does.
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.RegisterEngineeringDataChangedIEngineeringDataDeviceToolServiceEvent(genericEventHandlerObject));
            }
            remove
            {
                EngineeringDataChangedIEngineeringDataDeviceToolServiceEventGeneratedRemoteObject genericEventHandlerObject;
                _EngineeringDataChangedIEngineeringDataDeviceToolServiceDictionary.TryGetValue(value, out genericEventHandlerObject);
                // An unknown delegate leaves the out value null and makes remove a no-op.
                if (genericEventHandlerObject == null) return;
                // The remote side detaches its handler before the local entry is dropped and the
                // carrier is disposed.
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.UnregisterEngineeringDataChangedIEngineeringDataDeviceToolServiceEvent(genericEventHandlerObject));
                _EngineeringDataChangedIEngineeringDataDeviceToolServiceDictionary.Remove(value);
                (genericEventHandlerObject as IDisposable)?.Dispose();
            }
        }

        public Boolean IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        /// <summary>
        /// Releases the handle and clears the remote object. Afterwards every async method returns
        /// a faulted Task and IsGeneratedPipeElementValid is false.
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

        /// <summary>
        /// Releases the handle of an adapter that was never destroyed when it is collected.
        /// Destroy's catch keeps exceptions out of the finalizer.
        /// </summary>
        ~IEngineeringDataDeviceToolServiceGeneratedAdapter()
        {
            Destroy();
        }

    }
    /*END OF GENERATED CLASS */
}
