using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Services;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System;
using System.Linq;
using System.Windows;

namespace Zallevia.Shortcuts.Contract.ActionService {
    /// <summary>
    /// Owner-side remote object for IAction; it calls straight through to the wrapped action.
    /// </summary>
    public class IActionGeneratedRemoteObject : ContractBase, IGeneratedTypesBase {
        private IAction _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;

        public IActionGeneratedRemoteObject(IAction baseObject, ServiceTypeLibrary serviceLibrary) {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            // Captured but not used by the shown members.
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public void DoAction_582005725(KeyData keyData) {
            _baseObject.DoAction(keyData);
        }


        public Guid Id {
            get {
                return _baseObject.Id;
            }
        }


        public string Description {
            get {
                return _baseObject.Description;
            }
        }

        #region IGeneratedTypesBase Members

        public bool IsGeneratedPipeElementValid() {

             return _baseObject != null;
        }

        /// <summary>
        /// These calls run after the base revoke. Unregister and Cancel end remoting lifetime
        /// handling at once instead of waiting for the lease to time out.
        /// </summary>
        protected override void OnFinalRevoke() {
            // Do the normal base behaviour in the beginning...
            base.OnFinalRevoke();


                // ...but additionally: Avoid the 10 minute remoting connect timeout.
                // ==>       Sometimes (if the remote service does not want to shut down) the remoting client stays 
                //           connected (active) for 10 Minutes (the remoting connect timout!). If we take a look at 
                //           the sever state information while in this special case, the 'Active Connections' information
                //           block actually shows, that the client host ist still connected and active. (Generates a delay/freeze of 10 minutes...)
                // ==>       If we invoke the 'Cancel()' method on the client sided lease, the server state information 
                //           changes to 'RevokingRemotingSinks' and so on to immediately return the PipeLine.Revoke()-thread.
                //           A client sided 'Cancel()' behaves like a server sided 'Unubscribe' or 'Unregister ' : it immediately stops the
                //           LifeTime handling of the client.
                var lease = this.GetLifetimeService() as System.Runtime.Remoting.Lifetime.ILease;
            if (lease != null) {
                try {
                    // Failures are ignored, so the reflective Cancel below is still attempted.
                    lease.Unregister(this);
                } catch { }

                // CAUTION! Uses reflection, to access the 'Cancel' method, it is not at public scope.
                var method = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).
                    FirstOrDefault(info => info.Name == "Cancel");
                // If the runtime lease type has no non-public Cancel, this step is skipped and
                // only the base revoke applies.
                if (method != null) {
                    method.Invoke(lease, null);
                }
                }
            }

        #endregion
    }
    /// <summary>
    /// Owner-side remote object for IActionService. Lists are snapshotted and their elements
    /// wrapped as remote objects.
    /// </summary>
    public class IActionServiceGeneratedRemoteObject : ContractBase, IGeneratedTypesBase {
        private IActionService _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;

        public IActionServiceGeneratedRemoteObject(IActionService baseObject, ServiceTypeLibrary serviceLibrary) {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public IListContract<object> GetActions_1504235031() {
            // ToList takes a snapshot, so later changes in the owner's sequence do not show up in
            // the contract already returned.
            return CollectionAdapters.ToIListContract<IAction, object>(_baseObject.GetActions().ToList(), realValue => _serviceLibrary.CreateRemoteObject<IAction>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IAction>(generatedRemoteObject)); 
        }

        public IListContract<object> GetDefaultKeyDataForActions_2053031479() {
            return CollectionAdapters.ToIListContract<KeyDataForAction, object>(_baseObject.GetDefaultKeyDataForActions().ToList(), realValue => _serviceLibrary.CreateRemoteObject<KeyDataForAction>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<KeyDataForAction>(generatedRemoteObject)); 
        }


        public Guid Id {
            get {
                return _baseObject.Id;
            }
        }

        #region IGeneratedTypesBase Members

        public bool IsGeneratedPipeElementValid() {

             return _baseObject != null;
        }

        protected override void OnFinalRevoke() {
            // Do the normal base behaviour in the beginning...
            base.OnFinalRevoke();


                // ...but additionally: Avoid the 10 minute remoting connect timeout.
                // ==>       Sometimes (if the remote service does not want to shut down) the remoting client stays 
                //           connected (active) for 10 Minutes (the remoting connect timout!). If we take a look at 
                //           the sever state information while in this special case, the 'Active Connections' information
                //           block actually shows, that the client host ist still connected and active. (Generates a delay/freeze of 10 minutes...)
                // ==>       If we invoke the 'Cancel()' method on the client sided lease, the server state information 
                //           changes to 'RevokingRemotingSinks' and so on to immediately return the PipeLine.Revoke()-thread.
                //           A client sided 'Cancel()' behaves like a server sided 'Unubscribe' or 'Unregister ' : it immediately stops the
                //           LifeTime handling of the client.
                var lease = this.GetLifetimeService() as System.Runtime.Remoting.Lifetime.ILease;
            // Same lease shutdown as in the IAction remote object: unregister, then cancel by
            // reflection.
            if (lease != null) {
                try {
                    lease.Unregister(this);
                } catch { }

                // CAUTION! Uses reflection, to access the 'Cancel' method, it is not at public scope.
                var method = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).
                    FirstOrDefault(info => info.Name == "Cancel");
                if (method != null) {
                    method.Invoke(lease, null);
                }
                }
            }

        #endregion
    }
    /// <summary>
    /// Owner-side remote object for IActionService2. It also exposes Refresh as a remote event
    /// source.
    /// </summary>
    public class IActionService2GeneratedRemoteObject : ContractBase, IGeneratedTypesBase {
        private IActionService2 _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;

        public IActionService2GeneratedRemoteObject(IActionService2 baseObject, ServiceTypeLibrary serviceLibrary) {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public IListContract<object> GetActions_1504235031() {
            return CollectionAdapters.ToIListContract<IAction, object>(_baseObject.GetActions().ToList(), realValue => _serviceLibrary.CreateRemoteObject<IAction>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IAction>(generatedRemoteObject)); 
        }

        public IListContract<object> GetDefaultKeyDataForActions_2053031479() {
            return CollectionAdapters.ToIListContract<KeyDataForAction, object>(_baseObject.GetDefaultKeyDataForActions().ToList(), realValue => _serviceLibrary.CreateRemoteObject<KeyDataForAction>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<KeyDataForAction>(generatedRemoteObject)); 
        }
        #region Event Refresh

        public object Refresh {
            get {
                // Returned as object, and a new remote event source is built on each get.
                return Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IActionService, System.Boolean>(_baseObject.Refresh, _serviceLibrary);
            }
        }

        #endregion


        public Guid Id {
            get {
                return _baseObject.Id;
            }
        }

        #region IGeneratedTypesBase Members

        public bool IsGeneratedPipeElementValid() {

             return _baseObject != null;
        }

        protected override void OnFinalRevoke() {
            // Do the normal base behaviour in the beginning...
            base.OnFinalRevoke();


                // ...but additionally: Avoid the 10 minute remoting connect timeout.
                // ==>       Sometimes (if the remote service does not want to shut down) the remoting client stays 
                //           connected (active) for 10 Minutes (the remoting connect timout!). If we take a look at 
                //           the sever state information while in this special case, the 'Active Connections' information
                //           block actually shows, that the client host ist still connected and active. (Generates a delay/freeze of 10 minutes...)
                // ==>       If we invoke the 'Cancel()' method on the client sided lease, the server state information 
                //           changes to 'RevokingRemotingSinks' and so on to immediately return the PipeLine.Revoke()-thread.
                //           A client sided 'Cancel()' behaves like a server sided 'Unubscribe' or 'Unregister ' : it immediately stops the
                //           LifeTime handling of the client.
                var lease = this.GetLifetimeService() as System.Runtime.Remoting.Lifetime.ILease;
            // Same lease shutdown as in the other remote objects in this file.
            if (lease != null) {
                try {
                    lease.Unregister(this);
                } catch { }

                // CAUTION! Uses reflection, to access the 'Cancel' method, it is not at public scope.
                var method = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).
                    FirstOrDefault(info => info.Name == "Cancel");
                if (method != null) {
                    method.Invoke(lease, null);
                }
                }
            }

        #endregion
    }
}
