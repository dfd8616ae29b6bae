/*
 * Connects view objects across an add-in boundary in pairs. Each remote object derives from
 * ContractBase and forwards calls to the real object it was built with. Each adapter implements
 * the matching view interface and forwards that interface's members to its remote object. An
 * adapter holds a ContractHandle on its remote object, which keeps a lifetime token on it until
 * Destroy or the finalizer disposes the handle; after the last token is revoked, the remote
 * object's OnFinalRevoke detaches it from its remoting lease. For Task-returning calls, the
 * adapter creates a completion source, the remote object runs the real task through
 * CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask with it, and the adapter returns that
 * source's Task.
 */
using System.Linq;

namespace Zallevia.CoDeSys.Contract.View
{
	/// <summary>
	/// Remote-side wrapper around an ICdsMainForm. Its async methods return nothing themselves and
	/// hand the real call to ExecuteTask together with the caller's completion source, so the
	/// outcome reaches the caller only through that source.
	/// </summary>
	public class ICdsMainFormGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		/// <summary>
		/// Set once in the constructor and never cleared in this class, so
		/// IsGeneratedPipeElementValid reports whatever the constructor received.
		/// </summary>
		private ICdsMainForm _baseObject;
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
		/// <summary>
		/// DispatcherService is read from serviceLibrary at once, so a null serviceLibrary makes
		/// construction throw NullReferenceException; a null baseObject is accepted and fails only
		/// when a member is used.
		/// </summary>
		public ICdsMainFormGeneratedRemoteObject(ICdsMainForm baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}
		public void ShowAsync(Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource)
		{
			// The real ShowAsync is wrapped in a lambda, so it does not start here but only when
			// ExecuteTask invokes it; ExecuteTask also receives the completion source through
			// which the result goes back.
			Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.ShowAsync(), completionSource, _serviceLibrary);
		}
		public void ActivateAsync(Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource)
		{
			Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.ActivateAsync(), completionSource, _serviceLibrary);
		}
		public void BringToFrontAsync(Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource)
		{
			Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.BringToFrontAsync(), completionSource, _serviceLibrary);
		}
		public void HideAsync(Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource)
		{
			Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.HideAsync(), completionSource, _serviceLibrary);
		}
		public void OpenDevicesViewAsync(System.Guid[] guidsToSelect, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource)
		{
			// guidsToSelect is captured by the lambda and reaches the real method unchanged when
			// ExecuteTask runs it.
			Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.OpenDevicesViewAsync(guidsToSelect), completionSource, _serviceLibrary);
		}
		public bool Visible
		{
			get
			{
				// Read synchronously from the real form on every access; nothing is cached.
				return _baseObject.Visible;
			}
		}
		public bool IsGeneratedPipeElementValid()
		{
			return _baseObject != null;
		}
		/// <summary>
		/// ContractBase calls this once the last lifetime token on the contract has been revoked,
		/// for example after an adapter's ContractHandle is disposed; the base implementation runs
		/// first, then the lease is detached.
		/// </summary>
		protected override void OnFinalRevoke()
		{
			base.OnFinalRevoke();
			// GetLifetimeService returns null when the object has no lease, and then nothing more
			// is done.
			var lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
			if (lease != null)
			{
				try
				{
					// Removes this object as a sponsor of its own lease; any exception is
					// swallowed so the reflection step below still runs.
					lease.Unregister(this);
				}
				catch (System.Exception)
				{
				}
				// Finds, by name, the first non-public instance method called Cancel on the
				// lease's runtime type; if that type has none, cancelMethod is null and the lease
				// is left as it is.
				var cancelMethod = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
				if (cancelMethod != null)
				{
					// Called with no arguments; unlike Unregister, an exception from this call is
					// not caught and leaves OnFinalRevoke.
					cancelMethod.Invoke(lease, null);
				}
			}
		}
	}
	/// <summary>
	/// Caller-side implementation of ICdsMainForm1 that also serves as ICdsMainForm. After Destroy,
	/// the Task methods return faulted tasks, while Handle, Visible and the event getters throw
	/// directly.
	/// </summary>
	public class ICdsMainForm1GeneratedAdapter : ICdsMainForm1, Zallevia.CoDeSys.Contract.View.ICdsMainForm, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		/// <summary>
		/// Keeps a lifetime token on the remote object while this adapter lives; null when the
		/// constructor received a null remote object.
		/// </summary>
		private System.AddIn.Pipeline.ContractHandle _handle;
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private ICdsMainForm1GeneratedRemoteObject _remoteObject;
		public ICdsMainForm1GeneratedAdapter(ICdsMainForm1GeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			// Creating the ContractHandle takes the lifetime token at once, so the remote object
			// is held from construction until Destroy disposes the handle.
			_handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
		}
		public System.Threading.Tasks.Task SetPositionAsync(System.IntPtr sourceWindow)
		{
			try
			{
				Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource = null;
				// A new completion source is made for each call; the remote object completes it,
				// and its Task is what the caller awaits.
				completionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
				// When _remoteObject is null (after Destroy, or when constructed with null), this
				// dereference throws NullReferenceException, and the catch turns it into a faulted
				// Task instead of a synchronous throw; other exception types still reach the
				// caller directly.
				_remoteObject.SetPositionAsync(sourceWindow, completionSource);
				return completionSource.Task;
			}
			catch (System.NullReferenceException ex)
			{
				return System.Threading.Tasks.Task.FromException(ex);
			}
		}
		/// <summary>
		/// Uses the same completion-source pattern as SetPositionAsync, as do the three methods
		/// that follow.
		/// </summary>
		public System.Threading.Tasks.Task ShowAsync()
		{
			try
			{
				Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource = null;
				completionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
				_remoteObject.ShowAsync(completionSource);
				return completionSource.Task;
			}
			catch (System.NullReferenceException ex)
			{
				return System.Threading.Tasks.Task.FromException(ex);
			}
		}
		public System.Threading.Tasks.Task ActivateAsync()
		{
			try
			{
				Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource = null;
				completionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
				_remoteObject.ActivateAsync(completionSource);
				return completionSource.Task;
			}
			catch (System.NullReferenceException ex)
			{
				return System.Threading.Tasks.Task.FromException(ex);
			}
		}
		public System.Threading.Tasks.Task BringToFrontAsync()
		{
			try
			{
				Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource = null;
				completionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
				_remoteObject.BringToFrontAsync(completionSource);
				return completionSource.Task;
			}
			catch (System.NullReferenceException ex)
			{
				return System.Threading.Tasks.Task.FromException(ex);
			}
		}
		public System.Threading.Tasks.Task HideAsync()
		{
			try
			{
				Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource = null;
				completionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
				_remoteObject.HideAsync(completionSource);
				return completionSource.Task;
			}
			catch (System.NullReferenceException ex)
			{
				return System.Threading.Tasks.Task.FromException(ex);
			}
		}
		public System.Threading.Tasks.Task OpenDevicesViewAsync(System.Guid[] guidsToSelect)
		{
			try
			{
				Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource = null;
				completionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
				// guidsToSelect is passed on as given; this method does not check for null or an
				// empty array.
				_remoteObject.OpenDevicesViewAsync(guidsToSelect, completionSource);
				return completionSource.Task;
			}
			catch (System.NullReferenceException ex)
			{
				return System.Threading.Tasks.Task.FromException(ex);
			}
		}
		/// <summary>
		/// Unlike the Task methods, this getter has no catch, so after Destroy it throws
		/// NullReferenceException to the caller.
		/// </summary>
		public System.IntPtr Handle
		{
			get
			{
				return _remoteObject.Handle;
			}
		}
		/// <summary>
		/// Each read takes the remote object's Closing value, which is typed only as object there,
		/// and has IEventSourceObjectCreator2.CreateGeneratedAdapter turn it back into an event
		/// source; the adapter caches nothing, so every read calls the creator again.
		/// </summary>
		public Zallevia.Common.Contract.IEventSource<Zallevia.CoDeSys.Contract.View.ICdsMainForm, Zallevia.CoDeSys.Contract.View.IClosingEventArgs> Closing
		{
			get
			{
				return (Zallevia.Common.Contract.IEventSource<Zallevia.CoDeSys.Contract.View.ICdsMainForm, Zallevia.CoDeSys.Contract.View.IClosingEventArgs>)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<ICdsMainForm, IClosingEventArgs>(_remoteObject.Closing, _serviceLibrary);
			}
		}
		/// <summary>
		/// Same conversion as Closing, with a bool payload.
		/// </summary>
		public Zallevia.Common.Contract.IEventSource<Zallevia.CoDeSys.Contract.View.ICdsMainForm, bool> VisibleChanged
		{
			get
			{
				return (Zallevia.Common.Contract.IEventSource<Zallevia.CoDeSys.Contract.View.ICdsMainForm, bool>)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<ICdsMainForm, bool>(_remoteObject.VisibleChanged, _serviceLibrary);
			}
		}
		public bool Visible
		{
			get
			{
				return _remoteObject.Visible;
			}
		}
		/// <summary>
		/// True from construction with a non-null remote object until Destroy clears the reference.
		/// </summary>
		public bool IsGeneratedPipeElementValid()
		{
			return _remoteObject != null;
		}
		/// <summary>
		/// Disposing the handle releases the lifetime token, so the remote object's OnFinalRevoke
		/// can run once no other tokens remain. Every exception from Dispose is swallowed,
		/// including the NullReferenceException when _handle was never created, so Destroy does not
		/// throw and can be called more than once.
		/// </summary>
		public void Destroy()
		{
			try
			{
				_handle.Dispose();
			}
			catch (System.Exception)
			{
			}
			// The reference is cleared after disposal, so that IsGeneratedPipeElementValid turns
			// false and later async calls return faulted tasks.
			_remoteObject = null;
		}
		/// <summary>
		/// Runs Destroy when the adapter is collected without an explicit call, so the token on the
		/// remote object is still released.
		/// </summary>
		~ICdsMainForm1GeneratedAdapter()
		{
			Destroy();
		}
	}
	/// <summary>
	/// Remote-side counterpart of ICdsMainForm1GeneratedAdapter; beyond the ICdsMainForm members it
	/// adds SetPositionAsync, Handle and the two event sources.
	/// </summary>
	public class ICdsMainForm1GeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		private ICdsMainForm1 _baseObject;
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
		public ICdsMainForm1GeneratedRemoteObject(ICdsMainForm1 baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}
		public void SetPositionAsync(System.IntPtr sourceWindow, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource)
		{
			// sourceWindow is captured by the lambda and reaches the real SetPositionAsync only
			// when ExecuteTask runs it.
			Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.SetPositionAsync(sourceWindow), completionSource, _serviceLibrary);
		}
		public void ShowAsync(Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource)
		{
			Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.ShowAsync(), completionSource, _serviceLibrary);
		}
		public void ActivateAsync(Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource)
		{
			Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.ActivateAsync(), completionSource, _serviceLibrary);
		}
		public void BringToFrontAsync(Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource)
		{
			Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.BringToFrontAsync(), completionSource, _serviceLibrary);
		}
		public void HideAsync(Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource)
		{
			Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.HideAsync(), completionSource, _serviceLibrary);
		}
		public void OpenDevicesViewAsync(System.Guid[] guidsToSelect, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource)
		{
			Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.OpenDevicesViewAsync(guidsToSelect), completionSource, _serviceLibrary);
		}
		public System.IntPtr Handle
		{
			get
			{
				// Read from the real form synchronously on each access.
				return _baseObject.Handle;
			}
		}
		public object Closing
		{
			get
			{
				// Wraps the real event source with CreateGeneratedRemoteObject and exposes it as
				// object; the adapter's Closing getter converts this value back. The creator is
				// called again on every read.
				return ((object)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<ICdsMainForm, IClosingEventArgs>(_baseObject.Closing, _serviceLibrary));
			}
		}
		public object VisibleChanged
		{
			get
			{
				// Same as Closing, for the bool VisibleChanged source.
				return ((object)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<ICdsMainForm, bool>(_baseObject.VisibleChanged, _serviceLibrary));
			}
		}
		public bool Visible
		{
			get
			{
				return _baseObject.Visible;
			}
		}
		public bool IsGeneratedPipeElementValid()
		{
			return _baseObject != null;
		}
		/// <summary>
		/// Same lease teardown as in ICdsMainFormGeneratedRemoteObject: base revoke, sponsor
		/// unregistered with errors ignored, then Cancel invoked by reflection if the lease type
		/// has it.
		/// </summary>
		protected override void OnFinalRevoke()
		{
			base.OnFinalRevoke();
			var lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
			if (lease != null)
			{
				try
				{
					lease.Unregister(this);
				}
				catch (System.Exception)
				{
				}
				var cancelMethod = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
				if (cancelMethod != null)
				{
					cancelMethod.Invoke(lease, null);
				}
			}
		}
	}
	/// <summary>
	/// Caller-side ICdsView that also serves as IBaseObject and IContentViewReference. Its members
	/// are synchronous and call the remote methods with numeric suffixes without any exception
	/// handling, so after Destroy each member throws NullReferenceException.
	/// </summary>
	public class ICdsViewGeneratedAdapter : ICdsView, Zallevia.CoDeSys.Contract.IBaseObject, Zallevia.CoDeSys.Contract.View.IContentViewReference, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		private System.AddIn.Pipeline.ContractHandle _handle;
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private ICdsViewGeneratedRemoteObject _remoteObject;
		public ICdsViewGeneratedAdapter(ICdsViewGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			_handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
		}
		public bool CanExecuteStandardCommand(System.Guid commandGuid)
		{
			return _remoteObject.CanExecuteStandardCommand_849260806(commandGuid);
		}
		public void ExecuteStandardCommand(System.Guid commandGuid)
		{
			_remoteObject.ExecuteStandardCommand_2140120106(commandGuid);
		}
		public string[] GetSupportedIconTypes()
		{
			return _remoteObject.GetSupportedIconTypes_220483301();
		}
		/// <summary>
		/// T is compared exactly. Only T = FrameworkElement takes the UI path, where the returned
		/// INativeHandleContract is turned back into a FrameworkElement by GlobalViewCache with
		/// ContractToViewAdapter. Any other T, including subclasses, goes to CreateAdapterObject;
		/// for example, GetIcon&lt;System.Windows.Controls.Image&gt;() fails the typeof check and
		/// takes the second branch. The remote method tests the same T, so both ends choose the
		/// same branch.
		/// </summary>
		public T GetIcon<T>()
		{
			if (typeof(T) == typeof(System.Windows.FrameworkElement))
			{
				// The cast to INativeHandleContract depends on the remote side having taken its
				// FrameworkElement branch for the same T.
				return (T)(object)Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, System.AddIn.Contract.INativeHandleContract>((System.AddIn.Contract.INativeHandleContract)(_remoteObject.GetIcon_172791616<T>()), System.AddIn.Pipeline.FrameworkElementAdapters.ContractToViewAdapter);
			}
			return _serviceLibrary.CreateAdapterObject<T>(_remoteObject.GetIcon_172791616<T>());
		}
		/// <summary>
		/// Same branching as GetIcon, for the large icon.
		/// </summary>
		public T GetLargeIcon<T>()
		{
			if (typeof(T) == typeof(System.Windows.FrameworkElement))
			{
				return (T)(object)Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, System.AddIn.Contract.INativeHandleContract>((System.AddIn.Contract.INativeHandleContract)(_remoteObject.GetLargeIcon_190921793<T>()), System.AddIn.Pipeline.FrameworkElementAdapters.ContractToViewAdapter);
			}
			return _serviceLibrary.CreateAdapterObject<T>(_remoteObject.GetLargeIcon_190921793<T>());
		}
		/// <summary>
		/// Same branching as GetIcon, for the small icon.
		/// </summary>
		public T GetSmallIcon<T>()
		{
			if (typeof(T) == typeof(System.Windows.FrameworkElement))
			{
				return (T)(object)Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, System.AddIn.Contract.INativeHandleContract>((System.AddIn.Contract.INativeHandleContract)(_remoteObject.GetSmallIcon_1572116619<T>()), System.AddIn.Pipeline.FrameworkElementAdapters.ContractToViewAdapter);
			}
			return _serviceLibrary.CreateAdapterObject<T>(_remoteObject.GetSmallIcon_1572116619<T>());
		}
		/// <summary>
		/// Nothing changes on this side, so the adapter stays valid after Close until Destroy is
		/// called.
		/// </summary>
		public void Close()
		{
			_remoteObject.Close_19234899();
		}
		/// <summary>
		/// This and the following properties are read from the remote object on every access; the
		/// adapter caches no values.
		/// </summary>
		public string Caption
		{
			get
			{
				return _remoteObject.Caption;
			}
		}
		public string Description
		{
			get
			{
				return _remoteObject.Description;
			}
		}
		public bool CollapseByDefault
		{
			get
			{
				return _remoteObject.CollapseByDefault;
			}
		}
		public Zallevia.CoDeSys.Contract.View.CdsDockingPosition DefaultDockingPosition
		{
			get
			{
				return _remoteObject.DefaultDockingPosition;
			}
		}
		public Zallevia.CoDeSys.Contract.View.CdsDockingPosition PossibleDockingPositions
		{
			get
			{
				return _remoteObject.PossibleDockingPositions;
			}
		}
		public System.Guid InstanceGuid
		{
			get
			{
				return _remoteObject.InstanceGuid;
			}
		}
		public System.Guid ContentViewGuid
		{
			get
			{
				return _remoteObject.ContentViewGuid;
			}
		}
		public bool IsGeneratedPipeElementValid()
		{
			return _remoteObject != null;
		}
		/// <summary>
		/// Same teardown as the main-form adapter: the token is released, errors are swallowed, and
		/// the reference is cleared.
		/// </summary>
		public void Destroy()
		{
			try
			{
				_handle.Dispose();
			}
			catch (System.Exception)
			{
			}
			_remoteObject = null;
		}
		~ICdsViewGeneratedAdapter()
		{
			Destroy();
		}
	}
	/// <summary>
	/// Remote-side ICdsView wrapper. The adapter calls its suffixed method names, and each one
	/// forwards directly and synchronously to the real view, without ExecuteTask.
	/// </summary>
	public class ICdsViewGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		private ICdsView _baseObject;
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
		public ICdsViewGeneratedRemoteObject(ICdsView baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}
		public bool CanExecuteStandardCommand_849260806(System.Guid commandGuid)
		{
			return _baseObject.CanExecuteStandardCommand(commandGuid);
		}
		public void ExecuteStandardCommand_2140120106(System.Guid commandGuid)
		{
			_baseObject.ExecuteStandardCommand(commandGuid);
		}
		public string[] GetSupportedIconTypes_220483301()
		{
			return _baseObject.GetSupportedIconTypes();
		}
		/// <summary>
		/// For T = FrameworkElement, the real icon is passed to
		/// GlobalViewCache.GetCachedViewToContract with a factory that builds its contract; for any
		/// other T, the value goes through CreateRemoteObject.
		/// </summary>
		public object GetIcon_172791616<T>()
		{
			if (typeof(T) == typeof(System.Windows.FrameworkElement))
			{
				// The factory runs FrameworkElementAdapters.ViewToContractAdapter through
				// Env.InvokeUi on the element's own Dispatcher, because a WPF element may be used
				// only from the thread that owns it; the result is wrapped in a
				// NativeHandleContractWrapper.
				return Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract<System.Windows.FrameworkElement, Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper>((System.Windows.FrameworkElement)(object)(_baseObject.GetIcon<T>()), (System.Windows.FrameworkElement c) => new Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper(Zallevia.Plugin.Hosting.HelperClasses.Env.InvokeUi(c.Dispatcher, () => System.AddIn.Pipeline.FrameworkElementAdapters.ViewToContractAdapter(c))));
			}
			return _serviceLibrary.CreateRemoteObject<T>(_baseObject.GetIcon<T>());
		}
		public object GetLargeIcon_190921793<T>()
		{
			if (typeof(T) == typeof(System.Windows.FrameworkElement))
			{
				// Same conversion as GetIcon_172791616, for the large icon.
				return Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract<System.Windows.FrameworkElement, Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper>((System.Windows.FrameworkElement)(object)(_baseObject.GetLargeIcon<T>()), (System.Windows.FrameworkElement c) => new Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper(Zallevia.Plugin.Hosting.HelperClasses.Env.InvokeUi(c.Dispatcher, () => System.AddIn.Pipeline.FrameworkElementAdapters.ViewToContractAdapter(c))));
			}
			return _serviceLibrary.CreateRemoteObject<T>(_baseObject.GetLargeIcon<T>());
		}
		public object GetSmallIcon_1572116619<T>()
		{
			if (typeof(T) == typeof(System.Windows.FrameworkElement))
			{
				// Same conversion as GetIcon_172791616, for the small icon.
				return Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract<System.Windows.FrameworkElement, Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper>((System.Windows.FrameworkElement)(object)(_baseObject.GetSmallIcon<T>()), (System.Windows.FrameworkElement c) => new Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper(Zallevia.Plugin.Hosting.HelperClasses.Env.InvokeUi(c.Dispatcher, () => System.AddIn.Pipeline.FrameworkElementAdapters.ViewToContractAdapter(c))));
			}
			return _serviceLibrary.CreateRemoteObject<T>(_baseObject.GetSmallIcon<T>());
		}
		public void Close_19234899()
		{
			_baseObject.Close();
		}
		public string Caption
		{
			get
			{
				return _baseObject.Caption;
			}
		}
		public string Description
		{
			get
			{
				return _baseObject.Description;
			}
		}
		public bool CollapseByDefault
		{
			get
			{
				return _baseObject.CollapseByDefault;
			}
		}
		public Zallevia.CoDeSys.Contract.View.CdsDockingPosition DefaultDockingPosition
		{
			get
			{
				return _baseObject.DefaultDockingPosition;
			}
		}
		public Zallevia.CoDeSys.Contract.View.CdsDockingPosition PossibleDockingPositions
		{
			get
			{
				return _baseObject.PossibleDockingPositions;
			}
		}
		public System.Guid InstanceGuid
		{
			get
			{
				return _baseObject.InstanceGuid;
			}
		}
		public System.Guid ContentViewGuid
		{
			get
			{
				return _baseObject.ContentViewGuid;
			}
		}
		public bool IsGeneratedPipeElementValid()
		{
			return _baseObject != null;
		}
		/// <summary>
		/// Lease teardown identical to the other remote objects, run once the last lifetime token
		/// is gone.
		/// </summary>
		protected override void OnFinalRevoke()
		{
			base.OnFinalRevoke();
			var lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
			if (lease != null)
			{
				try
				{
					lease.Unregister(this);
				}
				catch (System.Exception)
				{
				}
				var cancelMethod = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
				if (cancelMethod != null)
				{
					cancelMethod.Invoke(lease, null);
				}
			}
		}
	}
	/// <summary>
	/// Caller-side ICdsWinFormWrapper. Each method and each property accessor, setters included, is
	/// a separate synchronous call on the remote object, so setting Text and then reading it makes
	/// two calls.
	/// </summary>
	public class ICdsWinFormWrapperGeneratedAdapter : ICdsWinFormWrapper, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		private System.AddIn.Pipeline.ContractHandle _handle;
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private ICdsWinFormWrapperGeneratedRemoteObject _remoteObject;
		public ICdsWinFormWrapperGeneratedAdapter(ICdsWinFormWrapperGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			_handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
		}
		public void Activate()
		{
			_remoteObject.Activate_1554006190();
		}
		public void Focus()
		{
			_remoteObject.Focus_1163875869();
		}
		public void BringToFront()
		{
			_remoteObject.BringToFront_256960099();
		}
		public void Close()
		{
			_remoteObject.Close_19234899();
		}
		public System.IntPtr Handle
		{
			get
			{
				return _remoteObject.Handle;
			}
		}
		public string Text
		{
			get
			{
				return _remoteObject.Text;
			}
			set
			{
				// The value goes straight to the remote setter; nothing is stored here, so the
				// next get reads it back from the remote object.
				_remoteObject.Text = value;
			}
		}
		public string Cursor
		{
			get
			{
				return _remoteObject.Cursor;
			}
			set
			{
				_remoteObject.Cursor = value;
			}
		}
		public Zallevia.CoDeSys.Contract.View.WindowState WindowState
		{
			get
			{
				return _remoteObject.WindowState;
			}
			set
			{
				_remoteObject.WindowState = value;
			}
		}
		public bool IsGeneratedPipeElementValid()
		{
			return _remoteObject != null;
		}
		/// <summary>
		/// Releases the token and clears the reference; afterwards every member throws
		/// NullReferenceException.
		/// </summary>
		public void Destroy()
		{
			try
			{
				_handle.Dispose();
			}
			catch (System.Exception)
			{
			}
			_remoteObject = null;
		}
		/// <summary>
		/// Lets collection release the remote object's token when Destroy was never called.
		/// </summary>
		~ICdsWinFormWrapperGeneratedAdapter()
		{
			Destroy();
		}
	}
	/// <summary>
	/// Remote-side ICdsWinFormWrapper wrapper. Each member calls the real wrapper directly, and no
	/// call is marshalled to a dispatcher here, unlike the icon conversion in
	/// ICdsViewGeneratedRemoteObject.
	/// </summary>
	public class ICdsWinFormWrapperGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		private ICdsWinFormWrapper _baseObject;
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
		public ICdsWinFormWrapperGeneratedRemoteObject(ICdsWinFormWrapper baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}
		public void Activate_1554006190()
		{
			_baseObject.Activate();
		}
		public void Focus_1163875869()
		{
			_baseObject.Focus();
		}
		public void BringToFront_256960099()
		{
			_baseObject.BringToFront();
		}
		public void Close_19234899()
		{
			_baseObject.Close();
		}
		public System.IntPtr Handle
		{
			get
			{
				return _baseObject.Handle;
			}
		}
		public string Text
		{
			get
			{
				return _baseObject.Text;
			}
			set
			{
				_baseObject.Text = value;
			}
		}
		public string Cursor
		{
			get
			{
				return _baseObject.Cursor;
			}
			set
			{
				_baseObject.Cursor = value;
			}
		}
		public Zallevia.CoDeSys.Contract.View.WindowState WindowState
		{
			get
			{
				return _baseObject.WindowState;
			}
			set
			{
				_baseObject.WindowState = value;
			}
		}
		public bool IsGeneratedPipeElementValid()
		{
			return _baseObject != null;
		}
		/// <summary>
		/// Same lease teardown as the other remote objects.
		/// </summary>
		protected override void OnFinalRevoke()
		{
			base.OnFinalRevoke();
			var lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
			if (lease != null)
			{
				try
				{
					lease.Unregister(this);
				}
				catch (System.Exception)
				{
				}
				var cancelMethod = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
				if (cancelMethod != null)
				{
					cancelMethod.Invoke(lease, null);
				}
			}
		}
	}
	/// <summary>
	/// Caller-side IClosingEventArgs, also usable as ICancelEventArgs and ICancelDataEventArgs.
	/// Cancel forwards the reason, and Canceled and CancelReason are read back from the remote
	/// object, so the cancellation state is held on the remote side and not in this adapter.
	/// </summary>
	public class IClosingEventArgsGeneratedAdapter : IClosingEventArgs, Zallevia.CoDeSys.Contract.ICancelEventArgs, Zallevia.CoDeSys.Contract.ICancelDataEventArgs, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		private System.AddIn.Pipeline.ContractHandle _handle;
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private IClosingEventArgsGeneratedRemoteObject _remoteObject;
		public IClosingEventArgsGeneratedAdapter(IClosingEventArgsGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			_handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
		}
		public void Cancel(string reason)
		{
			_remoteObject.Cancel_1752456435(reason);
		}
		public bool Canceled
		{
			get
			{
				// Read across the boundary each time, so it shows a Cancel made through this
				// adapter or through any other reference to the same remote object.
				return _remoteObject.Canceled;
			}
		}
		public string CancelReason
		{
			get
			{
				return _remoteObject.CancelReason;
			}
		}
		public bool IsGeneratedPipeElementValid()
		{
			return _remoteObject != null;
		}
		/// <summary>
		/// After this runs, Cancel and both properties throw NullReferenceException; any exception
		/// from Dispose is swallowed.
		/// </summary>
		public void Destroy()
		{
			try
			{
				_handle.Dispose();
			}
			catch (System.Exception)
			{
			}
			_remoteObject = null;
		}
		/// <summary>
		/// Releases the token on collection if Destroy was not called first.
		/// </summary>
		~IClosingEventArgsGeneratedAdapter()
		{
			Destroy();
		}
	}
}
