/*
 * Presents an ICdsMetaObjectGeneratedRemoteObject as an ICdsMetaObject and IBaseObject, forwarding
 * each property read to the remote object. Guids, the name, the index and the flags pass through
 * unchanged. Object is rewrapped into an ICdsObject view by ICdsObjectObjectCreator0 on every
 * read. The constructor's ContractHandle keeps the remote object alive until Destroy runs, whether
 * called explicitly or from the finalizer.
 */
using System;
using System.AddIn.Pipeline;
using System.AddIn;


namespace Zallevia.CoDeSys.Contract
{
	public class ICdsMetaObjectGeneratedAdapter : global::Zallevia.CoDeSys.Contract.ICdsMetaObject, global::Zallevia.CoDeSys.Contract.IBaseObject, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		private ContractHandle _handle;
		private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
	    private ICdsMetaObjectGeneratedRemoteObject _remoteObject;
		public ICdsMetaObjectGeneratedAdapter(ICdsMetaObjectGeneratedRemoteObject remoteObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			this._remoteObject = remoteObject;
			this._serviceLibrary = serviceLibrary;
			_handle = remoteObject == null ? null : new ContractHandle(remoteObject);
		}
		public Guid ObjectGuid
		{
			get
			{
				return this._remoteObject.ObjectGuid;
			}
		}
		public int ProjectHandle
		{
			get
			{
				return this._remoteObject.ProjectHandle;
			}
		}
		public global::Zallevia.CoDeSys.Contract.ICdsObject Object
		{
			get
			{
				// No adapter is cached here, so each read of Object goes through the creator
				// again. The cast throws InvalidCastException if the creator returns something
				// that is not an ICdsObject.
				return (ICdsObject)global::Zallevia.CoDeSys.Contract.ICdsObjectObjectCreator0.CreateGeneratedAdapter(_remoteObject.Object, this._serviceLibrary);
			}
		}
		public string Name
		{
			get
			{
				return this._remoteObject.Name;
			}
		}
		public Guid Namespace
		{
			get
			{
				return this._remoteObject.Namespace;
			}
		}
		public Guid[] SubObjectGuids
		{
			get
			{
				return this._remoteObject.SubObjectGuids;
			}
		}
		public bool OrderedSubObjects
		{
			get
			{
				return this._remoteObject.OrderedSubObjects;
			}
		}
		public int Index
		{
			get
			{
				return this._remoteObject.Index;
			}
		}
		public Guid ParentObjectGuid
		{
			get
			{
				return this._remoteObject.ParentObjectGuid;
			}
		}
		public bool IsToModify
		{
			get
			{
				return this._remoteObject.IsToModify;
			}
		}
		public Guid InstanceGuid
		{
			get
			{
				return this._remoteObject.InstanceGuid;
			}
		}

        public bool IsGeneratedPipeElementValid(){ return this._remoteObject != null; }

        public void Destroy()
        {
	        try
	        {
		        // Any exception from Dispose is swallowed, including the one raised when a null
		        // remote object left _handle null. This keeps the finalizer from throwing.
		        _handle.Dispose();
	        }
	        catch (Exception)
	        {
	        }
	        // Clearing the reference makes IsGeneratedPipeElementValid false, and any later
	        // property read throws NullReferenceException.
	        _remoteObject = null;
        }

        ~ICdsMetaObjectGeneratedAdapter()
        {
	        Destroy();
        }
	}
}
