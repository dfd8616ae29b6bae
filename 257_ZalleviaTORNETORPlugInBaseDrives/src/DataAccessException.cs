using System;
using System.Runtime.Serialization;

namespace Zallevia.TORNETOR.PlugInBase.Drives.DataAccess
{
    /// <summary>
    /// Serializable so the exception can cross serialization and remoting boundaries; the protected
    /// constructor below is what restores it.
    /// </summary>
    [Serializable()]
    public class DataAccessException : System.Exception
    {
        public DataAccessException() : base() { }
        public DataAccessException(string message) : base(message) { }
        public DataAccessException(string message, System.Exception inner) : base(message, inner) { }

        // A constructor is needed for serialization when an
        // exception propagates from a remoting server to the client. 
        protected DataAccessException(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}
