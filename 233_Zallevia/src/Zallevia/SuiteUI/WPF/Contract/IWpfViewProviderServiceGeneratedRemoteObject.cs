using System;
using System.Reflection;
using System.AddIn.Pipeline;
using System.Windows;
using System.Linq;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;


namespace Zallevia.SuiteUI.WPF.Contract
{



	/// <summary>
	/// Contract-side wrapper that forwards view requests from across the boundary to the wrapped
	/// IWpfViewProviderService, reporting each result through a RemoteCompletionSource.
	/// </summary>
	public class IWpfViewProviderServiceGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
	{
	    private IWpfViewProviderService _baseObject;
	    private ServiceTypeLibrary _serviceLibrary;
		private readonly IDispatcherService _uiDispatcher;
		
        public IWpfViewProviderServiceGeneratedRemoteObject(IWpfViewProviderService baseObject, ServiceTypeLibrary serviceLibrary)
		{
		    _baseObject = baseObject;
		    _serviceLibrary = serviceLibrary;
		    _uiDispatcher = serviceLibrary.DispatcherService;
		}
		/// <summary>
		/// The call runs through the cross-boundary task executer so the result, or a failure,
		/// reaches the caller only via completionSource.
		/// </summary>
		public void GetViewAsync(Guid guid, uint backgroundColor, RemoteCompletionSource<FrameworkElement> completionSource)
		{
 CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.GetViewAsync(guid, backgroundColor), completionSource, _serviceLibrary);
		}

		public void SuspendViewAsync(Guid guid, RemoteCompletionSource<bool> completionSource)
		{
 CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.SuspendViewAsync(guid), completionSource, _serviceLibrary);
		}

		public void ResumeViewAsync(Guid guid, RemoteCompletionSource<bool> completionSource)
		{
 CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.ResumeViewAsync(guid), completionSource, _serviceLibrary);
		}

		public void DisposeViewAsync(Guid guid, RemoteCompletionSource<bool> completionSource)
		{
 CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.DisposeViewAsync(guid), completionSource, _serviceLibrary);
		}

		

		public void Dispose_56182074()
		{
 _baseObject.Dispose();
		}

		/// <summary>
		/// A null wrapped service makes this element invalid, and the object creators then return
		/// null instead of it.
		/// </summary>
		public bool IsGeneratedPipeElementValid()
		{
 			return _baseObject != null;
		}

		/// <summary>
		/// Runs once the last reference over the boundary is revoked; the lease cleanup must follow
		/// the base call.
		/// </summary>
		protected override void OnFinalRevoke()
		{
 			base.OnFinalRevoke();
			var lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
			// No lease means no remote lifetime was set up, so there is nothing to release.
			if (lease == null) return;

			// Unregistering is best effort; a failure here must not stop the sponsor cancel below.
			try
			{
			    lease.Unregister(this);
			}
			catch
			{
			    
			}

			//reset all leases back to original state so that a new subscription is possible at the host.
			//We do neither know wether the client lost connection or the host lost connection
			//Even if the subscription is not alive anymore, the host still knows about the lease
			//We need to find and cancel the sponsor of the lease to remove it at the host's side

			var cancelMethod = lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
			// Cancel is found by reflection as a non-public member; if absent, the lease is left
			// as it is.
			cancelMethod?.Invoke(lease, null);

		}
	}
	
}
