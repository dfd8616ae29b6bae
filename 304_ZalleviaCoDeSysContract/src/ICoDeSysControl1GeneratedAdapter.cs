/*
 * Wraps an ICoDeSysControl1GeneratedRemoteObject so that code holding an ICoDeSysControl1 can call
 * it across the add-in boundary. Each member forwards to the remote object's suffixed method or
 * property and returns its result unchanged. A window wrapper argument is first turned into its
 * own remote object. The constructor takes a lifetime token through a ContractHandle. Destroy,
 * also run from the finalizer, disposes that handle and drops the remote object, after which every
 * forwarding member throws NullReferenceException.
 */
#pragma warning disable 1591

namespace Zallevia.CoDeSys.Contract
{
    public class ICoDeSysControl1GeneratedAdapter : ICoDeSysControl1, ICoDeSysControl, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private System.AddIn.Pipeline.ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private global::Zallevia.CoDeSys.Contract.ICoDeSysControl1GeneratedRemoteObject _remoteObject;
        
        public ICoDeSysControl1GeneratedAdapter(global::Zallevia.CoDeSys.Contract.ICoDeSysControl1GeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // A null remote object leaves _handle null, so no lifetime token is taken. Destroy
            // then disposes a null handle, and its catch absorbs the resulting exception.
            _handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
        }
        public Zallevia.CoDeSys.Contract.ControlResult InitComponentManager(Zallevia.CoDeSys.Contract.View.ICdsWinFormWrapper winFormWrapper, InitParameterSet[] initParameterSets, bool hideSplash, bool silent)
        {
            // A null wrapper crosses as null. Any other wrapper is wrapped with the shared service
            // library so it can cross the boundary as a remote object.
            return _remoteObject.InitComponentManager_95989056((object)winFormWrapper == null ? null : Zallevia.CoDeSys.Contract.View.ICdsWinFormWrapperObjectCreator0.CreateGeneratedRemoteObject(winFormWrapper, _serviceLibrary),initParameterSets,hideSplash,silent);
        }
        
        public Zallevia.CoDeSys.Contract.ControlResult InitComponentManager(Zallevia.CoDeSys.Contract.View.ICdsWinFormWrapper winFormWrapper, InitParameterSet[] initParameterSets, bool hideSplash)
        {
            // The three-argument overload maps to a separately suffixed remote method, which
            // passes silent to the base object as false.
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
            return _remoteObject != null;
        }
        
        public void Destroy()
        {
            try
            { _handle.Dispose(); }
            catch(System.Exception) { }
            _remoteObject = null;
        }
        
        ~ICoDeSysControl1GeneratedAdapter()
        {
            Destroy();
        }
    }
}

#pragma warning restore 1591
