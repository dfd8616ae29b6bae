using System;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.Plugin.Hosting.HelperClasses
{
    /// <summary>
    /// Provision of new types in method parametes or return values.
    /// This is a new generated type defined by the GeneratedTypes POCO generation.
    /// IMPORTANT: Add a templated Of<T> implementation with the new type for your usage
    /// in an according adapter file (see ATPService for example).
    /// </summary>
    public class IProgressGeneratedRemoteObject<T> : ContractBase
    {
        private readonly IProgress<T> _progress;
        private readonly ServiceTypeLibrary _serviceLibrary;

        public IProgressGeneratedRemoteObject(IProgress<T> progress, ServiceTypeLibrary serviceLibrary)
        {
            _progress = progress;
            _serviceLibrary = serviceLibrary;
        }

        /// <summary>
        /// Each reported value is adapted from its remote form to T before it is forwarded; the
        /// cast fails if the adapter is not a T.
        /// </summary>
        public new void Report(object value)
            => _progress.Report((T) _serviceLibrary.CreateAdapterFromRemoteObject(value));
    }

    /// <summary>
    /// Provision of new types in method parametes or return values.
    /// This is a new generated type defined by the GeneratedTypes POCO generation.
    /// IMPORTANT: Add a templated Of<T> implementation with the new type for your usage
    /// in an according adapter file (see ATPService for example).
    /// </summary>
    public class IProgressGeneratedAdapter<T> : IProgress<T>
    {
        private ContractHandle _handle;
        private readonly IProgressGeneratedRemoteObject<T> _remoteObject;
        private readonly ServiceTypeLibrary _serviceLibrary;

        public IProgressGeneratedAdapter(IProgressGeneratedRemoteObject<T> remoteObject,
            ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            if (_remoteObject != null)
            {
                // The handle keeps the remote progress object acquired for as long as this adapter
                // is alive.
                _handle = new ContractHandle(_remoteObject);
            }
        }

        public new void Report(T value)
            => _remoteObject.Report(_serviceLibrary.CreateRemoteObject<T>(value));
    }

}
