// Written for this build from its callers (the drive comm manager and the plug-ins' comm managers use MethodList,
// GetCommunicationMethod, ExecuteSyncCustomMethod and override the lifecycle members): the first commit holds no
// declaration. The methods come from the plug-in's channel file; they run through a communication channel.
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.TORNETOR.PlugInBase.Communication;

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
    }

    /// <summary>The communication methods of a plug-in by name; end signs can be set for all at once.</summary>
    public class CommunicationMethodList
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

        public bool Remove(string name)
        {
            return methods.Remove(name);
        }

        public CommunicationMethod[] ToArray()
        {
            return methods.Values.ToArray();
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

    /// <summary>
    /// The communication of a plug-in: its methods (MethodList), the channel to the device and the online state.
    /// </summary>
    public abstract class CommManager : ManagerBase
    {
        protected CommManager()
        {
            MethodList = new CommunicationMethodList();
            MethodTimeout = 60000;
        }

        public CommunicationMethodList MethodList { get; private set; }

        /// <summary>The channel the methods run through; OpenInterface of a derived manager opens it.</summary>
        public CommunicationChannel Channel { get; set; }

        public bool Online { get; private set; }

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

        /// <summary>Runs a method through the channel and waits for its end.</summary>
        public SyncMethodCallResult ExecuteSyncCustomMethod(CommunicationMethod method)
        {
            return ExecuteSyncCustomMethod(method, MethodTimeout);
        }

        public SyncMethodCallResult ExecuteSyncCustomMethod(CommunicationMethod method, int timeout)
        {
            if (Channel == null)
            {
                return new SyncMethodCallResult(new ErrorDescription("ExecuteSyncCustomMethod", "The device is not connected.", 0,
                                                                     DriverErrorClassification.ConfigurationOrSpecificationError));
            }
            Channel.MethodTimeout = timeout;
            return new SyncMethodCallResult(Channel.Execute(method));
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
            OpenInterface();
            Online = Channel != null;
            return Online;
        }

        public virtual void GoOffline()
        {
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
        protected virtual void AfterOpen() { }
        protected virtual void BeforeClose() { }
    }
}
