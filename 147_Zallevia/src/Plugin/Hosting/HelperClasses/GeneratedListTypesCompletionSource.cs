using Zallevia.Plugin.Contract.Services;

namespace Zallevia.Plugin.Hosting.HelperClasses
{
    /// <summary>
    /// Provision of new types in method parametes or return values.
    /// This is a new generated type defined by the GeneratedTypes POCO generation.
    /// IMPORTANT: Add a templated Of<T> implementation with the new type for your usage
    /// in the according adapter file (see ATPService) or utilize the one in the core.
    /// </summary>
    public class GeneratedListTypesCompletionSource<T> : RemoteCompletionSource<T>
    {
        private ServiceTypeLibrary _serviceLibrary;

        public GeneratedListTypesCompletionSource(ServiceTypeLibrary serviceLibrary)
        {
            // This must not be null, because it is used without a check on every result.
            _serviceLibrary = serviceLibrary;
        }

        protected override void SetResultInternal<U>(object result)
        {
            // U is the element type of the list, and it selects which adapter CreateListAdapter
            // builds.
            var adapterObject = _serviceLibrary.CreateListAdapter<U>(result);
            TaskCompletionSource.SetResult((T) adapterObject);
        }
    }
}
