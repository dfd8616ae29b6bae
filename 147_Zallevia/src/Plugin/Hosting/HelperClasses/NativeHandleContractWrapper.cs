using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Lifetime;

namespace Zallevia.Plugin.Hosting.HelperClasses
{
    /// <summary>
    /// Extended implementation of INativeHandleContract that provides more stability against the
    /// premature lifetime expiry of remote objects in the .Net Remoting infrastructure.
    /// </summary>
    public class NativeHandleContractWrapper : ContractBase, INativeHandleContract
    {
        /// <summary>
        /// Every member delegates to this contract, which is never replaced after construction.
        /// </summary>
        private readonly INativeHandleContract _source;

        /// <summary>
        /// The source is stored as given; a null source is only detected later by
        /// IsGeneratedPipeElementValid.
        /// </summary>
        public NativeHandleContractWrapper(INativeHandleContract source)
        {
            _source = source;
        }

        public IntPtr GetHandle()
        {
            return _source.GetHandle();
        }

        public int GetRemoteHashCode()
        {
            return _source.GetRemoteHashCode();
        }

        public IContract QueryContract(string contractIdentifier)
        {
            return _source.QueryContract(contractIdentifier);
        }

        public bool RemoteEquals(IContract contract)
        {
            return _source.RemoteEquals(contract);
        }

        public string RemoteToString()
        {
            return _source.RemoteToString();
        }

        /// <summary>
        /// Provides additional protection for INativeHandleContracts against the premature lifetime expiry
        /// of remote objects in the .Net Remoting infrastructure.
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
            // The wrapper reports itself valid as long as it still holds a source, regardless of
            // the remote state of that source.
            return _source != null;
        }

        /// <summary>
        /// Clean up and unregister lifetime lease, when the contract has been revoked.
        /// Avoids a memory leak in .Net Remoting.
        /// </summary>
        /// <remarks>
        /// The reason for using reflection on the lifetimeService is that there is no stock way to support
        /// this kind of lease invalidation by the public API.
        /// </remarks>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            // GetLifetimeService returns null when no lease was set up for this object, in which
            // case there is nothing to release.
            var ourLifetimeService = (ILease) GetLifetimeService();
            if (ourLifetimeService == null) return;

            try
            {
                // Unregistering first detaches this object as a sponsor before the lease itself is
                // cancelled.
                ourLifetimeService.Unregister(this);
                var methodInfos = ourLifetimeService.GetType()
                    .GetMethods(BindingFlags.NonPublic | BindingFlags.Instance);
                // The lease type exposes no public cancel operation, so the non-public method is
                // looked up by name; if it is absent, nothing is invoked.
                var cancelMethod = methodInfos?.FirstOrDefault(mi => mi.Name == "Cancel");
                cancelMethod?.Invoke(ourLifetimeService, null);
            }
            catch
            {
                // Not much we can do. Leak the lease object and hope we can finish before it bites us.
            }
        }
    }
}
