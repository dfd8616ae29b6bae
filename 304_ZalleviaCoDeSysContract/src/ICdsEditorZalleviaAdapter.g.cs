using System;
using System.Collections.Generic;
using System.AddIn.Pipeline;
using System.ComponentModel;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;
using Zallevia.Common.Contract;
using Zallevia.CoDeSys.Contract;

namespace Zallevia.CoDeSys.Contract
{
    public class ICdsEditorGeneratedAdapter : ICdsEditor, Zallevia.CoDeSys.Contract.IBaseObject, INotifyPropertyChanged, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private System.AddIn.Pipeline.ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private ICdsEditorGeneratedRemoteObject _remoteObject;
        
        private System.Collections.Generic.Dictionary<PropertyChangedEventHandler,PropertyChangedICdsEditorEventGeneratedRemoteObject> _PropertyChangedICdsEditorDictionary = new System.Collections.Generic.Dictionary<PropertyChangedEventHandler,PropertyChangedICdsEditorEventGeneratedRemoteObject>();
    
        public ICdsEditorGeneratedAdapter (ICdsEditorGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
                           _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }
    
        
        #region ICdsEditor
        
        public void Reload()
        {
            _remoteObject.Reload_1167060486();
        }
        
        public void Save(Boolean commit)
        {
            _remoteObject.Save_686851712(commit);
        }
        #endregion 
        
        #region INotifyPropertyChanged
        
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                if (_PropertyChangedICdsEditorDictionary.ContainsKey(value))
                {
                    return;
                }
                var eventGeneratedRemoteObject = new PropertyChangedICdsEditorEventGeneratedRemoteObject(this, value, _serviceLibrary);
                _PropertyChangedICdsEditorDictionary.Add(value, eventGeneratedRemoteObject);
    
                Env.SafeInvoke(() => _remoteObject.RegisterPropertyChangedICdsEditorEvent(eventGeneratedRemoteObject));
            }
    
            remove
            {
                PropertyChangedICdsEditorEventGeneratedRemoteObject eventGeneratedRemoteObject;
                _PropertyChangedICdsEditorDictionary.TryGetValue(value, out eventGeneratedRemoteObject);
                if (eventGeneratedRemoteObject == null)
                {
                    return;
                }
    
                Env.SafeInvoke(() => _remoteObject.UnregisterPropertyChangedICdsEditorEvent(eventGeneratedRemoteObject));
                _PropertyChangedICdsEditorDictionary.Remove(value);
                var disposable = eventGeneratedRemoteObject as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }
        #endregion 
        
        #region IBaseObject
        
        public System.Guid ObjectGuid
        {
            get
            {
                return _remoteObject.ObjectGuid;
            }
        }
        
        public System.Int32 ProjectHandle
        {
            get
            {
                return _remoteObject.ProjectHandle;
            }
        }
        
        public System.Guid InstanceGuid
        {
            get
            {
                return _remoteObject.InstanceGuid;
            }
        }
        #endregion 
        
    
        public bool IsGeneratedPipeElementValid()
        {
            return (_remoteObject != null);
        }

        public void Destroy()
        {
            try
            {
                _handle.Dispose();
            }
            catch (Exception)
            {
            }

            _remoteObject = null;
        }

        //finalizer
        ~ICdsEditorGeneratedAdapter()
        {
            Destroy();
        }
    }
    
    public class PropertyChangedICdsEditorEventGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, IDisposable
    {
        private ICdsEditorGeneratedAdapter _wrappedObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private PropertyChangedEventHandler _eventHandler;
    
        public PropertyChangedICdsEditorEventGeneratedRemoteObject(ICdsEditorGeneratedAdapter wrappedObject, PropertyChangedEventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }
        
        public void Invoke(System.ComponentModel.PropertyChangedEventArgs args)
        {
            ((PropertyChangedEventHandler)_eventHandler)?.Invoke(_wrappedObject, args);
        }
        
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _eventHandler = null;
                _wrappedObject = null;
                var lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
                if (lease == null) return;
                try
                {
                    lease.Unregister(this);
                }
                catch
                {
                    // ignored
                }
            }
        }
    }
}
