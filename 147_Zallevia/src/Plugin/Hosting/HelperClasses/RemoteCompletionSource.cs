using System;
using System.AddIn.Pipeline;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Lifetime;
using System.Threading.Tasks;

namespace Zallevia.Plugin.Hosting.HelperClasses
{
    /// <summary>
    /// Similar to TaskCompletionSource but provides conversion from AddIn object to Plugin object if
    /// needed.
    /// </summary>
    public class RemoteCompletionSource<T> : ContractBase
    {
        /// <summary>
        /// U is passed through so that subclasses can pick the adapter for the element type; the
        /// base implementation ignores it.
        /// </summary>
        public void SetResult<U>(object result)
        {
            SetResultInternal<U>(result);
        }

        /// <summary>
        /// Override this if you want custom behaviour.
        /// </summary>
        /// <param name="result">The result object to process.</param>
        protected virtual void SetResultInternal<U>(object result)
        {
            // The direct cast throws an InvalidCastException if the remote object does not already
            // have type T.
            TaskCompletionSource.SetResult((T) result);
        }

        public void SetException(Exception[] exception)
        {
            // TaskCompletionSource accepts only one completion, so a second call to any Set method
            // throws InvalidOperationException.
            TaskCompletionSource.SetException(exception);
        }

        public void SetCanceled()
        {
            TaskCompletionSource.SetCanceled();
        }

        protected TaskCompletionSource<T> TaskCompletionSource { get; private set; } =
            new TaskCompletionSource<T>();

        /// <summary>
        /// Callers await this task; it completes only through one of the Set methods.
        /// </summary>
        public Task<T> Task => TaskCompletionSource.Task;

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
            // When no lease exists, GetLifetimeService returns null, so there is nothing to
            // release.
            var ourLifetimeService = (ILease) GetLifetimeService();
            if (ourLifetimeService == null) return;

            try
            {
                ourLifetimeService.Unregister(this);
                var methodInfos = ourLifetimeService.GetType()
                    .GetMethods(BindingFlags.NonPublic | BindingFlags.Instance);
                // The non-public Cancel is located by name; if it is missing, the revoke completes
                // without cancelling the lease.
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
