using System;
using System.Linq;

namespace Zallevia.Connection.Contract.ScanControl
{
	//Wrapper Proxy 
	public  class StartScanEventArgsGeneratedAdapter : StartScanEventArgs, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase 
	{
		#region Type instance Member variables.
		
		private System.AddIn.Pipeline.ContractHandle _handle;
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private StartScanEventArgsGeneratedRemoteObject _remoteObject;

		#endregion
		
		#region Constructor
		
		public StartScanEventArgsGeneratedAdapter (StartScanEventArgsGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
   			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			_handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
		}
		
		#endregion
		
		#region Type instance Member methods 

		 #region Type instance Properties  
		
		public override  System.Boolean ScanStartCanceled
		{
			get
			{
				return _remoteObject.ScanStartCanceled;
			}
			set
			{
				_remoteObject.ScanStartCanceled = value;
			}
		}
		
		public override  String ErrorMessage
		{
			get
			{
				return _remoteObject.ErrorMessage;
			}
			set
			{
				_remoteObject.ErrorMessage = value;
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

		~StartScanEventArgsGeneratedAdapter()
    	{
			Destroy();
    	}
    	#endregion

    	#endregion
		
	}// Wrapper Proxy 
}

namespace Zallevia.Connection.Contract.ScanControl
{
	//Cross Domain Remote Object 
	public  class StartScanEventArgsGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase 
	{	

		#region Type instance Member variables.
		
		private StartScanEventArgs _baseObject;
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
		#endregion
		
		#region Constructor
		
		public StartScanEventArgsGeneratedRemoteObject(StartScanEventArgs baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
   			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}
		
		#endregion
    
    	#region Type instance Properties
        
        public bool ScanStartCanceled
        {
        	get
        	{
        	 	return _baseObject.ScanStartCanceled;
        	}
        	set
        	{
                 _baseObject.ScanStartCanceled = value;
            }
        }
        
        public string ErrorMessage
        {
        	get
        	{
        	 	return _baseObject.ErrorMessage;
        	}
        	set
        	{
                 _baseObject.ErrorMessage = value;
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
	
	
	
	
	
	#region Delegate Class '.ctor' mapping.
	
	public static class StartScanEventArgsObjectCreator0
	{
		public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) 
		{ 
   			if (originalObject == null)
				return null;
			var startScanEventArgs = originalObject as StartScanEventArgs; 
			if (startScanEventArgs != null) 
			{ 
			  	var startScanEventArgsGeneratedRemoteObject = new StartScanEventArgsGeneratedRemoteObject (startScanEventArgs, serviceTypeLibrary); 
				return !startScanEventArgsGeneratedRemoteObject.IsGeneratedPipeElementValid() ? null : startScanEventArgsGeneratedRemoteObject; 
			} 
			return null;	 
		} 
	
		public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) 
		{ 
		    if (originalObject == null)
				return null;
			var startScanEventArgsRemoteObject = originalObject as StartScanEventArgsGeneratedRemoteObject; 
			if (startScanEventArgsRemoteObject != null) 
			{ 
				var contractAdapter = new StartScanEventArgsGeneratedAdapter (startScanEventArgsRemoteObject, serviceTypeLibrary); 
				return !contractAdapter.IsGeneratedPipeElementValid() ? null : contractAdapter; 
			} 
			return null; 
		}
	}

	#endregion	
	
	
	
	
	
	
	
	
	#region IScanControlService 
	
	#endregion	
	
	
	#region Delegate Class '.ctor' mapping.
	
	public static class IScanControlServiceObjectCreator0
	{
		public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) 
		{ 
   			if (originalObject == null)
				return null;
			var scanControlService = originalObject as IScanControlService; 
			if (scanControlService != null) 
			{ 
			  	var scanControlServiceRemoteObject = new IScanControlServiceGeneratedRemoteObject (scanControlService, serviceTypeLibrary); 
				return !scanControlServiceRemoteObject.IsGeneratedPipeElementValid() ? null : scanControlServiceRemoteObject; 
			} 
			return null;	 
		} 
	
		public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) 
		{ 
		    if (originalObject == null)
				return null;
			var scanControlServiceRemoteObject = originalObject as IScanControlServiceGeneratedRemoteObject; 
			if (scanControlServiceRemoteObject != null) 
			{ 
				var contractAdapter = new IScanControlServiceGeneratedAdapter (scanControlServiceRemoteObject, serviceTypeLibrary); 
				return !contractAdapter.IsGeneratedPipeElementValid() ? null : contractAdapter; 
			} 
			return null; 
		}
	}

	#endregion	
	
	
	#region Delegate Class '.ctor' mapping.
	
	public static class IScanDeviceObjectCreator0
	{
		public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) 
		{ 
   			if (originalObject == null)
				return null;
			var scanDevice = originalObject as IScanDevice; 
			if (scanDevice != null) 
			{ 
			  	var scanDeviceRemoteObject = new IScanDeviceGeneratedRemoteObject (scanDevice, serviceTypeLibrary); 
				return !scanDeviceRemoteObject.IsGeneratedPipeElementValid() ? null : scanDeviceRemoteObject; 
			} 
			return null;	 
		} 
	
		public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) 
		{ 
		    if (originalObject == null)
				return null;
			var scanDeviceRemoteObject = originalObject as IScanDeviceGeneratedRemoteObject; 
			if (scanDeviceRemoteObject != null) 
			{ 
				var contractAdapter = new IScanDeviceGeneratedAdapter (scanDeviceRemoteObject, serviceTypeLibrary); 
				return !contractAdapter.IsGeneratedPipeElementValid() ? null : contractAdapter; 
			} 
			return null; 
		}
	}

	#endregion	
}
