namespace Zallevia.CoDeSys.Contract.View
{
	using System;
	using System.Windows;
	using System.Windows.Controls;
	using System.AddIn;
	using System.AddIn.Pipeline;
	using System.Threading.Tasks;
	using System.AddIn.Contract;
	using Zallevia.Plugin.Contract.Services;
	using Zallevia.Plugin.Hosting.HelperClasses;
	using Zallevia.Plugin.Contract.Annotations;

	public class ICdsMainFormGeneratedAdapter : ICdsMainForm, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
			private global::System.AddIn.Pipeline.ContractHandle _handle;
			private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
			private ICdsMainFormGeneratedRemoteObject _remoteObject;
			
			public ICdsMainFormGeneratedAdapter(ICdsMainFormGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
			{
				_remoteObject = remoteObject;
				_serviceLibrary = serviceLibrary;
				_handle = remoteObject != null ? new global::System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
			}
			public global::System.Threading.Tasks.Task ShowAsync()
			{
				try
				{
					RemoteCompletionSource<bool> remoteCompletionSource = null;
					remoteCompletionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
					_remoteObject.ShowAsync(remoteCompletionSource);
					return remoteCompletionSource.Task;
				}
				catch (NullReferenceException ex)
				{
					var failed = new TaskCompletionSource<bool>();
					failed.SetException(ex);
					return failed.Task;
				}
				
			}
			public global::System.Threading.Tasks.Task ActivateAsync()
			{
				try
				{
					RemoteCompletionSource<bool> remoteCompletionSource = null;
					remoteCompletionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
					_remoteObject.ActivateAsync(remoteCompletionSource);
					return remoteCompletionSource.Task;
				}
				catch (NullReferenceException ex)
				{
					var failed = new TaskCompletionSource<bool>();
					failed.SetException(ex);
					return failed.Task;
				}
				
			}
			public global::System.Threading.Tasks.Task BringToFrontAsync()
			{
				try
				{
					RemoteCompletionSource<bool> remoteCompletionSource = null;
					remoteCompletionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
					_remoteObject.BringToFrontAsync(remoteCompletionSource);
					return remoteCompletionSource.Task;
				}
				catch (NullReferenceException ex)
				{
					var failed = new TaskCompletionSource<bool>();
					failed.SetException(ex);
					return failed.Task;
				}
				
			}
			public global::System.Threading.Tasks.Task HideAsync()
			{
				try
				{
					RemoteCompletionSource<bool> remoteCompletionSource = null;
					remoteCompletionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
					_remoteObject.HideAsync(remoteCompletionSource);
					return remoteCompletionSource.Task;
				}
				catch (NullReferenceException ex)
				{
					var failed = new TaskCompletionSource<bool>();
					failed.SetException(ex);
					return failed.Task;
				}
				
			}
			public global::System.Threading.Tasks.Task OpenDevicesViewAsync(global::System.Guid[] guidsToSelect)
			{
				try
				{
					RemoteCompletionSource<bool> remoteCompletionSource = null;
					remoteCompletionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
					_remoteObject.OpenDevicesViewAsync(guidsToSelect, remoteCompletionSource);
					return remoteCompletionSource.Task;
				}
				catch (NullReferenceException ex)
				{
					var failed = new TaskCompletionSource<bool>();
					failed.SetException(ex);
					return failed.Task;
				}
				
			}
			public bool Visible
			{
				get
				{
					return _remoteObject.Visible;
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
			~ICdsMainFormGeneratedAdapter()
			{
				Destroy();
			}
	}
}
