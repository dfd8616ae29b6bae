using System;
using System.Linq;

namespace Zallevia.Connection.Contract.Scan
{
	//Wrapper Proxy 
	public  class CyclicDiagnosisStateChangedEventArgsGeneratedAdapter : CyclicDiagnosisStateChangedEventArgs, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase 
	{
		#region Type instance Member variables.
		
		private System.AddIn.Pipeline.ContractHandle _handle;
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private CyclicDiagnosisStateChangedEventArgsGeneratedRemoteObject _remoteObject;

		#endregion
		
		#region Constructor
		
		public CyclicDiagnosisStateChangedEventArgsGeneratedAdapter (CyclicDiagnosisStateChangedEventArgsGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
   			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			_handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
		}
		
		#endregion
		
		#region Type instance Member methods 

		 #region Type instance Properties  
		
		public override  CyclicDiagnosisState State
		{
			get
			{
				return _remoteObject.State;
			}
		}

		 #endregion

		 #region Member methods with "is interface assignable to result or return type" checks.
		 #endregion
		
		public bool IsGeneratedPipeElementValid ()
		{
		   return _remoteObject != null;
		}
    	
		#region Finalize Generated Adapter
	   	public  void Destroy ()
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

		~CyclicDiagnosisStateChangedEventArgsGeneratedAdapter()
    	{
			Destroy();
    	}
    	#endregion

    	#endregion
		
	}// Wrapper Proxy 
}

namespace Zallevia.Connection.Contract.Scan
{
	//Cross Domain Remote Object 
	public  class CyclicDiagnosisStateChangedEventArgsGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase 
	{	

		#region Type instance Member variables.
		
		private CyclicDiagnosisStateChangedEventArgs _baseObject;
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
		#endregion
		
		#region Constructor
		
		public CyclicDiagnosisStateChangedEventArgsGeneratedRemoteObject(CyclicDiagnosisStateChangedEventArgs baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
   			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}
		
		#endregion
    
    	#region Type instance Properties
        
        public CyclicDiagnosisState State
        {
        	get
        	{
        	 	return _baseObject.State;
        	}
        }
        #endregion
    
    	#region Type instance Member methods 
    
    	 #region Member methods without parameters.
    	 #endregion
    	 
    	 #region Member methods with "is interface assignable" checks.
    	 #endregion

	     #region Member methods with parameters and indexers 
	     #endregion
	     
	     
		
		public bool IsGeneratedPipeElementValid ()
		{
		   return _baseObject != null;
		}
		
		#region Finalize Generated Remote Object
    	protected override void OnFinalRevoke()
    	{
    		base.OnFinalRevoke();
    	    var lease = GetLifetimeService() as System.Runtime.Remoting.Lifetime.ILease;            
    	    if (lease == null) return;            
    		try             
    	    {     
       	    	lease.Unregister(this);
            }
            catch
            {
            }
    		// The contract interface does not contain a "Cancel" method which would allow to cancel the lease, so lets check
            // if the currently used ILease implementation supports a "Cancel".
            var cancelMethod = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
            cancelMethod?.Invoke(lease, null);
    	}
    	#endregion
    	
    	#endregion
    	
  	}// Cross Domain Remote Object 
	
	
	
	//Wrapper Proxy 
	public  class DeviceEventArgsGeneratedAdapter : DeviceEventArgs, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase 
	{
		#region Type instance Member variables.
		
		private System.AddIn.Pipeline.ContractHandle _handle;
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private DeviceEventArgsGeneratedRemoteObject _remoteObject;

		#endregion
		
		#region Constructor
		
		public DeviceEventArgsGeneratedAdapter (DeviceEventArgsGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
   			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			_handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
		}
		
		#endregion
		
		#region Type instance Member methods 

		 #region Type instance Properties  
		
		public override Zallevia.Connection.Contract.Device.IDevice Device
		{
			get
			{
				return (Zallevia.Connection.Contract.Device.IDevice)Zallevia.Connection.Contract.Device.IDeviceObjectCreator0.CreateGeneratedAdapter(_remoteObject.Device, _serviceLibrary);
			}
		}

		 #endregion

		 #region Member methods with "is interface assignable to result or return type" checks.
		 #endregion
		
		public bool IsGeneratedPipeElementValid ()
		{
		   return _remoteObject != null;
		}
    	
		#region Finalize Generated Adapter
	   	public  void Destroy ()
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

		~DeviceEventArgsGeneratedAdapter()
    	{
			Destroy();
    	}
    	#endregion

    	#endregion
		
	}// Wrapper Proxy 
}

namespace Zallevia.Connection.Contract.Scan
{
	//Cross Domain Remote Object 
	public  class DeviceEventArgsGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase 
	{	

		#region Type instance Member variables.
		
		private DeviceEventArgs _baseObject;
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
		#endregion
		
		#region Constructor
		
		public DeviceEventArgsGeneratedRemoteObject(DeviceEventArgs baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
   			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}
		
		#endregion
    
    	#region Type instance Properties
        
        public object Device
        {
        	get
        	{
        	 	return Zallevia.Connection.Contract.Device.IDeviceObjectCreator0.CreateGeneratedRemoteObject(_baseObject.Device, _serviceLibrary);
        	}
        }
        #endregion
    
    	#region Type instance Member methods 
    
    	 #region Member methods without parameters.
    	 #endregion
    	 
    	 #region Member methods with "is interface assignable" checks.
    	 #endregion

	     #region Member methods with parameters and indexers 
	     #endregion
	     
	     
		
		public bool IsGeneratedPipeElementValid ()
		{
		   return _baseObject != null;
		}
		
		#region Finalize Generated Remote Object
    	protected override void OnFinalRevoke()
    	{
    		base.OnFinalRevoke();
    	    var lease = GetLifetimeService() as System.Runtime.Remoting.Lifetime.ILease;            
    	    if (lease == null) return;            
    		try             
    	    {     
       	    	lease.Unregister(this);
            }
            catch
            {
            }
    		// The contract interface does not contain a "Cancel" method which would allow to cancel the lease, so lets check
            // if the currently used ILease implementation supports a "Cancel".
            var cancelMethod = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
            cancelMethod?.Invoke(lease, null);
    	}
    	#endregion
    	
    	#endregion
    	
  	}// Cross Domain Remote Object 
	
	
	
	
	
	#region DeviceDataReceivedIDeviceDataListenerEventGeneratedAdapter
	
	public class DeviceDataReceivedIDeviceDataListenerEventGeneratedAdapter
	{
		private readonly DeviceDataReceivedIDeviceDataListenerEventGeneratedRemoteObject _wrappedObject;
		private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		
		private System.AddIn.Pipeline.ContractHandle _handle;

		public  DeviceDataReceivedIDeviceDataListenerEventGeneratedAdapter(DeviceDataReceivedIDeviceDataListenerEventGeneratedRemoteObject wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_serviceLibrary = serviceLibrary;
			if (wrappedObject != null)
			{
				_handle = new System.AddIn.Pipeline.ContractHandle(wrappedObject);
			}
		}	

		public void Handler(object sender, DeviceEventArgs args)
		{
			_wrappedObject.Invoke((DeviceEventArgsGeneratedRemoteObject)DeviceEventArgsObjectCreator0.CreateGeneratedRemoteObject(args, _serviceLibrary));

		}
	}
	
	#endregion	
	
	//Wrapper Proxy 
	public  class IDeviceDataListenerGeneratedAdapter : IDeviceDataListener, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase 
	{
		#region Type instance Member variables.
		
		private System.AddIn.Pipeline.ContractHandle _handle;
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private IDeviceDataListenerGeneratedRemoteObject _remoteObject;
		
		private System.Collections.Generic.Dictionary<System.EventHandler<DeviceEventArgs>, DeviceDataReceivedIDeviceDataListenerEventGeneratedRemoteObject> _DeviceDataReceivedIDeviceDataListenerDictionary = new System.Collections.Generic.Dictionary<System.EventHandler<DeviceEventArgs>, DeviceDataReceivedIDeviceDataListenerEventGeneratedRemoteObject>();
 
		#endregion
		
		#region Constructor
		
		public IDeviceDataListenerGeneratedAdapter (IDeviceDataListenerGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
   			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			_handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
		}
		
		#endregion
		
		#region Type instance Member methods 

		 #region Member methods without parameters.
		 public void Start()
		 {
		 	 _remoteObject.Start_1170871303();
		 }
		 
		 public void Stop()
		 {
		 	 _remoteObject.Stop_222854535();
		 }
		 #endregion
		 
		 #region Type instance EventMembers 

		 public event System.EventHandler<DeviceEventArgs> DeviceDataReceived
		 {
		 	add
		 	{
		 		if (_DeviceDataReceivedIDeviceDataListenerDictionary.ContainsKey(value))
		 		{
		 			return;
		 		}
		 		var eventGeneratedRemoteObject = new DeviceDataReceivedIDeviceDataListenerEventGeneratedRemoteObject(this, value, _serviceLibrary);
				_DeviceDataReceivedIDeviceDataListenerDictionary.Add(value, eventGeneratedRemoteObject);
				Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.RegisterDeviceDataReceivedIDeviceDataListenerEvent(eventGeneratedRemoteObject));
		 	}
		 	remove
		 	{
		 		DeviceDataReceivedIDeviceDataListenerEventGeneratedRemoteObject eventGeneratedRemoteObject;
				_DeviceDataReceivedIDeviceDataListenerDictionary.TryGetValue(value, out eventGeneratedRemoteObject);
				if (eventGeneratedRemoteObject == null)
				{
					return;
				}
				Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.UnregisterDeviceDataReceivedIDeviceDataListenerEvent(eventGeneratedRemoteObject));
				_DeviceDataReceivedIDeviceDataListenerDictionary.Remove(value);
				(eventGeneratedRemoteObject as IDisposable)?.Dispose();
		 	}
		 }

		 #endregion
		 
		 #region Type instance properties 

		 #region Member methods with "is interface assignable to result or return type" checks.
		 #endregion
		 
		 #region Type instance properties 
		 
		public  System.Nullable<System.Byte> [] MacFilter
		{
			get
			{
				return _remoteObject.MacFilter;
			}
			set
			{
				_remoteObject.MacFilter = value;
			}
		}
		#endregion
		#endregion
		
		public bool IsGeneratedPipeElementValid ()
		{
		   return _remoteObject != null;
		}
    	
		#region Finalize Generated Adapter
	   	public  void Destroy ()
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

		~IDeviceDataListenerGeneratedAdapter()
    	{
			Destroy();
    	}
    	#endregion

    	#endregion
		
	}// Wrapper Proxy 
}

namespace Zallevia.Connection.Contract.Scan
{
	public class DeviceDataReceivedIDeviceDataListenerEventGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, IDisposable 
	{
	
		private IDeviceDataListenerGeneratedAdapter _wrappedObject;
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private EventHandler<DeviceEventArgs> _eventHandler;
		
		public DeviceDataReceivedIDeviceDataListenerEventGeneratedRemoteObject(IDeviceDataListenerGeneratedAdapter wrappedObject, EventHandler<DeviceEventArgs> eventHandler, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			 _wrappedObject = wrappedObject;
			 _eventHandler = eventHandler;
			 _serviceLibrary = serviceLibrary;
		}
		
		public void Invoke(DeviceEventArgsGeneratedRemoteObject eventArgsRemoteObject)
		{
			var eventArgs = (DeviceEventArgs) DeviceEventArgsObjectCreator0.CreateGeneratedAdapter(eventArgsRemoteObject, _serviceLibrary);
			_eventHandler?.Invoke(_wrappedObject, eventArgs);
		}
		
		#region IDisposable
		/// <summary>
		/// Releases the event handler and the wrapped object and unregisters itself from the lifetime service.
		/// </summary>
		public void Dispose()
		{
		    Dispose(true);
		    GC.SuppressFinalize(this);
		}
		protected virtual void Dispose(bool disposing)
		{
		    if (!disposing) return;
		    _eventHandler = null;
		    _wrappedObject = null;
		    var lease = GetLifetimeService() as System.Runtime.Remoting.Lifetime.ILease;
		    if (lease == null) return;
		    try
		    {
		        lease.Unregister(this);
		    }
		    catch
		    {
		    }
		}
		#endregion IDisposable

        
	}
	
	//Cross Domain Remote Object 
	public  class IDeviceDataListenerGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase 
	{	

		#region Type instance Member variables.
		
		private IDeviceDataListener _baseObject;
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
		private readonly System.Collections.Generic.Dictionary<DeviceDataReceivedIDeviceDataListenerEventGeneratedRemoteObject, DeviceDataReceivedIDeviceDataListenerEventGeneratedAdapter> _DeviceDataReceivedIDeviceDataListenerDictionary = new System.Collections.Generic.Dictionary<DeviceDataReceivedIDeviceDataListenerEventGeneratedRemoteObject, DeviceDataReceivedIDeviceDataListenerEventGeneratedAdapter>();
		#endregion
		
		#region Constructor
		
		public IDeviceDataListenerGeneratedRemoteObject(IDeviceDataListener baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
   			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}
		
		#endregion
    
    	#region Type instance Properties
         
        
        
        public  System.Nullable<System.Byte> [] MacFilter
        {
        	get
        	{
        	 	return _baseObject.MacFilter;
        	}
        	set
        	{
                 _baseObject.MacFilter = ((System.Collections.Generic.IEnumerable<System.Nullable<System.Byte>> ) value)!=null?((System.Collections.Generic.IEnumerable<System.Nullable<System.Byte>> )value).ToArray():null;
            }
        }
        #endregion
    
    	#region Type instance Member methods 
    
    	 #region Member methods without parameters. 
    	 public void Start_1170871303()
    	 { 
    	  	_baseObject.Start();
    	 }
    	 public void Stop_222854535()
    	 { 
    	  	_baseObject.Stop();
    	 }
    	 #endregion
    	 
    	 #region Type instance EventMembers 
		 public void RegisterDeviceDataReceivedIDeviceDataListenerEvent(DeviceDataReceivedIDeviceDataListenerEventGeneratedRemoteObject eventGeneratedRemoteObject)
		 {
		    var eventGeneratedAdapter = new DeviceDataReceivedIDeviceDataListenerEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
		    _DeviceDataReceivedIDeviceDataListenerDictionary.Add(eventGeneratedRemoteObject, eventGeneratedAdapter);
		 	_baseObject.DeviceDataReceived += eventGeneratedAdapter.Handler;
		 }
		 
		 public void UnregisterDeviceDataReceivedIDeviceDataListenerEvent(DeviceDataReceivedIDeviceDataListenerEventGeneratedRemoteObject eventGeneratedRemoteObject)
		 {
		 	DeviceDataReceivedIDeviceDataListenerEventGeneratedAdapter eventGeneratedAdapter;
		 	_DeviceDataReceivedIDeviceDataListenerDictionary.TryGetValue(eventGeneratedRemoteObject, out eventGeneratedAdapter);
		
		 	if (eventGeneratedAdapter == null)
		 	{
				return;
		 	}
		 	_baseObject.DeviceDataReceived -= eventGeneratedAdapter.Handler;
		 	_DeviceDataReceivedIDeviceDataListenerDictionary.Remove(eventGeneratedRemoteObject);
		 }
		 #endregion
    
	     #region Member methods with parameters and indexers 
	     #endregion
	     
	     
		
		public bool IsGeneratedPipeElementValid ()
		{
		   return _baseObject != null;
		}
		
		#region Finalize Generated Remote Object
    	protected override void OnFinalRevoke()
    	{
    		base.OnFinalRevoke();
    	    var lease = GetLifetimeService() as System.Runtime.Remoting.Lifetime.ILease;            
    	    if (lease == null) return;            
    		try             
    	    {     
       	    	lease.Unregister(this);
            }
            catch
            {
            }
    		// The contract interface does not contain a "Cancel" method which would allow to cancel the lease, so lets check
            // if the currently used ILease implementation supports a "Cancel".
            var cancelMethod = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
            cancelMethod?.Invoke(lease, null);
    	}
    	#endregion
    	
    	#endregion
    	
  	}// Cross Domain Remote Object 
}

namespace Zallevia.Connection.Contract.Scan
{
	#region DeviceFoundIDeviceScanServiceEventGeneratedAdapter
	
	public class DeviceFoundIDeviceScanServiceEventGeneratedAdapter
	{
		private readonly DeviceFoundIDeviceScanServiceEventGeneratedRemoteObject _wrappedObject;
		private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		
		private System.AddIn.Pipeline.ContractHandle _handle;

		public  DeviceFoundIDeviceScanServiceEventGeneratedAdapter(DeviceFoundIDeviceScanServiceEventGeneratedRemoteObject wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_serviceLibrary = serviceLibrary;
			if (wrappedObject != null)
			{
				_handle = new System.AddIn.Pipeline.ContractHandle(wrappedObject);
			}
		}	

		public void Handler(object sender, DeviceEventArgs args)
		{
			_wrappedObject.Invoke((DeviceEventArgsGeneratedRemoteObject)DeviceEventArgsObjectCreator0.CreateGeneratedRemoteObject(args, _serviceLibrary));

		}
	}
	
	#endregion	
	
	#region CyclicDiagnosisStateChangedIDeviceScanServiceEventGeneratedAdapter
	
	public class CyclicDiagnosisStateChangedIDeviceScanServiceEventGeneratedAdapter
	{
		private readonly CyclicDiagnosisStateChangedIDeviceScanServiceEventGeneratedRemoteObject _wrappedObject;
		private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		
		private System.AddIn.Pipeline.ContractHandle _handle;

		public  CyclicDiagnosisStateChangedIDeviceScanServiceEventGeneratedAdapter(CyclicDiagnosisStateChangedIDeviceScanServiceEventGeneratedRemoteObject wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_serviceLibrary = serviceLibrary;
			if (wrappedObject != null)
			{
				_handle = new System.AddIn.Pipeline.ContractHandle(wrappedObject);
			}
		}	

		public void Handler(object sender, CyclicDiagnosisStateChangedEventArgs args)
		{
			_wrappedObject.Invoke((CyclicDiagnosisStateChangedEventArgsGeneratedRemoteObject)CyclicDiagnosisStateChangedEventArgsObjectCreator0.CreateGeneratedRemoteObject(args, _serviceLibrary));

		}
	}
	
	#endregion	
}
