/*
 * Exposes a local ICoDeSysControl1 implementation to the other side of the add-in boundary as a
 * contract object. Each suffixed method or property calls the held object through ICoDeSysControl1
 * or ICoDeSysControl. An incoming window wrapper is turned back into an adapter first. When the
 * last lifetime token is revoked, OnFinalRevoke detaches this object from its remoting lease.
 */
#pragma warning disable 1591

using System.Linq;

namespace Zallevia.CoDeSys.Contract
{
    public class ICoDeSysControl1GeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        /// <summary>
        /// The held object that every member forwards to. It is not reassigned in this class, so
        /// IsGeneratedPipeElementValid reports whether a non-null object was supplied at
        /// construction.
        /// </summary>
        private global::Zallevia.CoDeSys.Contract.ICoDeSysControl1 _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        
        public ICoDeSysControl1GeneratedRemoteObject(global::Zallevia.CoDeSys.Contract.ICoDeSysControl1 baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            // serviceLibrary must not be null, because DispatcherService is read from it
            // immediately.
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        public Zallevia.CoDeSys.Contract.ControlResult InitComponentManager_95989056(object winFormWrapper, Zallevia.CoDeSys.Contract.InitParameterSet[] initParameterSets, bool hideSplash, bool silent)
        {
            return _baseObject.InitComponentManager((winFormWrapper == null ? null : (Zallevia.CoDeSys.Contract.View.ICdsWinFormWrapper)global::Zallevia.CoDeSys.Contract.View.ICdsWinFormWrapperObjectCreator0.CreateGeneratedAdapter(winFormWrapper, _serviceLibrary)), initParameterSets, hideSplash, silent);
        }
        
        public Zallevia.CoDeSys.Contract.ControlResult InitComponentManager_633313322(object winFormWrapper, Zallevia.CoDeSys.Contract.InitParameterSet[] initParameterSets, bool hideSplash)
        {
            // Calls the four-argument base overload with silent fixed to false, so both remote
            // overloads end in one implementation.
            return _baseObject.InitComponentManager((winFormWrapper == null ? null : (Zallevia.CoDeSys.Contract.View.ICdsWinFormWrapper)global::Zallevia.CoDeSys.Contract.View.ICdsWinFormWrapperObjectCreator0.CreateGeneratedAdapter(winFormWrapper, _serviceLibrary)), initParameterSets, hideSplash, false);
        }
        
        public Zallevia.CoDeSys.Contract.ControlResult InitEngine_180720284()
        {
            // The call goes through the ICoDeSysControl interface, so an explicit implementation
            // of that interface on the base object is reached as well.
            return ((Zallevia.CoDeSys.Contract.ICoDeSysControl)(_baseObject)).InitEngine();
        }
        
        public Zallevia.CoDeSys.Contract.ControlResult ShutdownEngine_59022800()
        {
            return ((Zallevia.CoDeSys.Contract.ICoDeSysControl)(_baseObject)).ShutdownEngine();
        }
        
        public Zallevia.CoDeSys.Contract.CoDeSysState State
        {
            get
            {
                return ((Zallevia.CoDeSys.Contract.ICoDeSysControl)(_baseObject)).State;
            }
        }
        
        public string LastError
        {
            get
            {
                return ((Zallevia.CoDeSys.Contract.ICoDeSysControl)(_baseObject)).LastError;
            }
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
        
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            // If no lease is returned, the whole cleanup below is skipped.
            System.Runtime.Remoting.Lifetime.ILease thisAsLease = (System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();
            if(thisAsLease != null)
            {
                try
                {
                    // Removes this object as a sponsor of its own lease. Any exception is ignored
                    // so that the Cancel step below still runs.
                    thisAsLease.Unregister(this);
                }
                catch
                {
                }
                
                // Cancel is looked up by name among the lease's non-public instance methods. It is
                // invoked with no arguments only if found; otherwise nothing happens.
                var cancelMethod = thisAsLease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
                cancelMethod?.Invoke(thisAsLease, null);
            }
        }
    }
}

#pragma warning restore 1591
