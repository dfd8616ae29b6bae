using System.ComponentModel;
using System.Net.Sockets;

namespace Zallevia.Smi.Net
{
    ///<summary>
    ///     A SMI client that works with byte arrays.
    ///</summary>
    public class SmiRawTcpClient : SmiTcpClient<byte[]>
    {
        /// <summary>
        ///     Creates a new instance of the <see cref="SmiRawTcpClient"/> class.
        /// </summary>
        public SmiRawTcpClient()
            : base(RawFrameHandler.Default)
        {
        }

        /// <summary>
        ///     Creates a new instance of the <see cref="SmiRawTcpClient"/> class with the specified
        ///     response timeout.
        /// </summary>
        /// <param name="responseTimeout">
        ///     Response timeout which will be applied via <see cref="Socket.ReceiveTimeout"/> and
        ///     <see cref="Socket.SendTimeout"/>
        /// </param>
        /// <exception cref="InvalidEnumArgumentException">
        ///     Invalid value for <paramref name="responseTimeout"/>.<br/>
        ///     Parameter <paramref name="responseTimeout"/> must be in range of 1 .. 60000 ms.
        /// </exception>
        public SmiRawTcpClient(int responseTimeout)
            : base(RawFrameHandler.Default, responseTimeout)
        {
        }
    }
}
