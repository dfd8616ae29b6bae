using System.ComponentModel;
using System.Net.Sockets;
using Zallevia.Smi.Frame;

namespace Zallevia.Smi.Net
{
    ///<summary>
    ///     A SMI client that works with <see cref="SmiFrame"/> instances.
    ///</summary>
    public class SmiFrameTcpClient : SmiTcpClient<SmiFrame>
    {
        /// <summary>
        ///     Creates a new instance of the <see cref="SmiFrameTcpClient"/> class.
        /// </summary>
        public SmiFrameTcpClient()
            : base(SmiFrameHandler.Default)
        {
        }

        /// <summary>
        /// Creates a new instance of the <see cref="SmiFrameTcpClient"/> class with the specified
        /// response timeout.
        /// </summary>
        /// <param name="responseTimeout">
        ///     Response timeout which will be applied via <see cref="Socket.ReceiveTimeout"/> and
        ///     <see cref="Socket.SendTimeout"/>
        /// </param>
        /// <exception cref="InvalidEnumArgumentException">
        ///     Invalid value for <paramref name="responseTimeout"/>.<br/>
        ///     Parameter <paramref name="responseTimeout"/> must be in range of 1 .. 60000 ms.
        /// </exception>
        public SmiFrameTcpClient(int responseTimeout)
            : base(SmiFrameHandler.Default, responseTimeout)
        {
        }
    }
}
