/*
 * Presents a remote set of command-manager events as a local ICdsCommandManagerEvents. The remote
 * side exposes CommandExecuted and CommandExecuting only as untyped objects. Each getter here
 * hands that object to IEventSourceObjectCreator2, which builds an event source typed for sender
 * ICdsCommandManager and the matching argument interface. Lifetime works as in the other adapters:
 * a handle is taken at construction and released by Destroy or the finalizer.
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
    public class ICdsCommandManagerEventsGeneratedAdapter : ICdsCommandManagerEvents, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private ICdsCommandManagerEventsGeneratedRemoteObject _remoteObject;

        public ICdsCommandManagerEventsGeneratedAdapter(ICdsCommandManagerEventsGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;

            // A null remote object yields no handle and an adapter that reports itself invalid.
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }


        /// <summary>
        /// Each read fetches the remote property again and calls the creator again. The resulting
        /// event source is not stored in this adapter.
        /// </summary>
        public Zallevia.Common.Contract.IEventSource<ICdsCommandManager, ICdsCommandExecutedEventArgs> CommandExecuted
        {
            get
            {
                return (Zallevia.Common.Contract.IEventSource<ICdsCommandManager, ICdsCommandExecutedEventArgs>)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<ICdsCommandManager, ICdsCommandExecutedEventArgs>(_remoteObject.CommandExecuted, _serviceLibrary);
            }
        }


        /// <summary>
        /// Built the same way as CommandExecuted but typed for ICdsCommandExecutingEventArgs. The
        /// two event sources are adapted independently of each other.
        /// </summary>
        public Zallevia.Common.Contract.IEventSource<ICdsCommandManager, ICdsCommandExecutingEventArgs> CommandExecuting
        {
            get
            {
                return (Zallevia.Common.Contract.IEventSource<ICdsCommandManager, ICdsCommandExecutingEventArgs>)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<ICdsCommandManager, ICdsCommandExecutingEventArgs>(_remoteObject.CommandExecuting, _serviceLibrary);
            }
        }


        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        /// <summary>
        /// Swallows any failure from disposing the handle so the reference is cleared regardless.
        /// The event-source getters must not be used afterwards.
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
        /// Calls Destroy at collection so the handle is released even without an explicit call.
        /// </summary>
        ~ICdsCommandManagerEventsGeneratedAdapter()
        {
            Destroy();
        }
    }
}
