using System;
using System.Threading.Tasks;
using Zallevia.Smi.Frame;

namespace Zallevia.Smi.Net
{
    /// <summary>
    ///     A frame based connection to a SMI controller.
    ///     <seealso cref="SmiFrameHandler"/>.
    /// </summary>
    public class SmiFrameConnection : SmiConnection<SmiFrame>, IFrameSendReceive
    {

        /// <summary>
        /// Adds nothing to the base class; it only fixes the frame type to SmiFrame.
        /// </summary>
        internal SmiFrameConnection(Func<object, Task> disconnectAsync, SmiClient<SmiFrame> client) : base(disconnectAsync, client)
        {
          
        }
    }
}
