/*
 * Bridges three editor interfaces, ICdsDeviceEditorFrame, ICdsEditorPage and ICdsEditorView,
 * across a System.AddIn pipeline boundary, using two classes for each interface. A remote object
 * derived from ContractBase wraps a real implementation and exposes its members under suffixed
 * names. An adapter implements the interface on the other side and forwards each interface member
 * to that remote object. Results that are themselves interfaces are rewrapped on the way through
 * by the ObjectCreator helpers or by ServiceTypeLibrary, FrameworkElement icons cross as native
 * handle contracts, and lists cross as list contracts. An adapter holds a ContractHandle on its
 * remote object until Destroy or its finalizer releases it, and once the last token is gone the
 * remote object tears down its remoting lease in OnFinalRevoke.
 */
namespace Zallevia.CoDeSys.Contract.View {
    using System;
    using System.AddIn.Pipeline;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.Remoting.Lifetime;
    using System.Windows;
    using System.Windows.Controls;

    using Zallevia.CoDeSys.Contract;
    using Zallevia.Plugin.Annotations;
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.Plugin.Hosting.HelperClasses;

    /// <summary>
    /// Implements ICdsDeviceEditorFrame on the consuming side by delegating to an
    /// ICdsDeviceEditorFrameGeneratedRemoteObject. Strings, booleans, Guids and docking positions
    /// are returned as received, while interface-typed results are wrapped again through
    /// ICdsEditorPageObjectCreator0, ICdsEditorObjectCreator0 or _serviceLibrary. Every forwarding
    /// member dereferences _remoteObject, so after Destroy any such call throws
    /// NullReferenceException.
    /// </summary>
    public class ICdsDeviceEditorFrameGeneratedAdapter: ICdsDeviceEditorFrame, IGeneratedTypesBase {
        /// <summary>
        /// Holds a lifetime token on the remote contract for as long as this adapter keeps it,
        /// which keeps the remote object from being revoked; it is released only in Destroy.
        /// </summary>
        private System.AddIn.Pipeline.ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private ICdsDeviceEditorFrameGeneratedRemoteObject _remoteObject;
		
		public ICdsDeviceEditorFrameGeneratedAdapter(ICdsDeviceEditorFrameGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary) {
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			// A null remote object leaves _handle null, so the adapter reports itself invalid and
			// the Dispose call in Destroy ends in its catch block instead of throwing.
			_handle = remoteObject == null ? null : new System.AddIn.Pipeline.ContractHandle(remoteObject);
		}
		public ICdsEditorPage GetEditorPage(String pageIdentifier) {
            // The remote side returns a plain Object; the creator turns it back into a page
            // adapter that shares this adapter's service library.
            return (ICdsEditorPage)ICdsEditorPageObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetEditorPage_1484049744(pageIdentifier), _serviceLibrary);
        }
		public void Close(Boolean commitChanges) {
            // Passes commitChanges through unchanged; the remote side routes it to
            // ICdsEditorView.Close, unlike the parameterless Close further down.
            _remoteObject.Close_332915605(commitChanges);
        }
		public Boolean CanExecuteStandardCommand(Guid commandGuid) {
            return _remoteObject.CanExecuteStandardCommand_849260806(commandGuid);
        }
		public void ExecuteStandardCommand(Guid commandGuid) {
            _remoteObject.ExecuteStandardCommand_2140120106(commandGuid);
        }
		public String[] GetSupportedIconTypes() {
            return _remoteObject.GetSupportedIconTypes_220483301();
        }
		public T GetIcon<T>() {
			// FrameworkElement is special-cased because a WPF element cannot travel as an ordinary
			// object. The remote side hands back an INativeHandleContract, and GlobalViewCache
			// uses FrameworkElementAdapters.ContractToViewAdapter to turn it into a hosted
			// element. The double cast through object is needed because C# will not convert
			// FrameworkElement to an open T directly.
			if (typeof(T) == typeof(FrameworkElement)) {
				return (T)(object)ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, System.AddIn.Contract.INativeHandleContract>((System.AddIn.Contract.INativeHandleContract)_remoteObject.GetIcon_172791616<T>(), s => System.AddIn.Pipeline.FrameworkElementAdapters.ContractToViewAdapter(s));
			}
            // Any T other than FrameworkElement is turned into a local T by the service library
            // from whatever the remote side returned.
            return _serviceLibrary.CreateAdapterObject<T>(_remoteObject.GetIcon_172791616<T>());
        }
		public T GetLargeIcon<T>() {
			// Same two-way split as GetIcon, applied to the large icon call on the remote side.
			if (typeof(T) == typeof(FrameworkElement)) {
				return (T)(object)ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, System.AddIn.Contract.INativeHandleContract>((System.AddIn.Contract.INativeHandleContract)_remoteObject.GetLargeIcon_190921793<T>(), s => System.AddIn.Pipeline.FrameworkElementAdapters.ContractToViewAdapter(s));
			}
            return _serviceLibrary.CreateAdapterObject<T>(_remoteObject.GetLargeIcon_190921793<T>());
        }
		public T GetSmallIcon<T>() {
			// Same two-way split as GetIcon, applied to the small icon call on the remote side.
			if (typeof(T) == typeof(FrameworkElement)) {
				return (T)(object)ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, System.AddIn.Contract.INativeHandleContract>((System.AddIn.Contract.INativeHandleContract)_remoteObject.GetSmallIcon_1572116619<T>(), s => System.AddIn.Pipeline.FrameworkElementAdapters.ContractToViewAdapter(s));
			}
            return _serviceLibrary.CreateAdapterObject<T>(_remoteObject.GetSmallIcon_1572116619<T>());
        }
		public void Close() {
            // Reaches ICdsView.Close on the remote side; it is a separate remote method from the
            // Close overload that takes commitChanges.
            _remoteObject.Close_19234899();
        }
        public IEnumerable<ICdsBaseDeviceEditor> BaseDeviceEditors {
            get {
                // Wraps the remote list contract as an IList. The first lambda turns each remote
                // element into an ICdsBaseDeviceEditor adapter when it is read, and the second
                // turns an adapter back into a remote object when one is written into the list. A
                // new wrapper is built on each read of the property.
                return System.AddIn.Pipeline.CollectionAdapters.ToIList(_remoteObject.BaseDeviceEditors, (generatedRemoteObject) => (ICdsBaseDeviceEditor)_serviceLibrary.CreateAdapterObject<ICdsBaseDeviceEditor>(generatedRemoteObject), (adapter) => (System.Object)_serviceLibrary.CreateRemoteObject<ICdsBaseDeviceEditor>(adapter));
            }
        }
        public ICdsEditor Editor {
            get {
                // The remote Editor arrives as Object and is rewrapped as an ICdsEditor adapter
                // that uses this adapter's service library.
                return (ICdsEditor)ICdsEditorObjectCreator0.CreateGeneratedAdapter(_remoteObject.Editor, _serviceLibrary);
            }
        }
        public System.String Caption {
            get {
                return _remoteObject.Caption;
            }
        }
        public System.String Description {
            get {
                return _remoteObject.Description;
            }
        }
        public System.Boolean CollapseByDefault {
            get {
                return _remoteObject.CollapseByDefault;
            }
        }
        public CdsDockingPosition DefaultDockingPosition {
            get {
                return _remoteObject.DefaultDockingPosition;
            }
        }
        public CdsDockingPosition PossibleDockingPositions {
            get {
                return _remoteObject.PossibleDockingPositions;
            }
        }
        public System.Guid InstanceGuid {
            get {
                return _remoteObject.InstanceGuid;
            }
        }
        public System.Guid ContentViewGuid {
            get {
                return _remoteObject.ContentViewGuid;
            }
        }
		
		/// <summary>
		/// False after Destroy has run, or when the adapter was built with a null remote object.
		/// </summary>
		public Boolean IsGeneratedPipeElementValid() {
			return _remoteObject != null;
		}
		
		public void Destroy() {
			// Disposing the handle releases the lifetime token. Exceptions are swallowed so that
			// Destroy can run from the finalizer and can be called more than once without
			// throwing. Clearing _remoteObject afterwards makes IsGeneratedPipeElementValid report
			// false.
			try { _handle.Dispose(); } catch (Exception) {}
			_remoteObject = null;
		}
		
		/// <summary>
		/// Releases the token when Destroy was never called explicitly. This runs on the finalizer
		/// thread, which is why Destroy must not throw.
		/// </summary>
		~ICdsDeviceEditorFrameGeneratedAdapter() {
			Destroy();
		}
    }

    /// <summary>
    /// Serving side of the frame pair: it wraps the real ICdsDeviceEditorFrame in a ContractBase so
    /// the frame can be referenced across the boundary. Members of other interfaces are reached
    /// through explicit casts of _baseObject to ICdsView, ICdsEditorView, IBaseObject or
    /// IContentViewReference. If the wrapped object does not implement a cast target, that member
    /// throws InvalidCastException.
    /// </summary>
    public class ICdsDeviceEditorFrameGeneratedRemoteObject: System.AddIn.Pipeline.ContractBase, IGeneratedTypesBase {
		private ICdsDeviceEditorFrame _baseObject;
		private ServiceTypeLibrary _serviceLibrary;
		private readonly IDispatcherService _uiDispatcher;
		
		/// <summary>
		/// serviceLibrary must not be null, because DispatcherService is read from it here. The
		/// same library is used to wrap every nested result this object returns.
		/// </summary>
		public ICdsDeviceEditorFrameGeneratedRemoteObject(ICdsDeviceEditorFrame baseObject, ServiceTypeLibrary serviceLibrary) {
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}
		
		public Object GetEditorPage_1484049744(String pageIdentifier) {
			// Wraps the real page in its remote object before returning it as Object; this is the
			// counterpart of ICdsEditorPageObjectCreator0.CreateGeneratedAdapter on the adapter
			// side.
			return ICdsEditorPageObjectCreator0.CreateGeneratedRemoteObject(_baseObject.GetEditorPage(pageIdentifier), _serviceLibrary);
		}
		
		/// <summary>
		/// Close with commitChanges exists on ICdsEditorView, so this call requires the wrapped
		/// frame to implement that interface.
		/// </summary>
		public void Close_332915605(Boolean commitChanges) {
			((ICdsEditorView)_baseObject).Close(commitChanges);
		}
		
		public Boolean CanExecuteStandardCommand_849260806(Guid commandGuid) {
			// Command queries and execution go through ICdsView, and the Guid crosses the boundary
			// unchanged.
			return ((ICdsView)_baseObject).CanExecuteStandardCommand(commandGuid);
		}
		
		public void ExecuteStandardCommand_2140120106(Guid commandGuid) {
			((ICdsView)_baseObject).ExecuteStandardCommand(commandGuid);
		}
		
		public String[] GetSupportedIconTypes_220483301() {
			return ((ICdsView)_baseObject).GetSupportedIconTypes();
		}
		
		public Object GetIcon_172791616<T>() {
			// For FrameworkElement, the element is converted with
			// FrameworkElementAdapters.ViewToContractAdapter. Env.InvokeUi runs that conversion on
			// the element's own Dispatcher, because a WPF element may only be touched on the
			// thread that owns it. The resulting contract is wrapped in
			// NativeHandleContractWrapper, and the lookup goes through the static GlobalViewCache.
			if (typeof(T) == typeof(FrameworkElement)) {
				return ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract<System.Windows.FrameworkElement, NativeHandleContractWrapper>((System.Windows.FrameworkElement)(object)((ICdsView)_baseObject).GetIcon<T>(), c => new NativeHandleContractWrapper(Env.InvokeUi(c.Dispatcher, () => System.AddIn.Pipeline.FrameworkElementAdapters.ViewToContractAdapter(c))));
			}
			// Any other T is wrapped by the service library and returned as Object for the adapter
			// to unwrap with CreateAdapterObject.
			return _serviceLibrary.CreateRemoteObject<T>(((ICdsView)_baseObject).GetIcon<T>());
		}
		
		public Object GetLargeIcon_190921793<T>() {
			if (typeof(T) == typeof(FrameworkElement)) {
				// Same conversion as GetIcon_172791616, fed from GetLargeIcon on the wrapped view.
				return ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract<System.Windows.FrameworkElement, NativeHandleContractWrapper>((System.Windows.FrameworkElement)(object)((ICdsView)_baseObject).GetLargeIcon<T>(), c => new NativeHandleContractWrapper(Env.InvokeUi(c.Dispatcher, () => System.AddIn.Pipeline.FrameworkElementAdapters.ViewToContractAdapter(c))));
			}
			return _serviceLibrary.CreateRemoteObject<T>(((ICdsView)_baseObject).GetLargeIcon<T>());
		}
		
		public Object GetSmallIcon_1572116619<T>() {
			if (typeof(T) == typeof(FrameworkElement)) {
				// Same conversion as GetIcon_172791616, fed from GetSmallIcon on the wrapped view.
				return ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract<System.Windows.FrameworkElement, NativeHandleContractWrapper>((System.Windows.FrameworkElement)(object)((ICdsView)_baseObject).GetSmallIcon<T>(), c => new NativeHandleContractWrapper(Env.InvokeUi(c.Dispatcher, () => System.AddIn.Pipeline.FrameworkElementAdapters.ViewToContractAdapter(c))));
			}
			return _serviceLibrary.CreateRemoteObject<T>(((ICdsView)_baseObject).GetSmallIcon<T>());
		}
		
		public void Close_19234899() {
			((ICdsView)_baseObject).Close();
		}
		
		public System.AddIn.Contract.IListContract<Object> BaseDeviceEditors {
			get {
				// ToList copies the enumerable on every read, so the contract reflects the editors
				// at that moment. Items written through the contract go into the copy, not into
				// the frame's own collection, and a null BaseDeviceEditors makes ToList throw
				// ArgumentNullException. The lambdas convert each element to a remote object when
				// it is read and back to an adapter when it is written.
				return System.AddIn.Pipeline.CollectionAdapters.ToIListContract<ICdsBaseDeviceEditor, object>(_baseObject.BaseDeviceEditors.ToList(), (realValue) => (System.Object)_serviceLibrary.CreateRemoteObject<ICdsBaseDeviceEditor>(realValue), (generatedRemoteObject) => (ICdsBaseDeviceEditor)_serviceLibrary.CreateAdapterObject<ICdsBaseDeviceEditor>(generatedRemoteObject));
			}
		}
		
		public Object Editor {
			get {
				// The Editor property lives on ICdsEditorView, so the frame is cast before its
				// editor is wrapped for the adapter side.
				return ICdsEditorObjectCreator0.CreateGeneratedRemoteObject(((ICdsEditorView)_baseObject).Editor, _serviceLibrary);
			}
		}
		
		public System.String Caption {
			get {
				return ((ICdsView)_baseObject).Caption;
			}
		}
		
		public System.String Description {
			get {
				return ((ICdsView)_baseObject).Description;
			}
		}
		
		public System.Boolean CollapseByDefault {
			get {
				return ((ICdsView)_baseObject).CollapseByDefault;
			}
		}
		
		public CdsDockingPosition DefaultDockingPosition {
			get {
				return ((ICdsView)_baseObject).DefaultDockingPosition;
			}
		}
		
		public CdsDockingPosition PossibleDockingPositions {
			get {
				return ((ICdsView)_baseObject).PossibleDockingPositions;
			}
		}
		
		public System.Guid InstanceGuid {
			get {
				// InstanceGuid is reached through the IBaseObject interface, so the wrapped frame
				// must implement it.
				return ((Zallevia.CoDeSys.Contract.IBaseObject)_baseObject).InstanceGuid;
			}
		}
		
		public System.Guid ContentViewGuid {
			get {
				// ContentViewGuid is reached through IContentViewReference, so the wrapped frame
				// must implement it.
				return ((Zallevia.CoDeSys.Contract.View.IContentViewReference)_baseObject).ContentViewGuid;
			}
		}
		
		public Boolean IsGeneratedPipeElementValid() {
			return _baseObject != null;
		}

		/// <summary>
		/// ContractBase calls this once the last lifetime token has been revoked. After the base
		/// class has run, the remoting lease of this MarshalByRefObject is fetched; when there is
		/// none, there is nothing further to tear down.
		/// </summary>
		protected override void OnFinalRevoke() {
			base.OnFinalRevoke();
			var lease = (ILease)GetLifetimeService();
			if (lease == null) 
				return;
			// Removes this object as a sponsor of its own lease. Any exception is ignored so that
			// teardown still reaches the next step.
			try { lease.Unregister(this); } catch { }
			// Looks up a non-public instance method named Cancel on the runtime lease type by
			// reflection, because ILease does not expose it. If no such method exists, the step is
			// skipped. Invoke passes no arguments, so the method found has to be parameterless.
			var cancelMethodInfo = lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
			if (cancelMethodInfo != null) cancelMethodInfo.Invoke(lease, null);
		}
	}
	/// <summary>
	/// Implements ICdsEditorPage by forwarding to an ICdsEditorPageGeneratedRemoteObject. Its
	/// handle, validity and Destroy rules match the frame adapter's, and GetIcon is its only icon
	/// member.
	/// </summary>
	public class ICdsEditorPageGeneratedAdapter: ICdsEditorPage, IGeneratedTypesBase {
        private System.AddIn.Pipeline.ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private ICdsEditorPageGeneratedRemoteObject _remoteObject;
		
		public ICdsEditorPageGeneratedAdapter(ICdsEditorPageGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary) {
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			_handle = remoteObject == null ? null : new System.AddIn.Pipeline.ContractHandle(remoteObject);
		}
		public T GetIcon<T>() {
			if (typeof(T) == typeof(FrameworkElement)) {
				// A FrameworkElement icon arrives as an INativeHandleContract and is turned back
				// into a hosted element; any other T is adapted by the service library.
				return (T)(object)ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, System.AddIn.Contract.INativeHandleContract>((System.AddIn.Contract.INativeHandleContract)_remoteObject.GetIcon_172791616<T>(), s => System.AddIn.Pipeline.FrameworkElementAdapters.ContractToViewAdapter(s));
			}
            return _serviceLibrary.CreateAdapterObject<T>(_remoteObject.GetIcon_172791616<T>());
        }
        public System.String PageIdentifier {
            get {
                return _remoteObject.PageIdentifier;
            }
        }
        public System.String PageName {
            get {
                return _remoteObject.PageName;
            }
        }
        public System.Guid ContentViewGuid {
            get {
                return _remoteObject.ContentViewGuid;
            }
        }
		
		public Boolean IsGeneratedPipeElementValid() {
			return _remoteObject != null;
		}
		
		public void Destroy() {
			// Releases the lifetime token and then clears the remote reference. Exceptions are
			// swallowed, including the one raised when the adapter was built with a null remote
			// object.
			try { _handle.Dispose(); } catch (Exception) {}
			_remoteObject = null;
		}
		
		~ICdsEditorPageGeneratedAdapter() {
			Destroy();
		}
    }

    /// <summary>
    /// Wraps a real ICdsEditorPage for the other side of the boundary. PageIdentifier, PageName and
    /// GetIcon are called on it directly, but ContentViewGuid needs a cast to IContentViewReference
    /// and throws InvalidCastException when the page does not implement it.
    /// </summary>
    public class ICdsEditorPageGeneratedRemoteObject: System.AddIn.Pipeline.ContractBase, IGeneratedTypesBase {
		private ICdsEditorPage _baseObject;
		private ServiceTypeLibrary _serviceLibrary;
		private readonly IDispatcherService _uiDispatcher;
		
		public ICdsEditorPageGeneratedRemoteObject(ICdsEditorPage baseObject, ServiceTypeLibrary serviceLibrary) {
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}
		
		public Object GetIcon_172791616<T>() {
			if (typeof(T) == typeof(FrameworkElement)) {
				// Converts a FrameworkElement icon on its owning Dispatcher into a wrapped native
				// handle contract; any other T is wrapped by the service library.
				return ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract<System.Windows.FrameworkElement, NativeHandleContractWrapper>((System.Windows.FrameworkElement)(object)_baseObject.GetIcon<T>(), c => new NativeHandleContractWrapper(Env.InvokeUi(c.Dispatcher, () => System.AddIn.Pipeline.FrameworkElementAdapters.ViewToContractAdapter(c))));
			}
			return _serviceLibrary.CreateRemoteObject<T>(_baseObject.GetIcon<T>());
		}
		
		public System.String PageIdentifier {
			get {
				return _baseObject.PageIdentifier;
			}
		}
		
		public System.String PageName {
			get {
				return _baseObject.PageName;
			}
		}
		
		public System.Guid ContentViewGuid {
			get {
				return ((Zallevia.CoDeSys.Contract.View.IContentViewReference)_baseObject).ContentViewGuid;
			}
		}
		
		public Boolean IsGeneratedPipeElementValid() {
			return _baseObject != null;
		}

		protected override void OnFinalRevoke() {
			// Same lease teardown as the frame's remote object: unregister the sponsor, then
			// reflectively call Cancel if the lease type has it.
			base.OnFinalRevoke();
			var lease = (ILease)GetLifetimeService();
			if (lease == null) 
				return;
			try { lease.Unregister(this); } catch { }
			var cancelMethodInfo = lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
			if (cancelMethodInfo != null) cancelMethodInfo.Invoke(lease, null);
		}
	}
	/// <summary>
	/// Implements ICdsEditorView over an ICdsEditorViewGeneratedRemoteObject. Its members are those
	/// of the frame adapter minus GetEditorPage and BaseDeviceEditors, and the same Destroy and
	/// validity rules apply.
	/// </summary>
	public class ICdsEditorViewGeneratedAdapter: ICdsEditorView, IGeneratedTypesBase {
        private System.AddIn.Pipeline.ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private ICdsEditorViewGeneratedRemoteObject _remoteObject;
		
		public ICdsEditorViewGeneratedAdapter(ICdsEditorViewGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary) {
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			_handle = remoteObject == null ? null : new System.AddIn.Pipeline.ContractHandle(remoteObject);
		}
		public void Close(Boolean commitChanges) {
            // The overload with commitChanges and the parameterless Close map to two different
            // remote methods, which call ICdsEditorView.Close and ICdsView.Close respectively.
            _remoteObject.Close_332915605(commitChanges);
        }
		public Boolean CanExecuteStandardCommand(Guid commandGuid) {
            return _remoteObject.CanExecuteStandardCommand_849260806(commandGuid);
        }
		public void ExecuteStandardCommand(Guid commandGuid) {
            _remoteObject.ExecuteStandardCommand_2140120106(commandGuid);
        }
		public String[] GetSupportedIconTypes() {
            return _remoteObject.GetSupportedIconTypes_220483301();
        }
		public T GetIcon<T>() {
			if (typeof(T) == typeof(FrameworkElement)) {
				// The remote side returns an INativeHandleContract for FrameworkElement, which is
				// rebuilt into a hosted element here; other types go through CreateAdapterObject.
				return (T)(object)ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, System.AddIn.Contract.INativeHandleContract>((System.AddIn.Contract.INativeHandleContract)_remoteObject.GetIcon_172791616<T>(), s => System.AddIn.Pipeline.FrameworkElementAdapters.ContractToViewAdapter(s));
			}
            return _serviceLibrary.CreateAdapterObject<T>(_remoteObject.GetIcon_172791616<T>());
        }
		public T GetLargeIcon<T>() {
			if (typeof(T) == typeof(FrameworkElement)) {
				return (T)(object)ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, System.AddIn.Contract.INativeHandleContract>((System.AddIn.Contract.INativeHandleContract)_remoteObject.GetLargeIcon_190921793<T>(), s => System.AddIn.Pipeline.FrameworkElementAdapters.ContractToViewAdapter(s));
			}
            return _serviceLibrary.CreateAdapterObject<T>(_remoteObject.GetLargeIcon_190921793<T>());
        }
		public T GetSmallIcon<T>() {
			if (typeof(T) == typeof(FrameworkElement)) {
				return (T)(object)ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, System.AddIn.Contract.INativeHandleContract>((System.AddIn.Contract.INativeHandleContract)_remoteObject.GetSmallIcon_1572116619<T>(), s => System.AddIn.Pipeline.FrameworkElementAdapters.ContractToViewAdapter(s));
			}
            return _serviceLibrary.CreateAdapterObject<T>(_remoteObject.GetSmallIcon_1572116619<T>());
        }
		public void Close() {
            _remoteObject.Close_19234899();
        }
        public ICdsEditor Editor {
            get {
                // Each read rewraps the remote editor as a new ICdsEditor adapter from whatever
                // the creator returns.
                return (ICdsEditor)ICdsEditorObjectCreator0.CreateGeneratedAdapter(_remoteObject.Editor, _serviceLibrary);
            }
        }
        public System.String Caption {
            get {
                return _remoteObject.Caption;
            }
        }
        public System.String Description {
            get {
                return _remoteObject.Description;
            }
        }
        public System.Boolean CollapseByDefault {
            get {
                return _remoteObject.CollapseByDefault;
            }
        }
        public CdsDockingPosition DefaultDockingPosition {
            get {
                return _remoteObject.DefaultDockingPosition;
            }
        }
        public CdsDockingPosition PossibleDockingPositions {
            get {
                return _remoteObject.PossibleDockingPositions;
            }
        }
        public System.Guid InstanceGuid {
            get {
                return _remoteObject.InstanceGuid;
            }
        }
        public System.Guid ContentViewGuid {
            get {
                return _remoteObject.ContentViewGuid;
            }
        }
		
		public Boolean IsGeneratedPipeElementValid() {
			return _remoteObject != null;
		}
		
		public void Destroy() {
			// Releases the token and swallows any failure, so a repeated call or a finalizer run
			// does not throw; afterwards the adapter reports itself invalid.
			try { _handle.Dispose(); } catch (Exception) {}
			_remoteObject = null;
		}
		
		~ICdsEditorViewGeneratedAdapter() {
			Destroy();
		}
    }

    /// <summary>
    /// Wraps a real ICdsEditorView. Close with commitChanges and Editor are called on it directly,
    /// and the remaining members go through casts to ICdsView, IBaseObject or
    /// IContentViewReference, each throwing InvalidCastException when the view lacks that
    /// interface.
    /// </summary>
    public class ICdsEditorViewGeneratedRemoteObject: System.AddIn.Pipeline.ContractBase, IGeneratedTypesBase {
		private ICdsEditorView _baseObject;
		private ServiceTypeLibrary _serviceLibrary;
		private readonly IDispatcherService _uiDispatcher;
		
		public ICdsEditorViewGeneratedRemoteObject(ICdsEditorView baseObject, ServiceTypeLibrary serviceLibrary) {
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}
		
		public void Close_332915605(Boolean commitChanges) {
			_baseObject.Close(commitChanges);
		}
		
		public Boolean CanExecuteStandardCommand_849260806(Guid commandGuid) {
			return ((ICdsView)_baseObject).CanExecuteStandardCommand(commandGuid);
		}
		
		public void ExecuteStandardCommand_2140120106(Guid commandGuid) {
			((ICdsView)_baseObject).ExecuteStandardCommand(commandGuid);
		}
		
		public String[] GetSupportedIconTypes_220483301() {
			return ((ICdsView)_baseObject).GetSupportedIconTypes();
		}
		
		public Object GetIcon_172791616<T>() {
			if (typeof(T) == typeof(FrameworkElement)) {
				// FrameworkElement icons are converted on the element's own Dispatcher and wrapped
				// in NativeHandleContractWrapper; the adapter side turns them back with
				// ContractToViewAdapter.
				return ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract<System.Windows.FrameworkElement, NativeHandleContractWrapper>((System.Windows.FrameworkElement)(object)((ICdsView)_baseObject).GetIcon<T>(), c => new NativeHandleContractWrapper(Env.InvokeUi(c.Dispatcher, () => System.AddIn.Pipeline.FrameworkElementAdapters.ViewToContractAdapter(c))));
			}
			return _serviceLibrary.CreateRemoteObject<T>(((ICdsView)_baseObject).GetIcon<T>());
		}
		
		public Object GetLargeIcon_190921793<T>() {
			if (typeof(T) == typeof(FrameworkElement)) {
				return ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract<System.Windows.FrameworkElement, NativeHandleContractWrapper>((System.Windows.FrameworkElement)(object)((ICdsView)_baseObject).GetLargeIcon<T>(), c => new NativeHandleContractWrapper(Env.InvokeUi(c.Dispatcher, () => System.AddIn.Pipeline.FrameworkElementAdapters.ViewToContractAdapter(c))));
			}
			return _serviceLibrary.CreateRemoteObject<T>(((ICdsView)_baseObject).GetLargeIcon<T>());
		}
		
		public Object GetSmallIcon_1572116619<T>() {
			if (typeof(T) == typeof(FrameworkElement)) {
				return ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract<System.Windows.FrameworkElement, NativeHandleContractWrapper>((System.Windows.FrameworkElement)(object)((ICdsView)_baseObject).GetSmallIcon<T>(), c => new NativeHandleContractWrapper(Env.InvokeUi(c.Dispatcher, () => System.AddIn.Pipeline.FrameworkElementAdapters.ViewToContractAdapter(c))));
			}
			return _serviceLibrary.CreateRemoteObject<T>(((ICdsView)_baseObject).GetSmallIcon<T>());
		}
		
		public void Close_19234899() {
			((ICdsView)_baseObject).Close();
		}
		
		public Object Editor {
			get {
				// Wraps the view's editor in its remote object so that it can cross the boundary
				// as Object.
				return ICdsEditorObjectCreator0.CreateGeneratedRemoteObject(_baseObject.Editor, _serviceLibrary);
			}
		}
		
		public System.String Caption {
			get {
				return ((ICdsView)_baseObject).Caption;
			}
		}
		
		public System.String Description {
			get {
				return ((ICdsView)_baseObject).Description;
			}
		}
		
		public System.Boolean CollapseByDefault {
			get {
				return ((ICdsView)_baseObject).CollapseByDefault;
			}
		}
		
		public CdsDockingPosition DefaultDockingPosition {
			get {
				return ((ICdsView)_baseObject).DefaultDockingPosition;
			}
		}
		
		public CdsDockingPosition PossibleDockingPositions {
			get {
				return ((ICdsView)_baseObject).PossibleDockingPositions;
			}
		}
		
		public System.Guid InstanceGuid {
			get {
				return ((Zallevia.CoDeSys.Contract.IBaseObject)_baseObject).InstanceGuid;
			}
		}
		
		public System.Guid ContentViewGuid {
			get {
				return ((Zallevia.CoDeSys.Contract.View.IContentViewReference)_baseObject).ContentViewGuid;
			}
		}
		
		public Boolean IsGeneratedPipeElementValid() {
			return _baseObject != null;
		}

		protected override void OnFinalRevoke() {
			// Same teardown as the other remote objects: base revoke first, then lease
			// unregistration with errors ignored, then the reflective Cancel call when the lease
			// type has such a method.
			base.OnFinalRevoke();
			var lease = (ILease)GetLifetimeService();
			if (lease == null) 
				return;
			try { lease.Unregister(this); } catch { }
			var cancelMethodInfo = lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
			if (cancelMethodInfo != null) cancelMethodInfo.Invoke(lease, null);
		}
	}
}
