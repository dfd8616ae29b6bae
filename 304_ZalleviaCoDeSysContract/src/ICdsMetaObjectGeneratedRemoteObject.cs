/*
 * Exposes an ICdsMetaObject as a contract object. Value-typed and string properties return what
 * the wrapped meta object reports. Object wraps the meta object's ICdsObject with
 * ICdsObjectObjectCreator0.CreateGeneratedRemoteObject and returns it typed as object, so only a
 * contract crosses the boundary. OnFinalRevoke releases the remoting lease after the last lifetime
 * token is revoked.
 */
using System;
using System.AddIn.Pipeline;
using System.Linq;
using System.AddIn;


namespace Zallevia.CoDeSys.Contract
{
	public class ICdsMetaObjectGeneratedRemoteObject : ContractBase, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		private ICdsMetaObject _baseObject;
		private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
	    private readonly global::Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
		public ICdsMetaObjectGeneratedRemoteObject(ICdsMetaObject baseObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			this._baseObject = baseObject;
			this._serviceLibrary = serviceLibrary;
	        // Dereferences serviceLibrary, so a null service library throws during construction.
	        this._uiDispatcher = serviceLibrary.DispatcherService;
		}
		public Guid ObjectGuid
		{
			get
			{
				return this._baseObject.ObjectGuid;
			}
		}
		public int ProjectHandle
		{
			get
			{
				return this._baseObject.ProjectHandle;
			}
		}
		public object Object
		{
			get
			{
				// A new contract wrapper is requested from the creator on each read; nothing is
				// cached in this class. The adapter side must unwrap the value with the same
				// creator's CreateGeneratedAdapter.
				return global::Zallevia.CoDeSys.Contract.ICdsObjectObjectCreator0.CreateGeneratedRemoteObject(this._baseObject.Object, this._serviceLibrary);
			}
		}
		public string Name
		{
			get
			{
				return this._baseObject.Name;
			}
		}
		public Guid Namespace
		{
			get
			{
				return this._baseObject.Namespace;
			}
		}
		public Guid[] SubObjectGuids
		{
			get
			{
				return this._baseObject.SubObjectGuids;
			}
		}
		public bool OrderedSubObjects
		{
			get
			{
				return this._baseObject.OrderedSubObjects;
			}
		}
		public int Index
		{
			get
			{
				return this._baseObject.Index;
			}
		}
		public Guid ParentObjectGuid
		{
			get
			{
				return this._baseObject.ParentObjectGuid;
			}
		}
		public bool IsToModify
		{
			get
			{
				return this._baseObject.IsToModify;
			}
		}
		public Guid InstanceGuid
		{
			get
			{
				return this._baseObject.InstanceGuid;
			}
		}

        /// <summary>
        /// _baseObject is only set in the constructor, so this reports whether a non-null meta
        /// object was supplied.
        /// </summary>
        public bool IsGeneratedPipeElementValid(){ return this._baseObject != null; }

        /// <summary>
        /// After the final revoke, the object unregisters itself as lease sponsor, swallowing any
        /// exception. It then uses reflection to invoke a non-public Cancel method on the lease,
        /// when the lease type defines one.
        /// </summary>
        protected override void OnFinalRevoke()
		{
				base.OnFinalRevoke();
				var lease = GetLifetimeService() as System.Runtime.Remoting.Lifetime.ILease;
				if (lease == null) return;

				try
				{
						lease.Unregister(this);
				}
				catch { }

				var cancelMethod = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
				cancelMethod?.Invoke(lease, null);
		}
	}
}
