namespace Zallevia.CoDeSys.Contract
{
	using System;
	using System.AddIn.Pipeline;
	using System.Linq;
	
	public class ICdsObjectEventsGeneratedAdapter : Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		private ContractHandle _handle;
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private Zallevia.CoDeSys.Contract.ICdsObjectEventsGeneratedRemoteObject _remoteObject;
		
		public ICdsObjectEventsGeneratedAdapter(Zallevia.CoDeSys.Contract.ICdsObjectEventsGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			this._remoteObject = remoteObject;
			this._serviceLibrary = serviceLibrary;
			this._handle = (remoteObject != null) ? new ContractHandle(remoteObject) : null;
		}
		
		public Zallevia.Common.Contract.IEventSource<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectAddingEventArgs> ObjectAdding
		{
			get
			{
				return (Zallevia.Common.Contract.IEventSource<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectAddingEventArgs>)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectAddingEventArgs>(this._remoteObject.ObjectAdding, this._serviceLibrary);
			}
		}
		
		public Zallevia.Common.Contract.IEventSource<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectEventArgs> ObjectAdded
		{
			get
			{
				return (Zallevia.Common.Contract.IEventSource<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectEventArgs>)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectEventArgs>(this._remoteObject.ObjectAdded, this._serviceLibrary);
			}
		}
		
		public Zallevia.Common.Contract.IEventSource<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectCancelEventArgs> ObjectRemoving
		{
			get
			{
				return (Zallevia.Common.Contract.IEventSource<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectCancelEventArgs>)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectCancelEventArgs>(this._remoteObject.ObjectRemoving, this._serviceLibrary);
			}
		}
		
		public Zallevia.Common.Contract.IEventSource<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectRemovedEventArgs> ObjectRemoved
		{
			get
			{
				return (Zallevia.Common.Contract.IEventSource<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectRemovedEventArgs>)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectRemovedEventArgs>(this._remoteObject.ObjectRemoved, this._serviceLibrary);
			}
		}
		
		public Zallevia.Common.Contract.IEventSource<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectMovingEventArgs> ObjectMoving
		{
			get
			{
				return (Zallevia.Common.Contract.IEventSource<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectMovingEventArgs>)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectMovingEventArgs>(this._remoteObject.ObjectMoving, this._serviceLibrary);
			}
		}
		
		public Zallevia.Common.Contract.IEventSource<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectMovedEventArgs> ObjectMoved
		{
			get
			{
				return (Zallevia.Common.Contract.IEventSource<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectMovedEventArgs>)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectMovedEventArgs>(this._remoteObject.ObjectMoved, this._serviceLibrary);
			}
		}
		
		public Zallevia.Common.Contract.IEventSource<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectRenamingEventArgs> ObjectRenaming
		{
			get
			{
				return (Zallevia.Common.Contract.IEventSource<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectRenamingEventArgs>)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectRenamingEventArgs>(this._remoteObject.ObjectRenaming, this._serviceLibrary);
			}
		}
		
		public Zallevia.Common.Contract.IEventSource<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectRenamedEventArgs> ObjectRenamed
		{
			get
			{
				return (Zallevia.Common.Contract.IEventSource<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectRenamedEventArgs>)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectRenamedEventArgs>(this._remoteObject.ObjectRenamed, this._serviceLibrary);
			}
		}
		
		public Zallevia.Common.Contract.IEventSource<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectCancelEventArgs> ObjectModificationRequested
		{
			get
			{
				return (Zallevia.Common.Contract.IEventSource<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectCancelEventArgs>)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectCancelEventArgs>(this._remoteObject.ObjectModificationRequested, this._serviceLibrary);
			}
		}
		
		public Zallevia.Common.Contract.IEventSource<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectEventArgs> ObjectModifying
		{
			get
			{
				return (Zallevia.Common.Contract.IEventSource<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectEventArgs>)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectEventArgs>(this._remoteObject.ObjectModifying, this._serviceLibrary);
			}
		}
		
		public Zallevia.Common.Contract.IEventSource<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectModifiedEventArgs> ObjectModified
		{
			get
			{
				return (Zallevia.Common.Contract.IEventSource<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectModifiedEventArgs>)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectModifiedEventArgs>(this._remoteObject.ObjectModified, this._serviceLibrary);
			}
		}
		
		public Zallevia.Common.Contract.IEventSource<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectEventArgs> ObjectLoaded
		{
			get
			{
				return (Zallevia.Common.Contract.IEventSource<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectEventArgs>)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectEventArgs>(this._remoteObject.ObjectLoaded, this._serviceLibrary);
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
		
		~ICdsObjectEventsGeneratedAdapter()
		{
			this.Destroy();
		}
	}
	
	public class ICdsObjectEventsGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		private Zallevia.CoDeSys.Contract.ICdsObjectEvents _baseObject;
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
		
		public ICdsObjectEventsGeneratedRemoteObject(Zallevia.CoDeSys.Contract.ICdsObjectEvents baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			this._baseObject = baseObject;
			this._serviceLibrary = serviceLibrary;
			this._uiDispatcher = this._serviceLibrary.DispatcherService;
		}
		
		public object ObjectAdding
		{
			get
			{
				return Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectAddingEventArgs>(((object)(this._baseObject.ObjectAdding)), this._serviceLibrary);
			}
		}
		
		public object ObjectAdded
		{
			get
			{
				return Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectEventArgs>(((object)(this._baseObject.ObjectAdded)), this._serviceLibrary);
			}
		}
		
		public object ObjectRemoving
		{
			get
			{
				return Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectCancelEventArgs>(((object)(this._baseObject.ObjectRemoving)), this._serviceLibrary);
			}
		}
		
		public object ObjectRemoved
		{
			get
			{
				return Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectRemovedEventArgs>(((object)(this._baseObject.ObjectRemoved)), this._serviceLibrary);
			}
		}
		
		public object ObjectMoving
		{
			get
			{
				return Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectMovingEventArgs>(((object)(this._baseObject.ObjectMoving)), this._serviceLibrary);
			}
		}
		
		public object ObjectMoved
		{
			get
			{
				return Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectMovedEventArgs>(((object)(this._baseObject.ObjectMoved)), this._serviceLibrary);
			}
		}
		
		public object ObjectRenaming
		{
			get
			{
				return Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectRenamingEventArgs>(((object)(this._baseObject.ObjectRenaming)), this._serviceLibrary);
			}
		}
		
		public object ObjectRenamed
		{
			get
			{
				return Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectRenamedEventArgs>(((object)(this._baseObject.ObjectRenamed)), this._serviceLibrary);
			}
		}
		
		public object ObjectModificationRequested
		{
			get
			{
				return Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectCancelEventArgs>(((object)(this._baseObject.ObjectModificationRequested)), this._serviceLibrary);
			}
		}
		
		public object ObjectModifying
		{
			get
			{
				return Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectEventArgs>(((object)(this._baseObject.ObjectModifying)), this._serviceLibrary);
			}
		}
		
		public object ObjectModified
		{
			get
			{
				return Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectModifiedEventArgs>(((object)(this._baseObject.ObjectModified)), this._serviceLibrary);
			}
		}
		
		public object ObjectLoaded
		{
			get
			{
				return Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<Zallevia.CoDeSys.Contract.ICdsObjectEvents, Zallevia.CoDeSys.Contract.ICdsObjectEventArgs>(((object)(this._baseObject.ObjectLoaded)), this._serviceLibrary);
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
