/*
 * Carries the ComponentId and Action of an engineering-data change across a contract boundary. The
 * remote object wraps the real event args on the providing side. The adapter, an
 * EngineeringDataChangedEventArgs subclass, forwards every get and set of both properties to it,
 * so a value set by the consumer changes the original args. The adapter's ContractHandle holds the
 * remote object until Destroy or the finalizer releases it. The remote object's OnFinalRevoke
 * clears up its lease when its lifetime ends.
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
    public class EngineeringDataChangedEventArgsGeneratedAdapter : EngineeringDataChangedEventArgs, IGeneratedTypesBase 
    {
        ContractHandle _handle;
        ServiceTypeLibrary _serviceLibrary;
        EngineeringDataChangedEventArgsGeneratedRemoteObject _remoteObject;

        public EngineeringDataChangedEventArgsGeneratedAdapter(EngineeringDataChangedEventArgsGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // With a null remote object no handle is created. Destroy's Dispose call then throws
            // NullReferenceException, which its catch absorbs.
            _handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
        }

        /// <summary>
        /// Get the id of the component that has changed.
        /// 
        /// </summary>
        public override Guid ComponentId
        {
            get
            {
                return _remoteObject.ComponentId;
            }
            set
            {
                _remoteObject.ComponentId = value;
            }
        }

        /// <summary>
        /// Get the action that has been performed.
        /// 
        /// </summary>
        public override EngineeringDataChangedAction Action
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
        /// After Destroy, IsGeneratedPipeElementValid returns false, and reading or writing
        /// ComponentId or Action throws NullReferenceException.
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
        /// Lets an adapter that was never destroyed still release its handle when collected. The
        /// catch in Destroy keeps exceptions out of the finalizer.
        /// </summary>
        ~EngineeringDataChangedEventArgsGeneratedAdapter()
        {
            Destroy();
        }

    }

    public class EngineeringDataChangedEventArgsGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        EngineeringDataChangedEventArgs _baseObject;
        ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;

        /// <summary>
        /// Reads serviceLibrary.DispatcherService, so a null library throws NullReferenceException
        /// here.
        /// </summary>
        public EngineeringDataChangedEventArgsGeneratedRemoteObject(EngineeringDataChangedEventArgs baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        /// <summary>
        /// Get the id of the component that has changed.
        /// 
        /// </summary>
        public Guid ComponentId
        {
            get
            {
                return _baseObject.ComponentId;
            }
            set
            {
                _baseObject.ComponentId = value;
            }
        }

        /// <summary>
        /// Get the action that has been performed.
        /// 
        /// </summary>
        public EngineeringDataChangedAction Action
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
        /// After the final lifetime token is revoked, removes this object as a sponsor of its
        /// lease. It then invokes a non-public instance method named Cancel on the lease's runtime
        /// type when one is found. Without a lease it returns at once.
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
