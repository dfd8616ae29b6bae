namespace Zallevia.CoDeSys.Contract
{
	using System;
	using System.AddIn.Pipeline;
	using System.Linq;
	
	public class ICdsObjectModifiedEventArgsGeneratedAdapter : Zallevia.CoDeSys.Contract.ICdsObjectModifiedEventArgs, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		private ContractHandle _handle;
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private Zallevia.CoDeSys.Contract.ICdsObjectModifiedEventArgsGeneratedRemoteObject _remoteObject;
		
		public ICdsObjectModifiedEventArgsGeneratedAdapter(Zallevia.CoDeSys.Contract.ICdsObjectModifiedEventArgsGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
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
		
		~ICdsObjectModifiedEventArgsGeneratedAdapter()
		{
			this.Destroy();
		}
	}
	
	public class ICdsObjectModifiedEventArgsGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		private Zallevia.CoDeSys.Contract.ICdsObjectModifiedEventArgs _baseObject;
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
		
		public ICdsObjectModifiedEventArgsGeneratedRemoteObject(Zallevia.CoDeSys.Contract.ICdsObjectModifiedEventArgs baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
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
