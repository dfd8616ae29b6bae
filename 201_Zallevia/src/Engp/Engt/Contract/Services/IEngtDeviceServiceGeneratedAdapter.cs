/*
 * Presents the device service on the calling side by forwarding each scan to a remote object
 * across the add-in boundary. A scan wraps the device and the progress reporter into their remote
 * forms and passes a completion source whose task is handed back to the caller. The caller's
 * cancellation token is mapped to a per-call Guid, which the remote side looks up when Cancel is
 * called. After Destroy clears the remote object, IsGeneratedPipeElementValid returns false and
 * further calls fail.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;
using System.Threading.Tasks;
using System.Threading;

namespace Zallevia.Engp.Engt.Contract.Services
{
	public class IEngtDeviceServiceGeneratedAdapter : Zallevia.Engp.Engt.Contract.Services.IEngtDeviceService , IGeneratedTypesBase
	{

	    /// <summary>
	    /// Holds a lifetime handle on the remote object while this adapter lives; it is null when
	    /// the adapter was built with a null remote object.
	    /// </summary>
	    private ContractHandle _handle;
		private ServiceTypeLibrary _serviceLibrary;
		private IEngtDeviceServiceGeneratedRemoteObject _remoteObject;

		public IEngtDeviceServiceGeneratedAdapter(IEngtDeviceServiceGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
		{
            _remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			_handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
		}

		public System.Threading.Tasks.Task<Zallevia.Engp.Contract.IEngpServiceResultExt<Zallevia.Engt.Contract.EngtTopology.EngtDevice>> ScanEngtGatewayDeviceAsync(Zallevia.Engp.Contract.IEngpDevice engpDevice, Zallevia.Engp.Contract.EngpMethodTarget target, System.IProgress<Zallevia.Engt.Contract.EngtTopology.EngtScanProgress> scanProgress, System.Threading.CancellationToken ct)
		{
            try
            {
			#region ProxyContent

            // A new Guid for each call names this call's token source on the remote side, so
            // concurrent scans can be cancelled one at a time.
            Guid cancellationTokenGuid = Guid.NewGuid();

            // Read once before the remote call: an already cancelled token is sent as this flag,
            // and the remote side then starts with a cancelled source and stores no entry for the
            // Guid.
            bool alreadyCancelled = ct.IsCancellationRequested;
            
		    GeneratedTypesCompletionSource<Zallevia.Engp.Contract.IEngpServiceResultExt<Zallevia.Engt.Contract.EngtTopology.EngtDevice>> completionSource = null;
            
            completionSource = new GeneratedTypesCompletionSource<Zallevia.Engp.Contract.IEngpServiceResultExt<Zallevia.Engt.Contract.EngtTopology.EngtDevice>>(_serviceLibrary);

			
			_remoteObject.ScanEngtGatewayDeviceAsync(
			(engpDevice == null ? null : Zallevia.Engp.Contract.IEngpDeviceObjectCreator0.CreateGeneratedRemoteObject(engpDevice, _serviceLibrary)),
			target,
			(scanProgress == null ? null : new IProgressGeneratedRemoteObject<Zallevia.Engt.Contract.EngtTopology.EngtScanProgress>(scanProgress, _serviceLibrary)),
			completionSource,
            cancellationTokenGuid,
            alreadyCancelled);

            if(!alreadyCancelled)
            {
            // Registered only after the remote call has stored the Guid, so a late cancel finds
            // its entry; if the token was cancelled in between, Register runs the callback at
            // once.
            var registration = ct.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
            // Runs when the task ends in any state, so the token stops holding the callback.
            completionSource.Task.ContinueWith(t => registration.Dispose());
            }

			return completionSource.Task;

			#endregion
            }
            catch(NullReferenceException)
            {
            // A call after Destroy has nulled the remote object lands here and is passed on to the
            // caller as the original exception.
            throw;
            }
		}

		public bool IsGeneratedPipeElementValid ()
		{
			return _remoteObject != null;
		}

		/// <summary>
		/// Errors from disposing the handle are swallowed so the remote object is cleared
		/// regardless; the finalizer calls this too.
		/// </summary>
		public void Destroy ()
		{
			try
			{
				_handle.Dispose();
			}
			catch(Exception)
			{
			}
			_remoteObject = null;
		}
		~IEngtDeviceServiceGeneratedAdapter()
		{
			Destroy();
		}
	}
}
