/*
 * Exposes an IClosingEventArgs object to the other side of the add-in pipeline as a ContractBase.
 * Cancel, Canceled and CancelReason each cast the held object to ICancelEventArgs or
 * ICancelDataEventArgs and forward the call. OnFinalRevoke cleans up the remoting lease once the
 * last lifetime token is gone.
 */
using System.Linq;
using System.Reflection;
using System.AddIn.Pipeline;
using System.Windows;
using System.AddIn.Contract;
using System.Runtime.Remoting.Lifetime;
using System.Windows.Controls;
using System.Windows.Markup;
using Zallevia.Plugin.Contract.Services;
using Zallevia.CoDeSys.Contract.View;
using Zallevia.Plugin.Hosting.HelperClasses;


namespace Zallevia.CoDeSys.Contract.View
{
    public class IClosingEventArgsGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private IClosingEventArgs _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;
        

        /// <summary>
        /// Reads serviceLibrary.DispatcherService, so a null serviceLibrary throws here. A null
        /// baseObject is accepted and is reported later by IsGeneratedPipeElementValid.
        /// </summary>
        public IClosingEventArgsGeneratedRemoteObject(IClosingEventArgs baseObject, ServiceTypeLibrary serviceLibrary)
        {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
            
        }
        
        
        /// <summary>
        /// The 'as' cast gives null if the held object lacks ICancelEventArgs, and the call then
        /// throws NullReferenceException.
        /// </summary>
        public void Cancel_1752456435(string reason)
        {
            (this._baseObject as Zallevia.CoDeSys.Contract.ICancelEventArgs).Cancel(reason);
        }

        public bool Canceled
        {
            get
            {
                return (this._baseObject as Zallevia.CoDeSys.Contract.ICancelDataEventArgs).Canceled;
            }
        }

        public string CancelReason
        {
            get
            {
                return (this._baseObject as Zallevia.CoDeSys.Contract.ICancelDataEventArgs).CancelReason;
            }
        }


        public bool IsGeneratedPipeElementValid()
        {
            return this._baseObject != null;
        }
        
        protected override void OnFinalRevoke()
        {

            base.OnFinalRevoke();            
            
            ILease lease = (ILease)(this.GetLifetimeService());
            if (lease == null)
                return;
            // Unregister failures are swallowed so that the reflective Cancel call below still
            // runs.
            try
            {
                lease.Unregister(this);
            }
            catch
            {
            }
            // Looks up a non-public instance method named Cancel on the lease's runtime type and
            // calls it with no arguments; if no such method exists, nothing is called.
            MethodInfo methodInfo = lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
            methodInfo?.Invoke(lease, null);
        }
        
    }
}
