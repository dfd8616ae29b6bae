/*
 * Presents the remote arguments of a command that is about to run as a local
 * ICdsCommandExecutingEventArgs. Besides reading CommandGuid, Canceled and CancelReason through to
 * the remote object, it lets local code call Cancel, which passes the reason to the remote
 * object's suffixed counterpart. A lifetime handle held from construction until Destroy or
 * finalization keeps the remote object reachable.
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
    public class ICdsCommandExecutingEventArgsGeneratedAdapter : ICdsCommandExecutingEventArgs, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private ICdsCommandExecutingEventArgsGeneratedRemoteObject _remoteObject;

        public ICdsCommandExecutingEventArgsGeneratedAdapter(ICdsCommandExecutingEventArgsGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;

            // A null remote object means no handle and an adapter that reports itself invalid.
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }

        /// <summary>
        /// The reason string is passed on unchanged. Whatever cancelling does is decided by the
        /// wrapped object on the far side.
        /// </summary>
        public void Cancel(string reason)
        {
            _remoteObject.Cancel_1752456435(reason);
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
        /// Any exception while disposing the handle is discarded so the reference is still cleared.
        /// After this, Cancel and the getters would dereference a null field.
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
        /// Runs Destroy when the adapter is collected, so the handle is released even if nobody
        /// called it.
        /// </summary>
        ~ICdsCommandExecutingEventArgsGeneratedAdapter()
        {
            Destroy();
        }
    }
}
