/*
 * Exposes a local ICoDeSysControl implementation across the add-in boundary as a contract object.
 * Its suffixed methods carry the same names as in the ICoDeSysControl1 and ICoDeSysControl2 remote
 * objects, but only the three-argument InitComponentManager overload is exposed. OnFinalRevoke
 * detaches the object from its remoting lease when the last lifetime token is revoked.
 */
#pragma warning disable 1591

using System.Linq;

namespace Zallevia.CoDeSys.Contract
{
    public class ICoDeSysControlGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private global::Zallevia.CoDeSys.Contract.ICoDeSysControl _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        
        public ICoDeSysControlGeneratedRemoteObject(global::Zallevia.CoDeSys.Contract.ICoDeSysControl baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        public Zallevia.CoDeSys.Contract.ControlResult InitComponentManager_633313322(object winFormWrapper, Zallevia.CoDeSys.Contract.InitParameterSet[] initParameterSets, bool hideSplash)
        {
            // An incoming wrapper object is rebuilt as an ICdsWinFormWrapper adapter; null is
            // passed through as null.
            return _baseObject.InitComponentManager((winFormWrapper == null ? null : (Zallevia.CoDeSys.Contract.View.ICdsWinFormWrapper)global::Zallevia.CoDeSys.Contract.View.ICdsWinFormWrapperObjectCreator0.CreateGeneratedAdapter(winFormWrapper, _serviceLibrary)), initParameterSets, hideSplash);
        }
        
        public Zallevia.CoDeSys.Contract.ControlResult InitEngine_180720284()
        {
            return _baseObject.InitEngine();
        }
        
        public Zallevia.CoDeSys.Contract.ControlResult ShutdownEngine_59022800()
        {
            return _baseObject.ShutdownEngine();
        }
        
        public Zallevia.CoDeSys.Contract.CoDeSysState State
        {
            get
            {
                return _baseObject.State;
            }
        }
        
        public string LastError
        {
            get
            {
                return _baseObject.LastError;
            }
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            // Reports whether a non-null held object was supplied. _baseObject is not reassigned
            // in this class.
            return _baseObject != null;
        }
        
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            // A null lease skips both the unregister step and the Cancel step.
            System.Runtime.Remoting.Lifetime.ILease thisAsLease = (System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();
            if(thisAsLease != null)
            {
                try
                {
                    thisAsLease.Unregister(this);
                }
                catch
                {
                }
                
                // The lease's non-public Cancel method is found by name through reflection and
                // invoked without arguments. If no such method exists, the step is skipped.
                var cancelMethod = thisAsLease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
                cancelMethod?.Invoke(thisAsLease, null);
            }
        }
    }
}

#pragma warning restore 1591
