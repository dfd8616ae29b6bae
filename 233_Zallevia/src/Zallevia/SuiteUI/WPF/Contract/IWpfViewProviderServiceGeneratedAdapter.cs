using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Threading.Tasks;
using Zallevia.Plugin.Contract.Services;
using System.Resources;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.SuiteUI.WPF.Contract
{
	/// <summary>
	/// Host side of the view provider; each async call hands a completion source to the remote
	/// object and returns its task.
	/// </summary>
	public class IWpfViewProviderServiceGeneratedAdapter : IWpfViewProviderService, IDisposable, IGeneratedTypesBase
	{
		private ContractHandle _handle;
		private ServiceTypeLibrary _serviceLibrary;
		private IWpfViewProviderServiceGeneratedRemoteObject _remoteObject;

		public IWpfViewProviderServiceGeneratedAdapter(IWpfViewProviderServiceGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;

			_handle = remoteObject != null
				? new ContractHandle(remoteObject)
				: null;
		}



		//interface types

		public Task<System.Windows.FrameworkElement> GetViewAsync(Guid guid, UInt32 backgroundColor)
		{
			// A NullReferenceException, for example after Destroy cleared the remote object, makes
			// the method return a task faulted with the error.
			try
			{
				RemoteCompletionSource<System.Windows.FrameworkElement> completer = null;
				// Views use a FrameworkElement-specific completion source so the element can be
				// brought across the boundary.
				completer = new FrameworkElementCompletionSource<System.Windows.FrameworkElement>(_serviceLibrary);

				_remoteObject.GetViewAsync(
					guid,
					backgroundColor,
					completer
				);

				return completer.Task;
			}
			catch (NullReferenceException ex)
			{
				// After Destroy the returned Task is faulted with the error.
				return Task.FromException<System.Windows.FrameworkElement>(ex);
			}
		}
		public System.Threading.Tasks.Task SuspendViewAsync(Guid guid)
		{
			try
			{
				RemoteCompletionSource<System.Boolean> completer = null;
				// Suspend, resume and dispose complete with a Boolean result exposed as a plain
				// Task.
				completer = new GeneratedTypesCompletionSource<System.Boolean>(_serviceLibrary);

				_remoteObject.SuspendViewAsync(
					guid, completer
				);

				return completer.Task;
			}
			catch (NullReferenceException ex)
			{
				// After Destroy the returned Task is faulted with the error.
				return System.Threading.Tasks.Task.FromException(ex);
			}
		}
		public System.Threading.Tasks.Task ResumeViewAsync(Guid guid)
		{
			try
			{
				RemoteCompletionSource<System.Boolean> completer = null;
				completer = new GeneratedTypesCompletionSource<System.Boolean>(_serviceLibrary);

				_remoteObject.ResumeViewAsync(
					guid, completer
				);

				return completer.Task;
			}
			catch (NullReferenceException ex)
			{
				// After Destroy the returned Task is faulted with the error.
				return System.Threading.Tasks.Task.FromException(ex);
			}
		}
		public System.Threading.Tasks.Task DisposeViewAsync(Guid guid)
		{
			try
			{
				RemoteCompletionSource<System.Boolean> completer = null;
				completer = new GeneratedTypesCompletionSource<System.Boolean>(_serviceLibrary);

				_remoteObject.DisposeViewAsync(
					guid, completer
				);

				return completer.Task;
			}
			catch (NullReferenceException ex)
			{
				// After Destroy the returned Task is faulted with the error.
				return System.Threading.Tasks.Task.FromException(ex);
			}
		}

		public void Dispose()
		{
			// Disposing the adapter forwards disposal to the remote service; it does not release
			// the handle, which only Destroy does.
			_remoteObject.Dispose_56182074();
		}

		public bool IsGeneratedPipeElementValid()
		{
			return _remoteObject != null;
		}

		/// <summary>
		/// Runs from the finalizer as well, so it must not throw.
		/// </summary>
		public void Destroy()
		{
			try
			{
				_handle.Dispose();
			}
			catch (Exception)
			{
				//should not fail..
			}

			_remoteObject = null;
		}

		~IWpfViewProviderServiceGeneratedAdapter()
		{
			Destroy();
		}
	}
}
