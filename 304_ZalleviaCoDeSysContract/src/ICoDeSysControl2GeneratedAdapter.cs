/*
 * Wraps an ICoDeSysControl2GeneratedRemoteObject so that code holding an ICoDeSysControl2 can use
 * it across the add-in boundary. It covers the synchronous members of ICoDeSysControl1 and
 * ICoDeSysControl plus two task-returning calls. For each async call, a completion source built on
 * the service library is handed to the remote object, and the caller receives that source's Task.
 * The constructor takes a lifetime token through a ContractHandle. Destroy, also run by the
 * finalizer, disposes the handle and clears the remote object.
 */
#pragma warning disable 1591

namespace Zallevia.CoDeSys.Contract
{
    public class ICoDeSysControl2GeneratedAdapter : ICoDeSysControl2, ICoDeSysControl1, ICoDeSysControl, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private System.AddIn.Pipeline.ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private global::Zallevia.CoDeSys.Contract.ICoDeSysControl2GeneratedRemoteObject _remoteObject;
        
        public ICoDeSysControl2GeneratedAdapter(global::Zallevia.CoDeSys.Contract.ICoDeSysControl2GeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // No token is taken for a null remote object. Destroy's catch then absorbs the
            // exception from disposing the null handle.
            _handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
        }
        public System.Threading.Tasks.Task<Zallevia.CoDeSys.Contract.ControlResult> InitEngineAsync()
        {
            // The remote call returns nothing, so the result reaches the caller only through
            // completionSource.Task, once the remote side completes the source.
            try
            {
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<Zallevia.CoDeSys.Contract.ControlResult> completionSource = null;
                completionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<Zallevia.CoDeSys.Contract.ControlResult>(_serviceLibrary);
                _remoteObject.InitEngineAsync(completionSource);
                return completionSource.Task;
            }
            catch (System.NullReferenceException ex)
            {
                return System.Threading.Tasks.Task.FromException<Zallevia.CoDeSys.Contract.ControlResult>(ex);
            }
        }
        
        /// <summary>
        /// Same pattern as InitEngineAsync: a faulted Task is returned if the call fails with a
        /// NullReferenceException.
        /// </summary>
        public System.Threading.Tasks.Task<Zallevia.CoDeSys.Contract.ControlResult> ShutdownEngineAsync()
        {
            try
            {
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<Zallevia.CoDeSys.Contract.ControlResult> completionSource = null;
                completionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<Zallevia.CoDeSys.Contract.ControlResult>(_serviceLibrary);
                _remoteObject.ShutdownEngineAsync(completionSource);
                return completionSource.Task;
            }
            catch (System.NullReferenceException ex)
            {
                return System.Threading.Tasks.Task.FromException<Zallevia.CoDeSys.Contract.ControlResult>(ex);
            }
        }
        public Zallevia.CoDeSys.Contract.ControlResult InitComponentManager(Zallevia.CoDeSys.Contract.View.ICdsWinFormWrapper winFormWrapper, InitParameterSet[] initParameterSets, bool hideSplash, bool silent)
        {
            // A null wrapper crosses as null; any other wrapper is wrapped as a remote object with
            // the shared service library. Unlike the async methods, the synchronous members throw
            // NullReferenceException directly once Destroy has run.
            return _remoteObject.InitComponentManager_95989056((object)winFormWrapper == null ? null : Zallevia.CoDeSys.Contract.View.ICdsWinFormWrapperObjectCreator0.CreateGeneratedRemoteObject(winFormWrapper, _serviceLibrary),initParameterSets,hideSplash,silent);
        }
        
        public Zallevia.CoDeSys.Contract.ControlResult InitComponentManager(Zallevia.CoDeSys.Contract.View.ICdsWinFormWrapper winFormWrapper, InitParameterSet[] initParameterSets, bool hideSplash)
        {
            // Maps to the separately suffixed three-argument remote method.
            return _remoteObject.InitComponentManager_633313322((object)winFormWrapper == null ? null : Zallevia.CoDeSys.Contract.View.ICdsWinFormWrapperObjectCreator0.CreateGeneratedRemoteObject(winFormWrapper, _serviceLibrary),initParameterSets,hideSplash);
        }
        
        public Zallevia.CoDeSys.Contract.ControlResult InitEngine()
        {
            return _remoteObject.InitEngine_180720284();
        }
        
        public Zallevia.CoDeSys.Contract.ControlResult ShutdownEngine()
        {
            return _remoteObject.ShutdownEngine_59022800();
        }
        
        public Zallevia.CoDeSys.Contract.CoDeSysState State
        {
            get
            {
                 return _remoteObject.State; 
            }
        }
        
        public string LastError
        {
            get
            {
                 return _remoteObject.LastError; 
            }
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            // Returns false once Destroy has run, or when the adapter was constructed with a null
            // remote object.
            return _remoteObject != null;
        }
        
        public void Destroy()
        {
            try
            { _handle.Dispose(); }
            catch(System.Exception) { }
            _remoteObject = null;
        }
        
        /// <summary>
        /// Runs Destroy when the adapter is collected, so the lifetime token is released even if
        /// Destroy was never called.
        /// </summary>
        ~ICoDeSysControl2GeneratedAdapter()
        {
            Destroy();
        }
    }
}

#pragma warning restore 1591
