/*
 * Gives the tool side an IHostInfoService whose parameter lookups and Language property are read
 * through an IHostInfoServiceGeneratedRemoteObject. Destroy, which the finalizer also runs,
 * releases the contract handle and drops the remote reference.
 */
using Zallevia.Plugin.Contract.Services;
using System;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Globalization;

namespace Zallevia.Tool.Contract
{
    public class IHostInfoServiceGeneratedAdapter : IHostInfoService, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IHostInfoServiceGeneratedRemoteObject _remoteObject;

        public IHostInfoServiceGeneratedAdapter(IHostInfoServiceGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject == null ? null : new ContractHandle(remoteObject);
        }

        public KeyValuePair<string, object>[] GetParameters()
        {
            return _remoteObject.GetParameters_2028166528();
        }

        public object GetParameter(string name)
        {
            return _remoteObject.GetParameter_1404987850(name);
        }

        /// <summary>
        /// Read from the remote side on every access, not cached. After Destroy it throws
        /// NullReferenceException.
        /// </summary>
        public CultureInfo Language => _remoteObject.Language;

        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        public void Destroy()
        {
            try
            {
                // A null _handle, left when the remote object was null, throws here; that
                // exception is swallowed along with any others.
                _handle.Dispose();
            }
            catch (Exception)
            {
            }
            _remoteObject = null;
        }

        ~IHostInfoServiceGeneratedAdapter()
        {
            Destroy();
        }
    }
}
