// Written for this build from its callers (the drive comm manager and the plug-ins' comm managers use MethodList,
// GetCommunicationMethod, ExecuteSyncCustomMethod, ExecuteSyncMethod, the asynchronous and cyclic calls and override
// the lifecycle members): the first commit holds no declaration. The methods come from the plug-in's channel file;
// they run through a communication channel, one at a time.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Zallevia.Common.Parameter;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Communication.CommunicationObjectsInterface;

namespace Zallevia.TORNETOR.PlugInBase
{
    /// <summary>Result of a method run synchronously: whether it ended with an error or a timeout.</summary>
    public class SyncMethodCallResult
    {
        public SyncMethodCallResult(ErrorDescription errorDescription)
        {
            ErrorDescription = errorDescription;
        }

        public ErrorDescription ErrorDescription { get; private set; }

        public bool Timeout
        {
            get { return ErrorDescription != null && ErrorDescription.ErrorSeverity == DriverErrorSeverity.WarningTimeOut; }
        }

        public bool Error
        {
            get { return ErrorDescription != null && !Timeout; }
        }

        public bool Success
        {
            get { return ErrorDescription == null; }
        }

        /// <summary>The data the method received (the text of its Data events; empty if none).</summary>
        public string Answer { get; internal set; } = string.Empty;
    }

}

// The plug-ins name the list by its full name in the communication namespace.
namespace Zallevia.TORNETOR.PlugInBase.Communication
{
    using System.Collections.Generic;
    using System.Linq;
    using Zallevia.TORNETOR.PlugInBase.Communication.CommunicationObjectsInterface;

    /// <summary>The communication methods of a plug-in by name; end signs can be set for all at once.</summary>
    public class CommunicationMethodList : IEnumerable<string>
    {
        private readonly Dictionary<string, CommunicationMethod> methods = new Dictionary<string, CommunicationMethod>();

        public CommunicationMethod this[string name]
        {
            get
            {
                CommunicationMethod method;
                return methods.TryGetValue(name, out method) ? method : null;
            }
        }

        public int Count
        {
            get { return methods.Count; }
        }

        public void Add(string name, CommunicationMethod method)
        {
            methods[name] = method;
        }

        public void AddRange(IDictionary<string, CommunicationMethod> more)
        {
            foreach (var pair in more) Add(pair.Key, pair.Value);
        }

        /// <summary>
        /// Adds a method of the name that runs the items of the named methods one after the other (channel file methods of
        /// one class); a name the list does not hold throws.
        /// </summary>
        public void Merge(string name, string[] methodNames)
        {
            var parts = new List<GenericCommunicationMethod>();
            foreach (string methodName in methodNames)
            {
                var method = this[methodName] as GenericCommunicationMethod;
                if (method == null)
                {
                    throw new OpenCommException("No communication method '" + methodName + "' to merge", DriverErrorClassification.ConfigurationOrSpecificationError);
                }
                parts.Add(method);
            }
            if (parts.Count == 0) throw new ArgumentException("No methods to merge", "methodNames");
            Add(name, parts[0].Merge(name, parts.Skip(1)));
        }

        public bool Remove(string name)
        {
            return methods.Remove(name);
        }

        public CommunicationMethod[] ToArray()
        {
            return methods.Values.ToArray();
        }

        /// <summary>The names of the methods.</summary>
        public IEnumerator<string> GetEnumerator()
        {
            return methods.Keys.ToList().GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private readonly Dictionary<string, ICommunicationObjects> communicationObjects = new Dictionary<string, ICommunicationObjects>();

        /// <summary>The communication objects (addresses) the methods of a protocol use, by the protocol's name.</summary>
        public ICommunicationObjects GetCommunicationObjects(string protocol)
        {
            ICommunicationObjects objects;
            if (!communicationObjects.TryGetValue(protocol, out objects))
            {
                throw new OpenCommException("No communication objects of protocol '" + protocol + "'", DriverErrorClassification.ConfigurationOrSpecificationError);
            }
            return objects;
        }

        public void SetCommunicationObjects(string protocol, ICommunicationObjects objects)
        {
            communicationObjects[protocol] = objects;
        }

        /// <summary>Sets the send end sign of all methods.</summary>
        public char SendEndSign
        {
            set { foreach (var m in methods.Values) m.SendEndSign = value; }
        }

        /// <summary>Sets the receive end sign of all methods.</summary>
        public char ReceiveEndSign
        {
            set { foreach (var m in methods.Values) m.RecvEndSign = value; }
        }
    }
}

namespace Zallevia.TORNETOR.PlugInBase
{
    /// <summary>
    /// The communication of a plug-in: its methods (MethodList), the channel to the device and the online state.
    /// </summary>
    public abstract class CommManager : ManagerBase
    {
        protected CommManager()
        {
            MethodList = new CommunicationMethodList();
            Parameters = new CommunicationParameter();
            MethodTimeout = 60000;
        }

        public CommunicationMethodList MethodList { get; private set; }

        /// <summary>The timeouts and retries the methods run with (set by SetTimeout).</summary>
        public CommunicationParameter Parameters { get; private set; }

        /// <summary>Whether the methods are the generic ones of the plug-in's channel file.</summary>
        protected bool P_Generic { get; set; }

        /// <summary>The channel the methods run through; OpenInterface of a derived manager opens it.</summary>
        public CommunicationChannel Channel { get; set; }

        public bool Online { get; protected set; }

        public int MethodTimeout { get; set; }

        public CommunicationMethod GetCommunicationMethod(string name)
        {
            CommunicationMethod method = MethodList[name];
            if (method == null)
            {
                throw new OpenCommException("No communication method '" + name + "'", DriverErrorClassification.ConfigurationOrSpecificationError);
            }
            return method;
        }

        private readonly object executeLock = new object();
        private readonly List<CyclicCall> cyclicCalls = new List<CyclicCall>();
        private Thread cyclicThread;

        /// <summary>Runs a method through the channel and waits for its end.</summary>
        public SyncMethodCallResult ExecuteSyncCustomMethod(CommunicationMethod method)
        {
            return ExecuteSyncCustomMethod(method, MethodTimeout);
        }

        public SyncMethodCallResult ExecuteSyncCustomMethod(CommunicationMethod method, int timeout)
        {
            lock (executeLock)
            {
                CommunicationChannel channel = Channel;
                if (channel == null)
                {
                    return new SyncMethodCallResult(new ErrorDescription("ExecuteSyncCustomMethod", "The device is not connected.", 0,
                                                                         DriverErrorClassification.ConfigurationOrSpecificationError));
                }
                lock (channel)
                {
                    channel.MethodTimeout = timeout;
                    MethodSendReceiveEventHandler record = (sender, e) => OnSendReceive(e);
                    var answer = new System.Text.StringBuilder();
                    DataEventHandler data = (sender, e) => answer.Append(e.Data);
                    method.SendReceive += record;
                    method.Data += data;
                    try
                    {
                        var result = new SyncMethodCallResult(channel.Execute(method));
                        result.Answer = answer.ToString();
                        return result;
                    }
                    finally
                    {
                        method.SendReceive -= record;
                        method.Data -= data;
                    }
                }
            }
        }

        /// <summary>A command of a method was sent and its answer received (the history of the calls).</summary>
        protected virtual void OnSendReceive(MethodSendReceiveEventArgs e)
        {
        }

        /// <summary>Runs the method of the name; a failure is reported through OnMethodFailed.</summary>
        public SyncMethodCallResult ExecuteSyncMethod(string methodName)
        {
            SyncMethodCallResult result = ExecuteSyncCustomMethod(GetCommunicationMethod(methodName));
            if (!result.Success) OnMethodFailed(methodName, result);
            return result;
        }

        /// <summary>Runs the method; a failure is reported through OnMethodFailed (under the method's name).</summary>
        public SyncMethodCallResult ExecuteSyncMethod(CommunicationMethod method)
        {
            SyncMethodCallResult result = ExecuteSyncCustomMethod(method);
            if (!result.Success) OnMethodFailed(method.GetType().Name, result);
            return result;
        }

        /// <summary>Runs the method of the name; a failure throws (OpenCommTimeoutException for a timeout).</summary>
        public void ExecuteSyncMethodExtended(string methodName)
        {
            ExecuteSyncMethodExtended(GetCommunicationMethod(methodName));
        }

        public void ExecuteSyncMethodExtended(CommunicationMethod method)
        {
            SyncMethodCallResult result = ExecuteSyncCustomMethod(method);
            if (!result.Success) throw CreateMethodException(method, result);
        }

        /// <summary>As ExecuteSyncMethodExtended; the progress handler hears the end of the method.</summary>
        public void ExecuteSyncMethodExtended(string methodName, CallProgressEventHandler progress)
        {
            ExecuteSyncMethodExtended(GetCommunicationMethod(methodName), progress);
        }

        public void ExecuteSyncMethodExtended(CommunicationMethod method, CallProgressEventHandler progress)
        {
            ExecuteSyncMethodExtended(method);
            if (progress != null) progress(this, new CallProgressEventArgs(1.0));
        }

        /// <summary>The exception a failed method throws from ExecuteSyncMethodExtended (OpenCommTimeoutException for a timeout).</summary>
        protected virtual Exception CreateMethodException(CommunicationMethod method, SyncMethodCallResult result)
        {
            if (result.Timeout)
            {
                return new OpenCommTimeoutException(result.ErrorDescription.Description, result.ErrorDescription.ErrorClassification);
            }
            return new OpenCommException(result.ErrorDescription.Description, result.ErrorDescription.ErrorClassification);
        }

        /// <summary>Runs the method of the name in the background (after the calls queued before it).</summary>
        public void ExecuteAsyncMethod(string methodName)
        {
            ThreadPool.QueueUserWorkItem(state => ExecuteSyncMethod(methodName));
        }

        /// <summary>A failed method; the base does nothing.</summary>
        protected virtual void OnMethodFailed(string methodName, SyncMethodCallResult result)
        {
        }

        /// <summary>Runs the method of the name every period (ms) while the manager is online; once per name.</summary>
        public void AddCyclicAsyncCall(string methodName, int periodMilliseconds)
        {
            GetCommunicationMethod(methodName);
            lock (cyclicCalls)
            {
                if (cyclicCalls.Any(c => c.MethodName == methodName)) return;
                cyclicCalls.Add(new CyclicCall(methodName, periodMilliseconds));
                if (cyclicThread == null)
                {
                    cyclicThread = new Thread(RunCyclicCalls) { IsBackground = true, Name = "Cyclic communication calls" };
                    cyclicThread.Start();
                }
            }
        }

        public void RemoveCyclicAsyncCall(string methodName)
        {
            lock (cyclicCalls)
            {
                cyclicCalls.RemoveAll(c => c.MethodName == methodName);
            }
        }

        public void RemoveAllCyclicAsyncCalls()
        {
            lock (cyclicCalls)
            {
                cyclicCalls.Clear();
            }
        }

        private int suspended;

        /// <summary>Holds the cyclic calls (until as many ResumeCyclicAsyncCalls).</summary>
        public void SuspendCyclicAsyncCalls()
        {
            Interlocked.Increment(ref suspended);
        }

        public void ResumeCyclicAsyncCalls()
        {
            if (Interlocked.Decrement(ref suspended) < 0) Interlocked.Exchange(ref suspended, 0);
        }

        public bool CyclicAsyncCallsSuspended
        {
            get { return Volatile.Read(ref suspended) > 0; }
        }

        public string[] CyclicAsyncCalls
        {
            get { lock (cyclicCalls) return cyclicCalls.Select(c => c.MethodName).ToArray(); }
        }

        private void RunCyclicCalls()
        {
            while (true)
            {
                CyclicCall due = null;
                lock (cyclicCalls)
                {
                    if (cyclicCalls.Count == 0)
                    {
                        cyclicThread = null;
                        return;
                    }
                    DateTime now = DateTime.UtcNow;
                    due = cyclicCalls.Where(c => c.Next <= now).OrderBy(c => c.Next).FirstOrDefault();
                    if (due != null) due.Next = now.AddMilliseconds(due.Period);
                }
                if (due != null && IsOnline() && !CyclicAsyncCallsSuspended)
                {
                    ExecuteSyncMethod(due.MethodName);
                }
                else
                {
                    Thread.Sleep(10);
                }
            }
        }

        private class CyclicCall
        {
            public CyclicCall(string methodName, int period)
            {
                MethodName = methodName;
                Period = Math.Max(period, 10);
                Next = DateTime.UtcNow;
            }

            public string MethodName { get; private set; }
            public int Period { get; private set; }
            public DateTime Next { get; set; }
        }

        /// <summary>Sets the send, receive and stream timeouts (ms) of all methods; retries are not repeated here.</summary>
        public void SetTimeout(int sentTimeout, int receivedTimeout, int streamReceiveTimeout, int retries)
        {
            Parameters.SendTimeout = sentTimeout;
            Parameters.ReceiveTimeout = receivedTimeout;
            Parameters.StreamTimeout = streamReceiveTimeout;
            Parameters.RetryCount = retries;
            foreach (CommunicationMethod method in MethodList.ToArray())
            {
                method.SentTimeout = sentTimeout;
                method.ReceivedTimeout = receivedTimeout;
                method.StreamReceiveTimeout = streamReceiveTimeout;
            }
        }

        /// <summary>Whether the manager is online with an open channel.</summary>
        public virtual bool IsOnline()
        {
            return Online && Channel != null;
        }

        /// <summary>The version of the plug-in (its assembly version).</summary>
        public string PluginVersion
        {
            get { return base.Plugin != null ? base.Plugin.GetType().Assembly.GetName().Version.ToString() : GetType().Assembly.GetName().Version.ToString(); }
        }

        protected internal override void Initialize()
        {
            AfterInit();
        }

        protected internal override void OpenManager()
        {
            BeforeOpen();
            AfterOpen();
        }

        protected internal override void CloseManager()
        {
            BeforeClose();
            if (Online) GoOffline();
        }

        /// <summary>Opens the interface and goes online; false if the device is not there.</summary>
        public virtual bool GoOnline()
        {
            try
            {
                OpenInterface();
            }
            catch (OpenCommException)
            {
                Online = false;
                return false;
            }
            Online = Channel != null;
            return Online;
        }

        public virtual void GoOffline()
        {
            RemoveAllCyclicAsyncCalls();
            CloseInterface();
            Online = false;
        }

        protected virtual void OpenInterface()
        {
        }

        protected virtual void CloseInterface()
        {
            if (Channel != null)
            {
                Channel.Dispose();
                Channel = null;
            }
        }

        protected virtual void AfterInit() { }
        protected virtual void BeforeOpen() { }
    }
}
