using System;

namespace Zallevia.TORNETOR.PlugInBase.Communication
{
    public delegate void MethodProcessedEventHandler(object sender, MethodProcessEventArgs e);

    public delegate void MethodLogEventHandler(object sender, MethodLogEventArgs e);

    public delegate void MethodErrorEventHandler(object sender, MethodErrorEventArgs e);

    public delegate void MethodSendReceiveEventHandler(object sender, MethodSendReceiveEventArgs e);

    public delegate void DataEventHandler(object sender, DataEventArgs e);

    /// <summary>A step of a method is done (sent, received, end of the method).</summary>
    public class MethodProcessEventArgs : EventArgs
    {
        public MethodProcessEventArgs()
        {
        }

        /// <summary>Progress of a method: the characters (or blocks) done and the number in all.</summary>
        public MethodProcessEventArgs(int processed, int total)
        {
            Processed = processed;
            Total = total;
        }

        public int Processed { get; private set; }

        public int Total { get; private set; }
    }

    /// <summary>Characters wait in the encode queue to be sent.</summary>
    public class MethodSimpleEventArgs : MethodProcessEventArgs
    {
    }

    public class MethodLogEventArgs : EventArgs
    {
        public MethodLogEventArgs(string logMessage)
        {
            LogMessage = logMessage;
        }

        public string LogMessage { get; private set; }
    }

    public class MethodErrorEventArgs : EventArgs
    {
        public MethodErrorEventArgs(ErrorDescription error)
        {
            Error = error;
        }

        public ErrorDescription Error { get; private set; }
    }

    /// <summary>One telegram and its answer.</summary>
    public class MethodSendReceiveEventArgs : EventArgs
    {
        public MethodSendReceiveEventArgs(string sentData, string receivedData)
        {
            SentData = sentData;
            ReceivedData = receivedData;
        }

        public string SentData { get; private set; }

        /// <summary>The command sent (the sent data).</summary>
        public string Command
        {
            get { return SentData; }
        }

        public string ReceivedData { get; private set; }
    }

    /// <summary>The data a method has received.</summary>
    public class DataEventArgs : EventArgs
    {
        public DataEventArgs(string data)
        {
            Data = data;
        }

        public string Data { get; private set; }
    }
}
