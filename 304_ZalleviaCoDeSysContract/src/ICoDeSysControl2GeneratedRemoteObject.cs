/*
 * Exposes a local ICoDeSysControl2 implementation across the add-in boundary as a contract object.
 * Each of the two async entry points returns nothing. It passes a lambda over the base task
 * method, the caller's completion source and the service library to
 * CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask. The synchronous members call the held
 * object through ICoDeSysControl1 or ICoDeSysControl, converting an incoming window wrapper into
 * an adapter. OnFinalRevoke detaches the object from its remoting lease when the last token is
 * revoked.
 */
#pragma warning disable 1591

using System.Linq;

namespace Zallevia.CoDeSys.Contract
{
    public class ICoDeSysControl2GeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private global::Zallevia.CoDeSys.Contract.ICoDeSysControl2 _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        
        public ICoDeSysControl2GeneratedRemoteObject(global::Zallevia.CoDeSys.Contract.ICoDeSysControl2 baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            // DispatcherService is read at once, so a null serviceLibrary fails here in the
            // constructor.
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        public void InitEngineAsync(Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<Zallevia.CoDeSys.Contract.ControlResult> completionSource)
        {
            // The base call sits in a lambda, so InitEngineAsync on the held object runs only when
            // ExecuteTask invokes it. Because this method is void, the caller learns the outcome
            // only through the completion source it passed in.
            Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask<Zallevia.CoDeSys.Contract.ControlResult>(() => _baseObject.InitEngineAsync(), completionSource, _serviceLibrary);
        }
        
        public void ShutdownEngineAsync(Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<Zallevia.CoDeSys.Contract.ControlResult> completionSource)
        {
            Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask<Zallevia.CoDeSys.Contract.ControlResult>(() => _baseObject.ShutdownEngineAsync(), completionSource, _serviceLibrary);
        }
        
        public Zallevia.CoDeSys.Contract.ControlResult InitComponentManager_95989056(object winFormWrapper, Zallevia.CoDeSys.Contract.InitParameterSet[] initParameterSets, bool hideSplash, bool silent)
        {
            // The window wrapper arrives as a plain object. Null stays null; any other value is
            // rebuilt as an ICdsWinFormWrapper adapter bound to the service library.
            return ((Zallevia.CoDeSys.Contract.ICoDeSysControl1)(_baseObject)).InitComponentManager((winFormWrapper == null ? null : (Zallevia.CoDeSys.Contract.View.ICdsWinFormWrapper)global::Zallevia.CoDeSys.Contract.View.ICdsWinFormWrapperObjectCreator0.CreateGeneratedAdapter(winFormWrapper, _serviceLibrary)), initParameterSets, hideSplash, silent);
        }
        
        public Zallevia.CoDeSys.Contract.ControlResult InitComponentManager_633313322(object winFormWrapper, Zallevia.CoDeSys.Contract.InitParameterSet[] initParameterSets, bool hideSplash)
        {
            // silent is fixed to false, so this overload shares the four-argument base
            // implementation.
            return ((Zallevia.CoDeSys.Contract.ICoDeSysControl1)(_baseObject)).InitComponentManager((winFormWrapper == null ? null : (Zallevia.CoDeSys.Contract.View.ICdsWinFormWrapper)global::Zallevia.CoDeSys.Contract.View.ICdsWinFormWrapperObjectCreator0.CreateGeneratedAdapter(winFormWrapper, _serviceLibrary)), initParameterSets, hideSplash, false);
        }
        
        public Zallevia.CoDeSys.Contract.ControlResult InitEngine_180720284()
        {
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
            // If no lease is returned, the cleanup below is skipped.
            System.Runtime.Remoting.Lifetime.ILease thisAsLease = (System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();
            if(thisAsLease != null)
            {
                try
                {
                    // Exceptions from unregistering are ignored so that the reflective Cancel
                    // lookup still runs.
                    thisAsLease.Unregister(this);
                }
                catch
                {
                }
                
                // Cancel is searched for by name among the non-public instance methods of the
                // lease's runtime type. FirstOrDefault yields null when there is none, and the
                // null-conditional call then does nothing.
                var cancelMethod = thisAsLease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
                cancelMethod?.Invoke(thisAsLease, null);
            }
        }
    }
}

#pragma warning restore 1591
