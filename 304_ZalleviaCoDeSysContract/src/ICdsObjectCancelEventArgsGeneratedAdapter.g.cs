namespace Zallevia.CoDeSys.Contract
{
	using System;
	using System.AddIn.Pipeline;
	using System.Linq;
	
	public class ICdsObjectCancelEventArgsGeneratedAdapter : Zallevia.CoDeSys.Contract.ICdsObjectCancelEventArgs, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		private ContractHandle _handle;
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private Zallevia.CoDeSys.Contract.ICdsObjectCancelEventArgsGeneratedRemoteObject _remoteObject;
		
		public ICdsObjectCancelEventArgsGeneratedAdapter(Zallevia.CoDeSys.Contract.ICdsObjectCancelEventArgsGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			this._remoteObject = remoteObject;
			this._serviceLibrary = serviceLibrary;
			this._handle = (remoteObject != null) ? new ContractHandle(remoteObject) : null;
		}
		
		public void Cancel(string reason)
		{
			this._remoteObject.Cancel_1752456435(reason);
		}
		
		public int ProjectHandle
		{
			get
			{
				return this._remoteObject.ProjectHandle;
			}
		}
		
		public System.Guid ObjectGuid
		{
			get
			{
				return this._remoteObject.ObjectGuid;
			}
		}
		
		public int Index
		{
			get
			{
				return this._remoteObject.Index;
			}
		}
		
		public bool Canceled
		{
			get
			{
				return this._remoteObject.Canceled;
			}
		}
		
		public string CancelReason
		{
			get
			{
				return this._remoteObject.CancelReason;
			}
		}
		
		public bool IsGeneratedPipeElementValid()
		{
			return (this._remoteObject != null);
		}
		
		public void Destroy()
		{
			try
			{
				this._handle.Dispose();
			}
			catch (Exception)
			{
			}
			this._remoteObject = null;
		}
		
		~ICdsObjectCancelEventArgsGeneratedAdapter()
		{
			this.Destroy();
		}
	}
	
	public class ICdsObjectCancelEventArgsGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		private Zallevia.CoDeSys.Contract.ICdsObjectCancelEventArgs _baseObject;
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
		
		public ICdsObjectCancelEventArgsGeneratedRemoteObject(Zallevia.CoDeSys.Contract.ICdsObjectCancelEventArgs baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			this._baseObject = baseObject;
			this._serviceLibrary = serviceLibrary;
			this._uiDispatcher = this._serviceLibrary.DispatcherService;
		}
		
		public void Cancel_1752456435(string reason)
		{
			((Zallevia.CoDeSys.Contract.ICancelEventArgs)(this._baseObject)).Cancel(reason);
		}
		
		public int ProjectHandle
		{
			get
			{
				return ((Zallevia.CoDeSys.Contract.ICdsObjectEventArgs)(this._baseObject)).ProjectHandle;
			}
		}
		
		public System.Guid ObjectGuid
		{
			get
			{
				return ((Zallevia.CoDeSys.Contract.ICdsObjectEventArgs)(this._baseObject)).ObjectGuid;
			}
		}
		
		public int Index
		{
			get
			{
				return ((Zallevia.CoDeSys.Contract.ICdsObjectEventArgs)(this._baseObject)).Index;
			}
		}
		
		public bool Canceled
		{
			get
			{
				return ((Zallevia.CoDeSys.Contract.ICancelDataEventArgs)(this._baseObject)).Canceled;
			}
		}
		
		public string CancelReason
		{
			get
			{
				return ((Zallevia.CoDeSys.Contract.ICancelDataEventArgs)(this._baseObject)).CancelReason;
			}
		}
		
		public bool IsGeneratedPipeElementValid()
		{
			return (object.ReferenceEquals(this._baseObject, null) == false);
		}
		
		protected override void OnFinalRevoke()
		{
			base.OnFinalRevoke();
			var sponsor = (System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();
			if (sponsor == null)
				return;
			
			try
			{
				sponsor.Unregister(this);
			}
			catch
			{
			}
			
			var cancelMethodInfo = sponsor.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
				.FirstOrDefault(info => info.Name == "Cancel");
			
			cancelMethodInfo?.Invoke(sponsor, null);
		}
	}
}
