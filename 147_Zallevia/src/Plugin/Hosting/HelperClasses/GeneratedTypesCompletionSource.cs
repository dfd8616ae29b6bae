using Zallevia.Plugin.Contract.Services;

namespace Zallevia.Plugin.Hosting.HelperClasses
{
    /// <summary>
    /// Provision of new types in method parametes or return values.
    /// This is a new generated type defined by the GeneratedTypes POCO generation.
    /// IMPORTANT: Add a templated Of<T> implementation with the new type for your usage
    /// in the according adapter file (see ATPService)
    /// </summary>
    public class GeneratedTypesCompletionSource<T> : RemoteCompletionSource<T>
    {
        private ServiceTypeLibrary _serviceLibrary;

        public GeneratedTypesCompletionSource(ServiceTypeLibrary serviceLibrary)
        {
            // The library is required; SetResultInternal dereferences it without checking for
            // null.
            _serviceLibrary = serviceLibrary;
        }

        protected override void SetResultInternal<U>(object result)
        {
            // Wraps the remote object in a local adapter before completing; the cast below fails
            // if the adapter is not of type T.
            var adapterObject = _serviceLibrary.CreateAdapterFromRemoteObject(result);
            TaskCompletionSource.SetResult((T) adapterObject);
        }
    }
}
