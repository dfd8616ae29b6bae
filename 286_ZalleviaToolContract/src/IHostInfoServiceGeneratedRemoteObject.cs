/*
 * Holds an IHostInfoService on the implementing side and exposes its parameters and language to
 * IHostInfoServiceGeneratedAdapter, passing each call straight to the base object. OnFinalRevoke
 * ends the object's remoting lease once the last contract reference is revoked.
 */
using Zallevia.Plugin.Contract.Services;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Zallevia.Tool.Contract
{
    public class IHostInfoServiceGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private IHostInfoService _baseObject;

        private ServiceTypeLibrary _serviceLibrary;

        private readonly IDispatcherService _uiDispatcher;

        public IHostInfoServiceGeneratedRemoteObject(IHostInfoService baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            // DispatcherService is read eagerly, so a null serviceLibrary throws during
            // construction.
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public KeyValuePair<string, object>[] GetParameters_2028166528()
        {
            return _baseObject.GetParameters();
        }

        public object GetParameter_1404987850(string name)
        {
            return _baseObject.GetParameter(name);
        }

        public CultureInfo Language
        {
            get { return _baseObject.Language; }
        }

        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            // A null lease means the object has no lifetime registration to end.
            System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
            if (lease == null)
            {
                return;
            }

            try
            {
                // Failures here are swallowed so that the cancel step still runs.
                lease.Unregister(this);
            }
            catch
            {
            }

            // Finds a non-public instance method named Cancel on the lease's runtime type by
            // reflection and invokes it if present.
            lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault((info) => info.Name == "Cancel")?.Invoke(lease, null);
        }
    }
}
