namespace Zallevia.CoDeSys.Contract.View
{
	using System;
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;
	using System.Reflection;
	using System.AddIn;
	using System.AddIn.Pipeline;
	using System.AddIn.Contract;
	using Zallevia.Plugin.Contract.Services;
	using Zallevia.Plugin.Hosting.HelperClasses;
	using Zallevia.Plugin.Contract.Annotations;

	public class ICdsFrame3GeneratedAdapter : ICdsFrame3, global::Zallevia.CoDeSys.Contract.View.ICdsFrame2, global::Zallevia.CoDeSys.Contract.View.ICdsFrame, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
			private global::System.AddIn.Pipeline.ContractHandle _handle;
			private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
			private ICdsFrame3GeneratedRemoteObject _remoteObject;
			
			public ICdsFrame3GeneratedAdapter(ICdsFrame3GeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
			{
				_remoteObject = remoteObject;
				_serviceLibrary = serviceLibrary;
				_handle = remoteObject != null ? new global::System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
			}
			public T OpenEditorView<T>(global::System.Guid objectGuid, global::System.Guid factoryGuid, string instanceData, global::System.Guid workspaceInstanceId) where T : class, ICdsEditorView
			{
				if (typeof(T) == typeof(global::System.Windows.FrameworkElement)) 
				{
					return (T)(object)global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<global::System.Windows.FrameworkElement, global::System.AddIn.Contract.INativeHandleContract>((global::System.AddIn.Contract.INativeHandleContract)_remoteObject.OpenEditorView_250298213<T>(objectGuid, factoryGuid, instanceData, workspaceInstanceId), global::System.AddIn.Pipeline.FrameworkElementAdapters.ContractToViewAdapter);
				}
				else
				{
					return _serviceLibrary.CreateAdapterObject<T>(_remoteObject.OpenEditorView_250298213<T>(objectGuid, factoryGuid, instanceData, workspaceInstanceId));
				}
				
			}
			public global::Zallevia.CoDeSys.Contract.View.ICdsView OpenView(global::System.Guid factoryGuid, string instanceData, global::System.Guid workspaceInstanceId)
			{
				return (global::Zallevia.CoDeSys.Contract.View.ICdsView)ICdsViewObjectCreator0.CreateGeneratedAdapter(_remoteObject.OpenView_1826993276(factoryGuid, instanceData, workspaceInstanceId), _serviceLibrary);
				
			}
			public void CloseView(global::System.Guid viewInstanceId)
			{
				_remoteObject.CloseView_1965183000(viewInstanceId);
				
			}
			public global::Zallevia.CoDeSys.Contract.View.ICdsEditorPage GetDeviceEditorPage(global::System.Guid deviceGuid, string pageName, global::System.Guid workspaceInstanceId)
			{
				return (global::Zallevia.CoDeSys.Contract.View.ICdsEditorPage)ICdsEditorPageObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetDeviceEditorPage_390578942(deviceGuid, pageName, workspaceInstanceId), _serviceLibrary);
				
			}
			public void OpenAddDeviceDialog(global::Zallevia.CoDeSys.Contract.AddDeviceMode mode)
			{
				_remoteObject.OpenAddDeviceDialog_1583475305(mode);
				
			}
			public void CloseAddDeviceDialog()
			{
				_remoteObject.CloseAddDeviceDialog_865217230();
				
			}
			public global::Zallevia.CoDeSys.Contract.View.ICdsMainForm MainForm
			{
				get
				{
					return (global::Zallevia.CoDeSys.Contract.View.ICdsMainForm)ICdsMainFormObjectCreator0.CreateGeneratedAdapter(_remoteObject.MainForm, _serviceLibrary);
				}
			}
			public global::Zallevia.Common.Contract.IEventSource<global::Zallevia.CoDeSys.Contract.View.ICdsFrame2, global::Zallevia.CoDeSys.Contract.Events.IOpeningEditorViewEventArgs> OpeningEditorView
			{
				get
				{
					return (global::Zallevia.Common.Contract.IEventSource<global::Zallevia.CoDeSys.Contract.View.ICdsFrame2, global::Zallevia.CoDeSys.Contract.Events.IOpeningEditorViewEventArgs>)(object)global::Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<global::Zallevia.CoDeSys.Contract.View.ICdsFrame2, global::Zallevia.CoDeSys.Contract.Events.IOpeningEditorViewEventArgs>(_remoteObject.OpeningEditorView, _serviceLibrary);
				}
			}
			public bool IsGeneratedPipeElementValid()
			{
				return _remoteObject != null;
			}
			public void Destroy()
			{
				try 
				{
					_handle.Dispose();
				}
				catch (global::System.Exception) 
				{
		
				}
				_remoteObject = null;
			}
			~ICdsFrame3GeneratedAdapter()
			{
				Destroy();
			}
	}
	
	public class ICdsFrame3GeneratedRemoteObject : ContractBase, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
			private ICdsFrame3 _baseObject;
			private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
			private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
			
			public ICdsFrame3GeneratedRemoteObject(ICdsFrame3 baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
			{
				_baseObject = baseObject;
				_serviceLibrary = serviceLibrary;
				this._uiDispatcher = serviceLibrary.DispatcherService;
			}
			public object OpenEditorView_250298213<T>(global::System.Guid objectGuid, global::System.Guid factoryGuid, string instanceData, global::System.Guid workspaceInstanceId) where T : class, global::Zallevia.CoDeSys.Contract.View.ICdsEditorView
			{
				if (typeof(T) == typeof(global::System.Windows.FrameworkElement)) 
				{
					return global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract<global::System.Windows.FrameworkElement, global::Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper>((global::System.Windows.FrameworkElement)(object)((global::Zallevia.CoDeSys.Contract.View.ICdsFrame)_baseObject).OpenEditorView<T>(objectGuid, factoryGuid, instanceData, workspaceInstanceId), (c) => new Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper(Zallevia.Plugin.Hosting.HelperClasses.Env.InvokeUi<System.AddIn.Contract.INativeHandleContract>(c.Dispatcher, () => global::System.AddIn.Pipeline.FrameworkElementAdapters.ViewToContractAdapter(c))));
				}
				else
				{
					return _serviceLibrary.CreateRemoteObject<T>(((global::Zallevia.CoDeSys.Contract.View.ICdsFrame)_baseObject).OpenEditorView<T>(objectGuid, factoryGuid, instanceData, workspaceInstanceId));
				}
				
			}
			public object OpenView_1826993276(global::System.Guid factoryGuid, string instanceData, global::System.Guid workspaceInstanceId)
			{
				return ICdsViewObjectCreator0.CreateGeneratedRemoteObject(((global::Zallevia.CoDeSys.Contract.View.ICdsFrame)_baseObject).OpenView(factoryGuid, instanceData, workspaceInstanceId), _serviceLibrary);
				
			}
			public void CloseView_1965183000(global::System.Guid viewInstanceId)
			{
				((global::Zallevia.CoDeSys.Contract.View.ICdsFrame)_baseObject).CloseView(viewInstanceId);
				
			}
			public object GetDeviceEditorPage_390578942(global::System.Guid deviceGuid, string pageName, global::System.Guid workspaceInstanceId)
			{
				return ICdsEditorPageObjectCreator0.CreateGeneratedRemoteObject(((global::Zallevia.CoDeSys.Contract.View.ICdsFrame)_baseObject).GetDeviceEditorPage(deviceGuid, pageName, workspaceInstanceId), _serviceLibrary);
				
			}
			public void OpenAddDeviceDialog_1583475305(global::Zallevia.CoDeSys.Contract.AddDeviceMode mode)
			{
				((global::Zallevia.CoDeSys.Contract.View.ICdsFrame)_baseObject).OpenAddDeviceDialog(mode);
				
			}
			public void CloseAddDeviceDialog_865217230()
			{
				((global::Zallevia.CoDeSys.Contract.View.ICdsFrame)_baseObject).CloseAddDeviceDialog();
				
			}
			public object MainForm
			{
				get
				{
					return ICdsMainFormObjectCreator0.CreateGeneratedRemoteObject(_baseObject.MainForm, _serviceLibrary);
				}
			}
			public object OpeningEditorView
			{
				get
				{
					return global::Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<global::Zallevia.CoDeSys.Contract.View.ICdsFrame2, global::Zallevia.CoDeSys.Contract.Events.IOpeningEditorViewEventArgs>((object)((global::Zallevia.CoDeSys.Contract.View.ICdsFrame2)_baseObject).OpeningEditorView, _serviceLibrary);
				}
			}
			public bool IsGeneratedPipeElementValid()
			{
				return _baseObject != null;
			}
			protected override void OnFinalRevoke()
			{
				base.OnFinalRevoke();
				var l = (global::System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();
				if (l != null)
				{
					try
					{
						l.Unregister(this);
					}
					catch
					{
					}
			
					var mi = l.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
					if (mi != null)
					{
						// cancel leasing
						mi.Invoke(l, null);
					}
				}
			}
	}
}
