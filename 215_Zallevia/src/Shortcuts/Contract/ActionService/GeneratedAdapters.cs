/*
 * Host-side adapters that present remote objects as IAction, IActionService and IActionService2,
 * forwarding each member to the remote object's member of the same or suffixed name. List results
 * come back as contracts, and CollectionAdapters.ToIList turns them into typed lists, with the
 * ServiceTypeLibrary converting elements in both directions. Each adapter holds a ContractHandle
 * on its remote object until Destroy, which nulls the remote object so that
 * IsGeneratedPipeElementValid then reports false. The static creator classes build a remote object
 * from a real object or an adapter from a remote object, returning null for null, mismatched or
 * invalid input.
 */
using Zallevia.Plugin.Contract.Services;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System;
using System.Collections.Generic;

namespace Zallevia.Shortcuts.Contract.ActionService {
    /// <summary>
    /// Adapter for IAction: DoAction, Id and Description each read _remoteObject, so any of them
    /// throws NullReferenceException after Destroy.
    /// </summary>
    public class IActionGeneratedAdapter : IAction, IGeneratedTypesBase {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IActionGeneratedRemoteObject _remoteObject;

        public IActionGeneratedAdapter(IActionGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary) {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // The handle keeps the contract alive through a lifetime token until it is disposed; a
            // null remote object gives a null handle and an adapter that reports itself invalid.
            _handle = remoteObject != null ? new ContractHandle(remoteObject as IContract) : null;
        }

        public void DoAction(KeyData keyData) {
            // The remote side exposes the call under a suffixed name, and keyData is passed across
            // unchanged.
            _remoteObject.DoAction_582005725(keyData); 
        }


        public Guid Id {
            get {
                return _remoteObject.Id;
            }
        }


        public string Description {
            get {
                return _remoteObject.Description;
            }
        }

        #region IGeneratedTypesBase Members

        /// <summary>
        /// True only while the remote object is set: false if the adapter was built with null or
        /// after Destroy.
        /// </summary>
        public bool IsGeneratedPipeElementValid() {

            return _remoteObject != null;
        }

        /// <summary>
        /// Any exception from disposing is swallowed, so Destroy also completes with a null handle
        /// or when the finalizer runs it after an explicit call; the remote object is cleared
        /// either way.
        /// </summary>
        public void Destroy() {
            try {
                _handle.Dispose();
            }
            catch (Exception) {
            }
            _remoteObject = null;
        }

        /// <summary>
        /// The finalizer calls Destroy so that the handle is released even when the adapter is
        /// dropped without Destroy being called.
        /// </summary>
        ~IActionGeneratedAdapter() {

            Destroy();
        }
        #endregion
    }
    /// <summary>
    /// Adapter for IActionService: the two list methods and Id forward to the remote object, with
    /// the same handle and Destroy rules as the IAction adapter.
    /// </summary>
    public class IActionServiceGeneratedAdapter : IActionService, IGeneratedTypesBase {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IActionServiceGeneratedRemoteObject _remoteObject;

        public IActionServiceGeneratedAdapter(IActionServiceGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary) {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new ContractHandle(remoteObject as IContract) : null;
        }

        public IEnumerable<IAction> GetActions() {
            // The remote call returns an IListContract of objects. ToIList wraps it as an IList of
            // IAction, converting each element read through CreateAdapterObject and each element
            // written back through CreateRemoteObject.
            return CollectionAdapters.ToIList<object, IAction>(_remoteObject.GetActions_1504235031(), (generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<IAction>(generatedRemoteObject), (adapter) => _serviceLibrary.CreateRemoteObject<IAction>(adapter)); 
        }

        public IEnumerable<KeyDataForAction> GetDefaultKeyDataForActions() {
            // Same conversion as GetActions, here for KeyDataForAction elements.
            return CollectionAdapters.ToIList<object, KeyDataForAction>(_remoteObject.GetDefaultKeyDataForActions_2053031479(), (generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<KeyDataForAction>(generatedRemoteObject), (adapter) => _serviceLibrary.CreateRemoteObject<KeyDataForAction>(adapter)); 
        }


        public Guid Id {
            get {
                return _remoteObject.Id;
            }
        }

        #region IGeneratedTypesBase Members

        public bool IsGeneratedPipeElementValid() {

            return _remoteObject != null;
        }

        public void Destroy() {
            try {
                _handle.Dispose();
            }
            catch (Exception) {
            }
            _remoteObject = null;
        }

        ~IActionServiceGeneratedAdapter() {

            Destroy();
        }
        #endregion
    }
    /// <summary>
    /// Adapter for IActionService2: the same members as the IActionService adapter, plus the
    /// Refresh event source.
    /// </summary>
    public class IActionService2GeneratedAdapter : IActionService2, IGeneratedTypesBase {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IActionService2GeneratedRemoteObject _remoteObject;

        public IActionService2GeneratedAdapter(IActionService2GeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary) {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new ContractHandle(remoteObject as IContract) : null;
        }

        public IEnumerable<IAction> GetActions() {
            return CollectionAdapters.ToIList<object, IAction>(_remoteObject.GetActions_1504235031(), (generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<IAction>(generatedRemoteObject), (adapter) => _serviceLibrary.CreateRemoteObject<IAction>(adapter)); 
        }

        public IEnumerable<KeyDataForAction> GetDefaultKeyDataForActions() {
            return CollectionAdapters.ToIList<object, KeyDataForAction>(_remoteObject.GetDefaultKeyDataForActions_2053031479(), (generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<KeyDataForAction>(generatedRemoteObject), (adapter) => _serviceLibrary.CreateRemoteObject<KeyDataForAction>(adapter)); 
        }
        #region Event Refresh

        public Zallevia.Common.Contract.IEventSource<IActionService, bool> Refresh {
            get {
                // Every read passes the remote object's Refresh value to the event-source creator,
                // and the result is cast because the creator returns object; if _remoteObject is
                // null, reading this throws.
                return (Zallevia.Common.Contract.IEventSource<IActionService, bool>)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<IActionService, bool>(_remoteObject.Refresh, _serviceLibrary);
            }
        }

        #endregion


        public Guid Id {
            get {
                return _remoteObject.Id;
            }
        }

        #region IGeneratedTypesBase Members

        public bool IsGeneratedPipeElementValid() {

            return _remoteObject != null;
        }

        public void Destroy() {
            try {
                _handle.Dispose();
            }
            catch (Exception) {
            }
            _remoteObject = null;
        }

        ~IActionService2GeneratedAdapter() {

            Destroy();
        }
        #endregion
    }
    /// <summary>
    /// Factory - returns the remote object instances.
    /// </summary>
    public static class IActionObjectCreator0 {
        /// <summary>
        /// The remoting type for IAction.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            // Null input gives null.
            if (originalObject == null) return null;
            var originalType = originalObject as IAction;
            if (originalType != null) {
                var remoteObject = new IActionGeneratedRemoteObject(originalType, serviceTypeLibrary);
                // Input that is not an IAction also gives null, as does a remote object that
                // reports itself invalid, so callers get either a usable object or null.
                if (!remoteObject.IsGeneratedPipeElementValid()) return null;
                else return remoteObject;
            }
            return null;
        }

        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) return null;

            // Only an IActionGeneratedRemoteObject is accepted; any other type falls through to
            // null.
            var originalTypeRemoteObject = originalObject as IActionGeneratedRemoteObject;
            if (originalTypeRemoteObject != null) {
                var remoteObject = new IActionGeneratedAdapter(originalTypeRemoteObject, serviceTypeLibrary);
                if (!remoteObject.IsGeneratedPipeElementValid()) return null;
                else return remoteObject;
            }
            return null;
        }
    }
    /// <summary>
    /// Factory - returns the remote object instances.
    /// </summary>
    public static class IActionServiceObjectCreator0 {
        /// <summary>
        /// The remoting type for IActionService.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) return null;
            // IActionService2 is checked first, so an object implementing it gets the remote
            // object that also carries Refresh; IActionService is tried only if that cast fails.
            var originalType = originalObject as IActionService2;
            if (originalType != null) {
                var remoteObject = new IActionService2GeneratedRemoteObject(originalType, serviceTypeLibrary);
                if (!remoteObject.IsGeneratedPipeElementValid()) return null;
                else return remoteObject;
            }
            else {
                var originalType2 = originalObject as IActionService;
                if (originalType2 != null) {
                    var remoteObject = new IActionServiceGeneratedRemoteObject(originalType2, serviceTypeLibrary);
                    if (!remoteObject.IsGeneratedPipeElementValid()) return null;
                    else return remoteObject;
                }
            }
            return null;
        }

        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) return null;

            // Mirrors the order on the remote side: an IActionService2 remote object gets the
            // richer adapter, and an IActionService remote object gets the plain one.
            var originalTypeRemoteObject = originalObject as IActionService2GeneratedRemoteObject;
            if (originalTypeRemoteObject != null) {
                var remoteObject = new IActionService2GeneratedAdapter(originalTypeRemoteObject, serviceTypeLibrary);
                if (!remoteObject.IsGeneratedPipeElementValid()) return null;
                else return remoteObject;
            }
            else {
                var originalTypeRemoteObject2 = originalObject as IActionServiceGeneratedRemoteObject;
                if (originalTypeRemoteObject2 != null) {
                    var remoteObject = new IActionServiceGeneratedAdapter(originalTypeRemoteObject2, serviceTypeLibrary);
                    if (!remoteObject.IsGeneratedPipeElementValid()) return null;
                    else return remoteObject;
                }
            }
            return null;
        }
    }
    /// <summary>
    /// Factory - returns the remote object instances.
    /// </summary>
    public static class IActionService2ObjectCreator0 {
        /// <summary>
        /// The remoting type for IActionService2.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            // Accepts only IActionService2 objects; anything else, including a plain
            // IActionService, gives null.
            if (originalObject == null) return null;
            var originalType = originalObject as IActionService2;
            if (originalType != null) {
                var remoteObject = new IActionService2GeneratedRemoteObject(originalType, serviceTypeLibrary);
                if (!remoteObject.IsGeneratedPipeElementValid()) return null;
                else return remoteObject;
            }
            return null;
        }

        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) return null;

            // Accepts only IActionService2 remote objects; any other input gives null.
            var originalTypeRemoteObject = originalObject as IActionService2GeneratedRemoteObject;
            if (originalTypeRemoteObject != null) {
                var remoteObject = new IActionService2GeneratedAdapter(originalTypeRemoteObject, serviceTypeLibrary);
                if (!remoteObject.IsGeneratedPipeElementValid()) return null;
                else return remoteObject;
            }
            return null;
        }
    }
}
