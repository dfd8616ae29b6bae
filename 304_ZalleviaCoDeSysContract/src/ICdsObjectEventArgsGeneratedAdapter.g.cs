namespace Zallevia.CoDeSys.Contract
{
	using System;
	using System.AddIn.Pipeline;
	using System.Linq;
	
	public class ICdsObjectEventArgsGeneratedAdapter : Zallevia.CoDeSys.Contract.ICdsObjectEventArgs, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		private ContractHandle _handle;
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private Zallevia.CoDeSys.Contract.ICdsObjectEventArgsGeneratedRemoteObject _remoteObject;
		
		public ICdsObjectEventArgsGeneratedAdapter(Zallevia.CoDeSys.Contract.ICdsObjectEventArgsGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			this._remoteObject = remoteObject;
			this._serviceLibrary = serviceLibrary;
			this._handle = (remoteObject != null) ? new ContractHandle(remoteObject) : null;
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
		
		~ICdsObjectEventArgsGeneratedAdapter()
		{
			this.Destroy();
		}
	}
	
	public class ICdsObjectEventArgsGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		private Zallevia.CoDeSys.Contract.ICdsObjectEventArgs _baseObject;
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
		
		public ICdsObjectEventArgsGeneratedRemoteObject(Zallevia.CoDeSys.Contract.ICdsObjectEventArgs baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			this._baseObject = baseObject;
			this._serviceLibrary = serviceLibrary;
			this._uiDispatcher = this._serviceLibrary.DispatcherService;
		}
		
		public int ProjectHandle
		{
			get
			{
				return this._baseObject.ProjectHandle;
			}
		}
		
		public System.Guid ObjectGuid
		{
			get
			{
				return this._baseObject.ObjectGuid;
			}
		}
		
		public int Index
		{
			get
			{
				return this._baseObject.Index;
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
