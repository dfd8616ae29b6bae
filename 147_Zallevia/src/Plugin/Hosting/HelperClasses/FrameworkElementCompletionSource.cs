using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Windows;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.Plugin.Hosting.HelperClasses
{
    /// <summary>
    /// Specialized completion source that converts a contract into a wpf framework element and
    /// ensures that the control is accessed on the UI thread of the plugin.
    /// </summary>
    public class FrameworkElementCompletionSource<T> : RemoteCompletionSource<T>
    {
        private ServiceTypeLibrary _serviceLibrary;

        public FrameworkElementCompletionSource(ServiceTypeLibrary serviceLibrary)
        {
            _serviceLibrary = serviceLibrary;
        }

        protected override void SetResultInternal<U>(object result)
        {
            // With no dispatcher service there is no UI thread to marshal to, so the conversion
            // runs on the calling thread.
            if (_serviceLibrary.DispatcherService == null || _serviceLibrary.DispatcherService.CheckAccess())
            {
                // The cache returns the same view for the same contract, so repeated results do
                // not create duplicate elements.
                var adapterObject =
                    ServiceTypeLibrary.GlobalViewCache
                        .GetCachedContractToView<FrameworkElement, INativeHandleContract>(
                            (INativeHandleContract) result, FrameworkElementAdapters.ContractToViewAdapter);

                // Casting through object is required because the compiler cannot convert
                // FrameworkElement directly to a generic T.
                TaskCompletionSource.SetResult((T) (object) adapterObject);
            }
            else
            {
                // The call is posted asynchronously, so this method returns before the task
                // completes. An exception inside the delegate is passed on to the
                // TaskCompletionSource.
                _serviceLibrary.DispatcherService.InvokeAsync<int>(() =>
                {
                    // Access to FrameworkElement needs to be called from the thread that created the FrameworkElement
                    // see: https://msdn.microsoft.com/en-us/library/windows/desktop/ms741421(v=vs.85).aspx
                    // -> "if your FrameworkElement overload operates on GUI elements you should ensure that the calling
                    //    thread is the one that created the GUI element"
                    try
                    {
                        var adapterObject =
                            ServiceTypeLibrary.GlobalViewCache
                                .GetCachedContractToView<FrameworkElement, INativeHandleContract>(
                                    (INativeHandleContract) result, FrameworkElementAdapters.ContractToViewAdapter);

                        TaskCompletionSource.SetResult((T) (object) adapterObject);
                    }
                    catch (System.Exception ex)
                    {
                        TaskCompletionSource.TrySetException(ex);
                    }
                    // The return value is only there to satisfy the generic InvokeAsync overload
                    // and is otherwise ignored.
                    return 1;
                });
            }
        }
    }
}
