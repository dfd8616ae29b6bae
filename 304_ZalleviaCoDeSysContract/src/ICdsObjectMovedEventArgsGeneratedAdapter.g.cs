namespace Zallevia.CoDeSys.Contract
{
	using System;
	using System.AddIn.Pipeline;
	
	public class ICdsObjectMovedEventArgsGeneratedAdapter : Zallevia.CoDeSys.Contract.ICdsObjectMovedEventArgs, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		private ContractHandle _handle;
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private Zallevia.CoDeSys.Contract.ICdsObjectMovedEventArgsGeneratedRemoteObject _remoteObject;
		
		public ICdsObjectMovedEventArgsGeneratedAdapter(Zallevia.CoDeSys.Contract.ICdsObjectMovedEventArgsGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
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
		
		public System.Guid OldParentObjectGuid
		{
			get
			{
				return this._remoteObject.OldParentObjectGuid;
			}
		}
		
		public int OldIndex
		{
			get
			{
				return this._remoteObject.OldIndex;
			}
		}
		
		public System.Guid NewParentObjectGuid
		{
			get
			{
				return this._remoteObject.NewParentObjectGuid;
			}
		}
		
		public int NewIndex
		{
			get
			{
				return this._remoteObject.NewIndex;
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
		
		~ICdsObjectMovedEventArgsGeneratedAdapter()
		{
			this.Destroy();
		}
	}
}
