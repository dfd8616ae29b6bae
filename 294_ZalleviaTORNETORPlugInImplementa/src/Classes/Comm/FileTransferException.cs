/*
 * Exception for file transfer failures, with the standard constructors, including the
 * serialization constructor required for a [Serializable] exception.
 */
using System;
using System.Runtime.Serialization;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Comm
{
    [Serializable]
    public class FileTransferException : Exception
    {
        public FileTransferException(){
        }

        public FileTransferException(string message)
            : base(message)
        {
        }

        public FileTransferException(string message, Exception inner) : base(message, inner){
        }

        protected FileTransferException(SerializationInfo info, StreamingContext context) : base(info, context){
        }
    }
}
