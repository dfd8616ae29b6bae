/*
 * Carries the command manager's executing and executed events across the add-in pipeline. A
 * RemoteObject holds the subscriber's EventHandler and the
 * ICdsCommandManagerEventsGeneratedAdapter it reports as sender. An Adapter wraps that
 * RemoteObject on the raising side, and its Handler method has the EventHandler signature, so it
 * can be attached to the event. When the event fires, Handler turns the args into their generated
 * remote object, and the RemoteObject's Invoke turns them back into an adapter and calls the
 * stored handler. Disposing a RemoteObject clears its handler and sender so later Invoke calls do
 * nothing, and removes it as sponsor of its own remoting lease.
 */
namespace Zallevia.CoDeSys.Contract.Command {
    /// <summary>
    /// Raising-side wrapper for the executed event; it keeps the RemoteObject reachable through
    /// _handle for as long as the adapter itself is alive.
    /// </summary>
    public class CommandExecutedICdsCommandManagerEventsEventGeneratedAdapter {
        private readonly CommandExecutedICdsCommandManagerEventsEventGeneratedRemoteObject _wrappedObject;
        private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        /// <summary>
        /// Holds a lifetime token on the wrapped contract so it is not revoked while this adapter
        /// holds it; stays null when the constructor is given null.
        /// </summary>
        private System.AddIn.Pipeline.ContractHandle _handle;
        public CommandExecutedICdsCommandManagerEventsEventGeneratedAdapter(CommandExecutedICdsCommandManagerEventsEventGeneratedRemoteObject wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            this._wrappedObject = wrappedObject;
            this._serviceLibrary = serviceLibrary;
            if ((wrappedObject != null)) {
                this._handle = new System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }
        /// <summary>
        /// The sender argument is ignored, because the receiving side reports its own stored sender
        /// instead. The args are converted by ICdsCommandExecutedEventArgsObjectCreator0, and the
        /// cast accepts either a remote object of the matching type or null.
        /// </summary>
        public void Handler(object sender, Zallevia.CoDeSys.Contract.Command.ICdsCommandExecutedEventArgs args) {
            this._wrappedObject.Invoke(((Zallevia.CoDeSys.Contract.Command.ICdsCommandExecutedEventArgsGeneratedRemoteObject)(Zallevia.CoDeSys.Contract.Command.ICdsCommandExecutedEventArgsObjectCreator0.CreateGeneratedRemoteObject(args, this._serviceLibrary))));
        }
    }
    
    public class CommandExecutingICdsCommandManagerEventsEventGeneratedAdapter {
        private readonly CommandExecutingICdsCommandManagerEventsEventGeneratedRemoteObject _wrappedObject;
        private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private System.AddIn.Pipeline.ContractHandle _handle;
        public CommandExecutingICdsCommandManagerEventsEventGeneratedAdapter(CommandExecutingICdsCommandManagerEventsEventGeneratedRemoteObject wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            this._wrappedObject = wrappedObject;
            this._serviceLibrary = serviceLibrary;
            if ((wrappedObject != null)) {
                this._handle = new System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }
        /// <summary>
        /// Takes the same path as the executed adapter's Handler, but uses the creator for
        /// executing args.
        /// </summary>
        public void Handler(object sender, Zallevia.CoDeSys.Contract.Command.ICdsCommandExecutingEventArgs args) {
            this._wrappedObject.Invoke(((Zallevia.CoDeSys.Contract.Command.ICdsCommandExecutingEventArgsGeneratedRemoteObject)(Zallevia.CoDeSys.Contract.Command.ICdsCommandExecutingEventArgsObjectCreator0.CreateGeneratedRemoteObject(args, this._serviceLibrary))));
        }
    }
    
    /// <summary>
    /// Receiving-side end that owns the subscriber's delegate; as a ContractBase it is passed
    /// across the pipeline by reference, not by copy.
    /// </summary>
    public class CommandExecutedICdsCommandManagerEventsEventGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, System.IDisposable {
        private Zallevia.CoDeSys.Contract.Command.ICdsCommandManagerEventsGeneratedAdapter _wrappedObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private System.EventHandler<Zallevia.CoDeSys.Contract.Command.ICdsCommandExecutedEventArgs> _eventHandler;
        public CommandExecutedICdsCommandManagerEventsEventGeneratedRemoteObject(Zallevia.CoDeSys.Contract.Command.ICdsCommandManagerEventsGeneratedAdapter wrappedObject, System.EventHandler<Zallevia.CoDeSys.Contract.Command.ICdsCommandExecutedEventArgs> eventHandler, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            this._wrappedObject = wrappedObject;
            this._eventHandler = eventHandler;
            this._serviceLibrary = serviceLibrary;
        }
        /// <summary>
        /// Rebuilds a local ICdsCommandExecutedEventArgs view from the remote args, then calls the
        /// handler with _wrappedObject as sender. The conversion runs before the null check, so it
        /// happens even when no handler is left.
        /// </summary>
        public void Invoke(Zallevia.CoDeSys.Contract.Command.ICdsCommandExecutedEventArgsGeneratedRemoteObject eventArgsRemoteObject) {
            Zallevia.CoDeSys.Contract.Command.ICdsCommandExecutedEventArgs eventArgs = ((Zallevia.CoDeSys.Contract.Command.ICdsCommandExecutedEventArgs)(Zallevia.CoDeSys.Contract.Command.ICdsCommandExecutedEventArgsObjectCreator0.CreateGeneratedAdapter(eventArgsRemoteObject, this._serviceLibrary)));
            if ((this._eventHandler != null)) {
                this._eventHandler(this._wrappedObject, eventArgs);
            }
        }
        public void Dispose() {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Only the disposing path does any work. Clearing _eventHandler makes further Invoke calls
        /// no-ops. The lease step then removes this object as a sponsor of its own lease and
        /// returns early when there is no lease. Any exception from Unregister is swallowed, so
        /// Dispose does not throw from here.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                this._eventHandler = null;
                this._wrappedObject = null;
                System.Runtime.Remoting.Lifetime.ILease lease = ((System.Runtime.Remoting.Lifetime.ILease)(this.GetLifetimeService()));
                if ((lease == null)) {
                    return;
                }
                try {
                    lease.Unregister(this);
                }
                catch (System.Exception) {
                }
            }
        }
    }
    
    /// <summary>
    /// Twin of the executed RemoteObject for the executing event; Invoke and Dispose follow the
    /// same steps with ICdsCommandExecutingEventArgs.
    /// </summary>
    public class CommandExecutingICdsCommandManagerEventsEventGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, System.IDisposable {
        private Zallevia.CoDeSys.Contract.Command.ICdsCommandManagerEventsGeneratedAdapter _wrappedObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private System.EventHandler<Zallevia.CoDeSys.Contract.Command.ICdsCommandExecutingEventArgs> _eventHandler;
        public CommandExecutingICdsCommandManagerEventsEventGeneratedRemoteObject(Zallevia.CoDeSys.Contract.Command.ICdsCommandManagerEventsGeneratedAdapter wrappedObject, System.EventHandler<Zallevia.CoDeSys.Contract.Command.ICdsCommandExecutingEventArgs> eventHandler, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            this._wrappedObject = wrappedObject;
            this._eventHandler = eventHandler;
            this._serviceLibrary = serviceLibrary;
        }
        public void Invoke(Zallevia.CoDeSys.Contract.Command.ICdsCommandExecutingEventArgsGeneratedRemoteObject eventArgsRemoteObject) {
            Zallevia.CoDeSys.Contract.Command.ICdsCommandExecutingEventArgs eventArgs = ((Zallevia.CoDeSys.Contract.Command.ICdsCommandExecutingEventArgs)(Zallevia.CoDeSys.Contract.Command.ICdsCommandExecutingEventArgsObjectCreator0.CreateGeneratedAdapter(eventArgsRemoteObject, this._serviceLibrary)));
            if ((this._eventHandler != null)) {
                this._eventHandler(this._wrappedObject, eventArgs);
            }
        }
        public void Dispose() {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                this._eventHandler = null;
                this._wrappedObject = null;
                System.Runtime.Remoting.Lifetime.ILease lease = ((System.Runtime.Remoting.Lifetime.ILease)(this.GetLifetimeService()));
                if ((lease == null)) {
                    return;
                }
                try {
                    lease.Unregister(this);
                }
                catch (System.Exception) {
                }
            }
        }
    }
}
