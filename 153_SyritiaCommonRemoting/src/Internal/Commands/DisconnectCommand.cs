/*
 * Sends a disconnect request with an empty payload and reads the DisconnectConfirm header. The
 * result of the header read is ignored and ReceiveReponse always returns true, so a disconnect
 * never fails because of the reply.
 */
using System.IO;

namespace Syritia.CommonRemoting.Internal.Commands
{
    internal class DisconnectCommand : RemotingCommandBase
    {
        #region Class Logic
        internal DisconnectCommand()
        {
        }
        #endregion

        #region Framework Logic
        protected internal override void SendRequest(BinaryWriter writer, ref CommandHeader header)
        {
            header.CommandType = CommandType.DisconnectRequest;
            header.DataLength = 0;

            CommandHeader.Write(header, writer, true);
        }

        protected internal override bool ReceiveReponse(RemotingStream stream)
        {
            CommandHeader inhdr = new CommandHeader();
            RemotingFormatter.ReadHeaderNonBlocking(stream, CommandType.DisconnectConfirm, ref inhdr);
            return true;
        }
        #endregion
    }
}
