/*
 * Presents the remote arguments of a finished command as a local ICdsCommandExecutedEventArgs.
 * CommandGuid, Canceled and CancelReason are read through to the remote object on every access,
 * with no caching. A lifetime handle taken in the constructor keeps the remote object reachable
 * until Destroy or the finalizer disposes it and clears the reference.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using Zallevia.CoDeSys.Contract;
using Zallevia.CoDeSys.Contract.Command;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.CoDeSys.Contract.Command
{
    public class ICdsCommandExecutedEventArgsGeneratedAdapter : ICdsCommandExecutedEventArgs, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private ICdsCommandExecutedEventArgsGeneratedRemoteObject _remoteObject;

        public ICdsCommandExecutedEventArgsGeneratedAdapter(ICdsCommandExecutedEventArgsGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;

            // With a null remote object no handle is taken, and IsGeneratedPipeElementValid
            // reports false immediately.
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }

        public Guid CommandGuid
        {
            get
            {
                return _remoteObject.CommandGuid;
            }
        }


        public bool Canceled
        {
            get
            {
                return _remoteObject.Canceled;
            }
        }


        public string CancelReason
        {
            get
            {
                return _remoteObject.CancelReason;
            }
        }


        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        /// <summary>
        /// Exceptions from disposing the handle are swallowed so the reference is always cleared.
        /// The property getters must not be used afterwards, because they dereference the cleared
        /// field.
        /// </summary>
        public void Destroy()
        {
            try
            {
                _handle.Dispose();
            }
            catch (Exception)
            {

            }

            _remoteObject = null;
        }

        /// <summary>
        /// Runs Destroy at collection so the handle is released even without an explicit call.
        /// </summary>
        ~ICdsCommandExecutedEventArgsGeneratedAdapter()
        {
            Destroy();
        }
    }
}
