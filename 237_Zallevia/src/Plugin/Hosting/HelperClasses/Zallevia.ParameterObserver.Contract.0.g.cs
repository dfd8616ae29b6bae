using System;
using System.AddIn;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Hosting.HelperClasses;
using System.ComponentModel;

using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Zallevia.Plugin.Contract.Services;

using Zallevia.ParameterObserver.Contract;

namespace Zallevia.Plugin.Hosting.HelperClasses {
#if false // repeat of the INotifyPropertyChanged helpers that 147 declares with their event adapter
    public class INotifyPropertyChangedGeneratedAdapter : INotifyPropertyChanged {
        ContractHandle _handle;
        ServiceTypeLibrary _serviceLibrary;
        INotifyPropertyChangedGeneratedRemoteObject _remoteObject;

        readonly Dictionary<PropertyChangedEventHandler, PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject>
               _PropertyChangedINotifyPropertyChangedDictionary = new Dictionary<PropertyChangedEventHandler, PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject>();


        public INotifyPropertyChangedGeneratedAdapter(INotifyPropertyChangedGeneratedRemoteObject remoteObject,
                                            ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = new ContractHandle(remoteObject);
        }

        public event PropertyChangedEventHandler
            PropertyChanged
        {
            add
            {
                if (_PropertyChangedINotifyPropertyChangedDictionary.ContainsKey(value))
                {
                    return;
                }
                var eventGeneratedRemoteObject = new PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject(
                    this, value, _serviceLibrary);
                _PropertyChangedINotifyPropertyChangedDictionary.Add(value, eventGeneratedRemoteObject);
                _remoteObject.RegisterPropertyChangedINotifyPropertyChangedEvent(eventGeneratedRemoteObject);
            }
            remove
            {
                PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject;
                
                _PropertyChangedINotifyPropertyChangedDictionary.TryGetValue(value, out eventGeneratedRemoteObject);
                if (eventGeneratedRemoteObject == null)
                    return;
                _remoteObject.UnregisterPropertyChangedINotifyPropertyChangedEvent(eventGeneratedRemoteObject);

                _PropertyChangedINotifyPropertyChangedDictionary.Remove(value);
                (eventGeneratedRemoteObject as IDisposable)?.Dispose();
            }
        }

    }
#endif

#if false // repeat of the INotifyPropertyChanged helpers that 147 declares with their event adapter
    [Serializable]
    public class SerializeablePropertyChangedEventArgs 
        : PropertyChangedEventArgs, System.Runtime.Serialization.ISerializable 
    {
        readonly string _propertyName;

        public SerializeablePropertyChangedEventArgs(
            System.Runtime.Serialization.SerializationInfo info, 
            System.Runtime.Serialization.StreamingContext context) 
            : this()
        {
            _propertyName = (string) info.GetValue("props", typeof(string));
        }

        public SerializeablePropertyChangedEventArgs()
            : base(null)
        {

        }

        public SerializeablePropertyChangedEventArgs(PropertyChangedEventArgs wrappedEventArgs) 
            : base(null)
        {
            _propertyName = wrappedEventArgs.PropertyName;
        }

        public override string PropertyName
        {
            get { return _propertyName; }
        }

        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, 
            System.Runtime.Serialization.StreamingContext context)
        {
            info.AddValue("props", PropertyName, typeof(string));
        }
    }
#endif

#if false // repeat of the INotifyPropertyChanged helpers that 147 declares with their event adapter
    public class PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject 
        : ContractBase
    {
        private ContractHandle _handle;

        readonly INotifyPropertyChangedGeneratedAdapter _wrappedObject;
        readonly ServiceTypeLibrary _serviceLibrary;
        readonly PropertyChangedEventHandler _eventHandler;

        public PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject(
            INotifyPropertyChangedGeneratedAdapter wrappedObject,
            PropertyChangedEventHandler eventHandler,
            ServiceTypeLibrary serviceLibrary
            )
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        public void Invoke(PropertyChangedEventArgs args)
        {
            _eventHandler(_wrappedObject, args);
        }
    }
#endif
#if false // repeat of the INotifyPropertyChanged helpers that 147 declares with their event adapter
    public class INotifyPropertyChangedGeneratedRemoteObject : ContractBase
    {
        private System.ComponentModel.INotifyPropertyChanged _baseObject;
        private ServiceTypeLibrary _serviceLibrary;



        readonly Dictionary<PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject, PropertyChangedINotifyPropertyChangedEventGeneratedAdapter> 
                _PropertyChangedINotifyPropertyChangedDictionary = new Dictionary<PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject, PropertyChangedINotifyPropertyChangedEventGeneratedAdapter>();
        public INotifyPropertyChangedGeneratedRemoteObject(System.ComponentModel.INotifyPropertyChanged baseObject,
                ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
        }

        public void RegisterPropertyChangedINotifyPropertyChangedEvent(PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            var adapter = new PropertyChangedINotifyPropertyChangedEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            _PropertyChangedINotifyPropertyChangedDictionary.Add(eventGeneratedRemoteObject, adapter);
            _baseObject.PropertyChanged += adapter.Handler;
        }

        public void UnregisterPropertyChangedINotifyPropertyChangedEvent(PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            PropertyChangedINotifyPropertyChangedEventGeneratedAdapter adapter;
           
            _PropertyChangedINotifyPropertyChangedDictionary.TryGetValue(eventGeneratedRemoteObject, out adapter);
            if (adapter == null)
                return;
            _baseObject.PropertyChanged -= adapter.Handler;
            _PropertyChangedINotifyPropertyChangedDictionary.Remove(eventGeneratedRemoteObject);        }

       
    }
#endif
    
    
}

namespace Zallevia.ParameterObserver.Contract
{
    public class ObservedParametersChangedIParameterObserverServiceEventGeneratedAdapter
    {
        readonly ObservedParametersChangedIParameterObserverServiceEventGeneratedRemoteObject _wrappedObject;
        readonly ServiceTypeLibrary _serviceLibrary;
        ContractHandle _handle;

        public ObservedParametersChangedIParameterObserverServiceEventGeneratedAdapter(
            ObservedParametersChangedIParameterObserverServiceEventGeneratedRemoteObject wrappedObject,
            ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
                _handle = new ContractHandle(wrappedObject);
        }

        public void Handler(object sender, ObservedParametersChangedEventArgs args)
        {
            _wrappedObject.Invoke((ObservedParametersChangedEventArgsGeneratedRemoteObject)ObservedParametersChangedEventArgsObjectCreator0.
                CreateGeneratedRemoteObject(args, _serviceLibrary));
        }

    }
    public class ObservableParametersChangedIParameterObserverServiceEventGeneratedAdapter
    {
        readonly ObservableParametersChangedIParameterObserverServiceEventGeneratedRemoteObject _wrappedObject;
        readonly ServiceTypeLibrary _serviceLibrary;
        ContractHandle _handle;

        public ObservableParametersChangedIParameterObserverServiceEventGeneratedAdapter(
            ObservableParametersChangedIParameterObserverServiceEventGeneratedRemoteObject wrappedObject,
            ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
                _handle = new ContractHandle(wrappedObject);
        }

        public void Handler(object sender, EventArgs args)
        {
            _wrappedObject.Invoke(args);
        }

    }
    public class IParameterObserverServiceGeneratedAdapter : 
                IParameterObserverService,
                System.IDisposable, IGeneratedTypesBase
    {
        ContractHandle _handle;
        ServiceTypeLibrary _serviceLibrary;
        IParameterObserverServiceGeneratedRemoteObject _remoteObject;

        readonly Dictionary<EventHandler<ObservedParametersChangedEventArgs>, ObservedParametersChangedIParameterObserverServiceEventGeneratedRemoteObject>
               _ObservedParametersChangedIParameterObserverServiceDictionary = new Dictionary<EventHandler<ObservedParametersChangedEventArgs>, ObservedParametersChangedIParameterObserverServiceEventGeneratedRemoteObject>();
        readonly Dictionary<EventHandler, ObservableParametersChangedIParameterObserverServiceEventGeneratedRemoteObject>
               _ObservableParametersChangedIParameterObserverServiceDictionary = new Dictionary<EventHandler, ObservableParametersChangedIParameterObserverServiceEventGeneratedRemoteObject>();


        public IParameterObserverServiceGeneratedAdapter(IParameterObserverServiceGeneratedRemoteObject remoteObject,
                                            ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
			_handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }


        public Task<Zallevia.ParameterObserver.Contract.ObservableParameter[]> GetObservableParametersAsync()
        {
			try
			{
				RemoteCompletionSource<Zallevia.ParameterObserver.Contract.ObservableParameter[]> completionSource = null;

				
					if (typeof(Zallevia.ParameterObserver.Contract.ObservableParameter[]) == typeof(System.Windows.FrameworkElement))
					{
						completionSource = new FrameworkElementCompletionSource<Zallevia.ParameterObserver.Contract.ObservableParameter[]>(_serviceLibrary);
					}
					else
					{
						completionSource = new GeneratedTypesCompletionSource<Zallevia.ParameterObserver.Contract.ObservableParameter[]>(_serviceLibrary);

					}
				

				_remoteObject.GetObservableParametersAsync(
						completionSource);
				return completionSource.Task;
			}
			catch(NullReferenceException ex)
			{
				return Task.FromException<Zallevia.ParameterObserver.Contract.ObservableParameter[]>(ex);
			}
        }

        public Task WatchTheseAsync(string[] parameterIdentifiers)
        {
			try
			{
				RemoteCompletionSource<bool> completionSource = null;

				
					completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);

				

				_remoteObject.WatchTheseAsync(
						parameterIdentifiers, 
						completionSource);
				return completionSource.Task;
			}
			catch(NullReferenceException ex)
			{
				return Task.FromException(ex);
			}
        }

        public Task StopWatchingAsync()
        {
			try
			{
				RemoteCompletionSource<bool> completionSource = null;

				
					completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);

				

				_remoteObject.StopWatchingAsync(
						completionSource);
				return completionSource.Task;
			}
			catch(NullReferenceException ex)
			{
				return Task.FromException(ex);
			}
        }

        public void Dispose()
        {
			
			_remoteObject.Dispose_56182074();
			
        }


        public event EventHandler<ObservedParametersChangedEventArgs> ObservedParametersChanged
        {
            add
            {
                if (_ObservedParametersChangedIParameterObserverServiceDictionary.ContainsKey(value))
                {
                    return;
                }
                var eventGeneratedRemoteObject = new ObservedParametersChangedIParameterObserverServiceEventGeneratedRemoteObject(
                    this, value, _serviceLibrary);
                _ObservedParametersChangedIParameterObserverServiceDictionary.Add(value, eventGeneratedRemoteObject);
                Env.SafeInvoke(() => _remoteObject.RegisterObservedParametersChangedIParameterObserverServiceEvent(eventGeneratedRemoteObject));
            }
            remove
            {
                ObservedParametersChangedIParameterObserverServiceEventGeneratedRemoteObject eventGeneratedRemoteObject;
                
                _ObservedParametersChangedIParameterObserverServiceDictionary.TryGetValue(value, out eventGeneratedRemoteObject);
                if (eventGeneratedRemoteObject == null)
                    return;
                Env.SafeInvoke(() => _remoteObject.UnregisterObservedParametersChangedIParameterObserverServiceEvent(eventGeneratedRemoteObject));

                _ObservedParametersChangedIParameterObserverServiceDictionary.Remove(value);
                (eventGeneratedRemoteObject as IDisposable)?.Dispose();
            }
        }
        public event EventHandler
            ObservableParametersChanged
        {
            add
            {
                if (_ObservableParametersChangedIParameterObserverServiceDictionary.ContainsKey(value))
                {
                    return;
                }
                var eventGeneratedRemoteObject = new ObservableParametersChangedIParameterObserverServiceEventGeneratedRemoteObject(
                    this, value, _serviceLibrary);
                _ObservableParametersChangedIParameterObserverServiceDictionary.Add(value, eventGeneratedRemoteObject);
                Env.SafeInvoke(() => _remoteObject.RegisterObservableParametersChangedIParameterObserverServiceEvent(eventGeneratedRemoteObject));
            }
            remove
            {
                ObservableParametersChangedIParameterObserverServiceEventGeneratedRemoteObject eventGeneratedRemoteObject;
                
                _ObservableParametersChangedIParameterObserverServiceDictionary.TryGetValue(value, out eventGeneratedRemoteObject);
                if (eventGeneratedRemoteObject == null)
                    return;
                Env.SafeInvoke(() => _remoteObject.UnregisterObservableParametersChangedIParameterObserverServiceEvent(eventGeneratedRemoteObject));

                _ObservableParametersChangedIParameterObserverServiceDictionary.Remove(value);
                (eventGeneratedRemoteObject as IDisposable)?.Dispose();
            }
        }

        
        public bool IsGeneratedPipeElementValid()
        {
			return _remoteObject != null;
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

        ~IParameterObserverServiceGeneratedAdapter()
        {
            Destroy();
        }
    }
    
    
    public class ObservedParametersChangedIParameterObserverServiceEventGeneratedRemoteObject : ContractBase, IDisposable
    {
        IParameterObserverServiceGeneratedAdapter _wrappedObject;
        ServiceTypeLibrary _serviceLibrary;
        EventHandler<ObservedParametersChangedEventArgs> _eventHandler;

        public ObservedParametersChangedIParameterObserverServiceEventGeneratedRemoteObject(IParameterObserverServiceGeneratedAdapter wrappedObject, 
            EventHandler<ObservedParametersChangedEventArgs> eventHandler,
            ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        public void Invoke(ObservedParametersChangedEventArgsGeneratedRemoteObject eventArgsRemoteObject)
        {
            var eventArgs = (ObservedParametersChangedEventArgs)
                ObservedParametersChangedEventArgsObjectCreator0.CreateGeneratedAdapter(eventArgsRemoteObject,_serviceLibrary);
            _eventHandler?.Invoke(_wrappedObject, eventArgs);
        }

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing == false)
                return;
            _eventHandler = null;
            _wrappedObject = null;

            var lease = (System.Runtime.Remoting.Lifetime.ILease)(GetLifetimeService());
            try
            {
                lease?.Unregister(this);
				
            }
			catch
            {
            }
		

	        
        }

        #endregion
    }
    

	public class ObservableParametersChangedIParameterObserverServiceEventGeneratedRemoteObject : ContractBase, IDisposable
    {
        IParameterObserverServiceGeneratedAdapter _wrappedObject;
        ServiceTypeLibrary _serviceLibrary;
        EventHandler _eventHandler;

        public ObservableParametersChangedIParameterObserverServiceEventGeneratedRemoteObject(IParameterObserverServiceGeneratedAdapter wrappedObject, 
            EventHandler eventHandler,
            ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        public void Invoke(EventArgs args)
        {
            _eventHandler?.Invoke(_wrappedObject, args);
        }

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing == false)
                return;
            _eventHandler = null;
            _wrappedObject = null;

            var lease = (System.Runtime.Remoting.Lifetime.ILease)(GetLifetimeService());
            try
            {
                lease?.Unregister(this);
				
            }catch
            {
            }
		

	        
        }

        #endregion
    }
    
    
    public class IParameterObserverServiceGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private IParameterObserverService _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        readonly IDispatcherService _uiDispatcher;



        readonly Dictionary<ObservedParametersChangedIParameterObserverServiceEventGeneratedRemoteObject, ObservedParametersChangedIParameterObserverServiceEventGeneratedAdapter> 
                _ObservedParametersChangedIParameterObserverServiceDictionary = new Dictionary<ObservedParametersChangedIParameterObserverServiceEventGeneratedRemoteObject, ObservedParametersChangedIParameterObserverServiceEventGeneratedAdapter>();
        readonly Dictionary<ObservableParametersChangedIParameterObserverServiceEventGeneratedRemoteObject, ObservableParametersChangedIParameterObserverServiceEventGeneratedAdapter> 
                _ObservableParametersChangedIParameterObserverServiceDictionary = new Dictionary<ObservableParametersChangedIParameterObserverServiceEventGeneratedRemoteObject, ObservableParametersChangedIParameterObserverServiceEventGeneratedAdapter>();
        public IParameterObserverServiceGeneratedRemoteObject(IParameterObserverService baseObject,
                ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }


        public void GetObservableParametersAsync(RemoteCompletionSource<Zallevia.ParameterObserver.Contract.ObservableParameter[]> completionSource)
        {
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.GetObservableParametersAsync(), completionSource, _serviceLibrary);
        }

        public void WatchTheseAsync(System.String[] parameterIdentifiers, RemoteCompletionSource<bool> completionSource)
        {
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.WatchTheseAsync(parameterIdentifiers), completionSource, _serviceLibrary);
        }

        public void StopWatchingAsync(RemoteCompletionSource<bool> completionSource)
        {
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.StopWatchingAsync(), completionSource, _serviceLibrary);
        }

        public void Dispose_56182074()
        {
			((System.IDisposable)_baseObject).Dispose();

	        
        }



        public void 
            RegisterObservedParametersChangedIParameterObserverServiceEvent(ObservedParametersChangedIParameterObserverServiceEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            var adapter = new ObservedParametersChangedIParameterObserverServiceEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            _ObservedParametersChangedIParameterObserverServiceDictionary.Add(eventGeneratedRemoteObject, adapter);
            _baseObject.ObservedParametersChanged += adapter.Handler;

        }

        public void
            UnregisterObservedParametersChangedIParameterObserverServiceEvent(ObservedParametersChangedIParameterObserverServiceEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            ObservedParametersChangedIParameterObserverServiceEventGeneratedAdapter adapter;
            _ObservedParametersChangedIParameterObserverServiceDictionary.TryGetValue(eventGeneratedRemoteObject,
                        out adapter);
            if (adapter == null)
                return;
            _baseObject.ObservedParametersChanged -= adapter.Handler; 
            _ObservedParametersChangedIParameterObserverServiceDictionary.Remove(eventGeneratedRemoteObject);

        }
        public void RegisterObservableParametersChangedIParameterObserverServiceEvent(ObservableParametersChangedIParameterObserverServiceEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            var adapter = new ObservableParametersChangedIParameterObserverServiceEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            _ObservableParametersChangedIParameterObserverServiceDictionary.Add(eventGeneratedRemoteObject, adapter);
            _baseObject.ObservableParametersChanged += adapter.Handler;

        }

        public void
            UnregisterObservableParametersChangedIParameterObserverServiceEvent(ObservableParametersChangedIParameterObserverServiceEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            ObservableParametersChangedIParameterObserverServiceEventGeneratedAdapter adapter;
            _ObservableParametersChangedIParameterObserverServiceDictionary.TryGetValue(eventGeneratedRemoteObject,
                        out adapter);
            if (adapter == null)
                return;
            _baseObject.ObservableParametersChanged -= adapter.Handler; 
            _ObservableParametersChangedIParameterObserverServiceDictionary.Remove(eventGeneratedRemoteObject);

        }
        
        public bool IsGeneratedPipeElementValid()
        {
			return _baseObject != null;
        }
        
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var lease = (System.Runtime.Remoting.Lifetime.ILease)(GetLifetimeService());
            try
            {
                lease?.Unregister(this);
				
            }catch
            {
            }
		

			// Try to cancel the lease so that pending references are canceled
	        var cancel = lease?.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
            cancel?.Invoke(lease, null);
	        
        }
    }
    
    public class ObservedParametersChangedEventArgsGeneratedAdapter
    : ObservedParametersChangedEventArgs, IGeneratedTypesBase
    {
        ContractHandle _handle;
        ServiceTypeLibrary _serviceLibrary;
        ObservedParametersChangedEventArgsGeneratedRemoteObject _remoteObject;

        public ObservedParametersChangedEventArgsGeneratedAdapter(ObservedParametersChangedEventArgsGeneratedRemoteObject remoteObject,
                                            ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;

			_handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }
        public override Zallevia.ParameterObserver.Contract.ObservableParameter[] 
                        Parameters
        {
            get
            {
                return _remoteObject.Parameters;
            }
        }
        
        public bool IsGeneratedPipeElementValid()
        {
			return _remoteObject != null;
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

        ~ObservedParametersChangedEventArgsGeneratedAdapter()
        {
            Destroy();
        }
    }
    
    public class ObservedParametersChangedEventArgsGeneratedRemoteObject
        : ContractBase, IGeneratedTypesBase
    {
        private ObservedParametersChangedEventArgs _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        readonly IDispatcherService _uiDispatcher;



        public ObservedParametersChangedEventArgsGeneratedRemoteObject(ObservedParametersChangedEventArgs baseObject,
                ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }


        public Zallevia.ParameterObserver.Contract.ObservableParameter[] Parameters
        {
            get
            {
                return _baseObject.Parameters;
            }
        }

        
        public bool IsGeneratedPipeElementValid()
        {
			return _baseObject != null;
        }
        
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var lease = (System.Runtime.Remoting.Lifetime.ILease)(GetLifetimeService());
            try
            {
                lease?.Unregister(this);
				
            }catch
            {
            }
		

			// Try to cancel the lease so that pending references are canceled
	        var cancel = lease?.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
            cancel?.Invoke(lease, null);
	        
        }
    }
    
}
