/*
 * Carries the Action of an engineering-component change across a contract boundary. The remote
 * object wraps the real event args on the providing side. The adapter is itself an
 * EngineeringComponentChangedEventArgs and forwards every Action get and set to the remote object,
 * so writes land on the original args. The adapter's ContractHandle holds the remote object until
 * Destroy or finalization releases it. OnFinalRevoke on the remote side cleans up its lease once
 * its lifetime ends.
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

namespace Zallevia.EngineeringData.Contract
{
    /*START OF GENERATED CLASS */
    public class EngineeringComponentChangedEventArgsGeneratedAdapter : EngineeringComponentChangedEventArgs, IGeneratedTypesBase 
    {
        ContractHandle _handle;
        ServiceTypeLibrary _serviceLibrary;
        EngineeringComponentChangedEventArgsGeneratedRemoteObject _remoteObject;

        public EngineeringComponentChangedEventArgsGeneratedAdapter(EngineeringComponentChangedEventArgsGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // A null remote object leaves no handle. Destroy then throws NullReferenceException
            // inside its try, and the catch absorbs it.
            _handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
        }

        public override EngineeringComponentChangedAction Action
        {
            get
            {
                return _remoteObject.Action;
            }
            set
            {
                _remoteObject.Action = value;
            }
        }


        public Boolean IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        
        /// <summary>
        /// Releasing the handle and clearing the field makes IsGeneratedPipeElementValid return
        /// false, and any later Action access throws NullReferenceException.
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

        ~EngineeringComponentChangedEventArgsGeneratedAdapter()
        {
            Destroy();
        }

    }

    public class EngineeringComponentChangedEventArgsGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        EngineeringComponentChangedEventArgs _baseObject;
        ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;

        public EngineeringComponentChangedEventArgsGeneratedRemoteObject(EngineeringComponentChangedEventArgs baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public EngineeringComponentChangedAction Action
        {
            get
            {
                return _baseObject.Action;
            }
            set
            {
                _baseObject.Action = value;
            }
        }

        public Boolean IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
        /// <summary>
        /// Runs after the last lifetime token is revoked. It removes this object as a sponsor of
        /// its lease, then looks up a non-public instance method named Cancel on the lease's
        /// runtime type and invokes it if one exists. Without a lease there is nothing to clean up.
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
