// Event arguments that carry one object, one bool or the state of a connection (the drives interfaces 064, the binary
// client 061, the UI base 067).
using System;

namespace Zallevia.Tool.Drives.CommonLibBase.CustomEventArgs
{
    public class ObjectEventArgs : EventArgs
    {
        public ObjectEventArgs(object obj)
        {
            Object = obj;
        }

        public object Object { get; }
    }

    public class ObjectEventArgs<T> : EventArgs
    {
        public ObjectEventArgs(T obj)
        {
            Object = obj;
        }

        public T Object { get; }
    }

    public class BoolEventArgs : EventArgs
    {
        public BoolEventArgs(bool value)
        {
            Value = value;
        }

        public bool Value { get; }
    }

    public class ConnectionEventArgs : EventArgs
    {
        public ConnectionEventArgs(bool isConnected, ConnectionTrigger connectionTrigger)
        {
            IsConnected = isConnected;
            ConnectionTrigger = connectionTrigger;
        }

        public bool IsConnected { get; }

        public ConnectionTrigger ConnectionTrigger { get; }
    }
}
