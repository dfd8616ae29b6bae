// The drive comm managers and their file transfer workers run methods on a device's connection through the
// CommunicationInterfaceManager and get its log lines. A device's connection is a CommunicationChannel registered under
// its DeviceDescriptor.
using System;
using System.Collections.Generic;

namespace Zallevia.TORNETOR.PlugInBase.Communication
{
    /// <summary>A log line of a method run on a device's connection.</summary>
    public class LogEventArgs : EventArgs
    {
        public LogEventArgs(string logMessage)
        {
            LogMessage = logMessage;
        }

        public string LogMessage { get; private set; }
    }

    public delegate void LogEventHandler(object sender, LogEventArgs e);

    /// <summary>Receivers of the log lines of a device's methods (upload, download, sync and other transfers).</summary>
    public class LogEventHandlers
    {
        public LogEventHandlers(LogEventHandler upload, LogEventHandler sync, LogEventHandler other, LogEventHandler download)
        {
            Upload = upload;
            Sync = sync;
            Other = other;
            Download = download;
        }

        public LogEventHandler Upload { get; private set; }
        public LogEventHandler Sync { get; private set; }
        public LogEventHandler Other { get; private set; }
        public LogEventHandler Download { get; private set; }

        internal void Raise(object sender, string message)
        {
            foreach (LogEventHandler handler in new[] { Upload, Sync, Other, Download })
            {
                if (handler != null) handler(sender, new LogEventArgs(message));
            }
        }
    }

    /// <summary>The receivers of a synchronous method call: its progress, its error and its timeout.</summary>
    public class SyncEventHandlers
    {
        public SyncEventHandlers(CallProgressEventHandler progress, CallErrorEventHandler error, CallErrorEventHandler timeout)
        {
            Progress = progress;
            Error = error;
            Timeout = timeout;
        }

        public CallProgressEventHandler Progress { get; private set; }
        public CallErrorEventHandler Error { get; private set; }
        public CallErrorEventHandler Timeout { get; private set; }
    }

    /// <summary>A device a plug-in is connected to (the key of its connection).</summary>
    public class DeviceDescriptor
    {
        public DeviceDescriptor(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>The connections of the devices: methods run on a device's channel, one at a time.</summary>
    public class CommunicationInterfaceManager
    {
        private static readonly CommunicationInterfaceManager singleton = new CommunicationInterfaceManager();
        private readonly Dictionary<DeviceDescriptor, CommunicationChannel> channels = new Dictionary<DeviceDescriptor, CommunicationChannel>();
        private readonly Dictionary<DeviceDescriptor, LogEventHandlers> logs = new Dictionary<DeviceDescriptor, LogEventHandlers>();

        public static CommunicationInterfaceManager Singleton
        {
            get { return singleton; }
        }

        /// <summary>Registers the channel of a device (replacing an earlier one).</summary>
        public void Register(DeviceDescriptor device, CommunicationChannel channel)
        {
            lock (channels)
            {
                channels[device] = channel;
            }
        }

        public void Unregister(DeviceDescriptor device)
        {
            lock (channels)
            {
                channels.Remove(device);
                logs.Remove(device);
            }
        }

        public CommunicationChannel GetChannel(DeviceDescriptor device)
        {
            lock (channels)
            {
                CommunicationChannel channel;
                return device != null && channels.TryGetValue(device, out channel) ? channel : null;
            }
        }

        public void SetLogDelegates(DeviceDescriptor device, LogEventHandlers handlers)
        {
            lock (channels)
            {
                logs[device] = handlers;
            }
        }

        /// <summary>
        /// Runs the method on the device's channel and waits at most timeout ms; the error or timeout goes to the handlers
        /// and is returned (null: done).
        /// </summary>
        public ErrorDescription ExecuteMethodSync(DeviceDescriptor device, ICommunicationMethod method, SyncEventHandlers handlers, int timeout)
        {
            CommunicationChannel channel = GetChannel(device);
            ErrorDescription error;
            if (channel == null)
            {
                error = new ErrorDescription("ExecuteMethodSync", "The device is not connected.", 0, DriverErrorClassification.ConfigurationOrSpecificationError);
            }
            else
            {
                LogEventHandlers log;
                lock (channels)
                {
                    logs.TryGetValue(device, out log);
                }
                MethodLogEventHandler onLog = (s, e) => { if (log != null) log.Raise(this, e.LogMessage); };
                lock (channel)
                {
                    channel.MethodTimeout = timeout > 0 ? timeout : channel.MethodTimeout;
                    channel.Log += onLog;
                    try
                    {
                        error = channel.Execute(method);
                    }
                    finally
                    {
                        channel.Log -= onLog;
                    }
                }
            }
            if (handlers != null)
            {
                if (error == null)
                {
                    if (handlers.Progress != null) handlers.Progress(this, new CallProgressEventArgs(1.0));
                }
                else if (error.ErrorSeverity == DriverErrorSeverity.WarningTimeOut)
                {
                    if (handlers.Timeout != null) handlers.Timeout(this, new CallErrorEventArgs(error));
                }
                else if (handlers.Error != null)
                {
                    handlers.Error(this, new CallErrorEventArgs(error));
                }
            }
            return error;
        }
    }

    /// <summary>The settings of a plug-in's communication: timeouts and retries of its methods.</summary>
    public class CommunicationParameter
    {
        public CommunicationParameter()
        {
            SendTimeout = 200;
            ReceiveTimeout = 200;
            StreamTimeout = 200;
            RetryCount = 3;
        }

        public int SendTimeout { get; set; }
        public int ReceiveTimeout { get; set; }
        public int StreamTimeout { get; set; }
        public int RetryCount { get; set; }
    }
}
