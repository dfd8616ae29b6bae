/*
 * Host-side IRestService that forwards requests to a remote object. RequestAsync creates a
 * completion source, hands it to the remote RequestAsync, and returns that source's Task, so the
 * result arrives when the remote side completes it. Destroy disposes the contract handle and
 * clears the remote reference; the finalizer calls Destroy, and IsGeneratedPipeElementValid
 * reports false once the reference is null.
 */
using System;

using System.AddIn.Pipeline;
using System.Windows;
using System.Threading.Tasks;
using Zallevia.Rest.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.Rest.Contract
{
    public class IRestServiceGeneratedAdapter: IRestService, 
                                                  IGeneratedTypesBase
    {
        ContractHandle _handle;
        ServiceTypeLibrary _serviceLibrary;

        IRestServiceGeneratedRemoteObject _remoteObject;

        public IRestServiceGeneratedAdapter(IRestServiceGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // A null remote object is accepted; the handle then stays null and
            // IsGeneratedPipeElementValid returns false.
            _handle = remoteObject == null ? null : new ContractHandle(remoteObject);
        }

        public Task<ResponseData> RequestAsync(RequestData requestData)
        {
			try
			{
                RemoteCompletionSource<ResponseData> remoteCompletion = null;
                // FrameworkElementCompletionSource is chosen only when ResponseData is
                // FrameworkElement itself; every other type uses GeneratedTypesCompletionSource.
                if (typeof(ResponseData) == typeof(FrameworkElement))
                    remoteCompletion = new FrameworkElementCompletionSource<ResponseData>(_serviceLibrary);
                else remoteCompletion = new GeneratedTypesCompletionSource<ResponseData>(_serviceLibrary);
            
                _remoteObject.RequestAsync(requestData, remoteCompletion);
                return remoteCompletion.Task;
            }
			catch (NullReferenceException ex)
			{
				// After Destroy clears the remote object, calls land here and return a faulted task
				// carrying the exception rather than throwing.
				var failed = new TaskCompletionSource<ResponseData>();
				failed.SetException(ex);
				return failed.Task;
			}
        }

        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject!=null;
        }

        public void Destroy()
        {
            try
            {
                // Exceptions are swallowed, including from a null handle or a second Destroy, so
                // neither Destroy nor the finalizer throws.
                _handle.Dispose();
            }
            catch (Exception)
            {}

            _remoteObject = null;
        }

        /// <summary>
        /// Releases the handle if the adapter is collected without Destroy having been called.
        /// </summary>
        ~IRestServiceGeneratedAdapter()
        {
            Destroy();
        }
    }
}
