/*
 * Looks up a service provider by name. SendRequest writes a GetServiceProviderRequest header
 * followed by the name as zero-terminated UTF-8, and ReceiveReponse takes the provider handle from
 * the confirmation header. Execute in the base class calls these two in that order, so
 * ServiceProviderHandle only means something after Execute has returned.
 */
using System.IO;
using System.Text;

namespace Syritia.CommonRemoting.Internal.Commands
{
    internal class GetServiceProviderCommand : RemotingCommandBase
    {
        #region Private members

        private string serviceProviderName;
        private short serviceProviderHandle;

        #endregion // Private members

        #region Constructor

        /// <summary>
        /// A null name is not rejected here; it makes GetByteCount throw during SendRequest.
        /// </summary>
        internal GetServiceProviderCommand(string serviceProviderName)
        {
            this.serviceProviderName = serviceProviderName;
            // This stays 0 when the reply is an error that ReadError2 accepts without an
            // exception.
            serviceProviderHandle = 0;
        }
        #endregion // Constructor

        #region Commands

        internal short ServiceProviderHandle
        {
            get { return serviceProviderHandle; }
        }

        protected internal override void SendRequest(BinaryWriter writer, ref CommandHeader header)
        {
            // write send header
            header.CommandType = CommandType.GetServiceProviderRequest;
            // The length counts the UTF-8 bytes of the name plus the trailing zero; "Ab" gives 3.
            header.DataLength = (short)(Encoding.UTF8.GetByteCount(serviceProviderName) + 1);
            CommandHeader.Write(header, writer, true);
            writer.Write(Encoding.UTF8.GetBytes(serviceProviderName));
            writer.Write((byte)0);
        }

        protected internal override bool ReceiveReponse(RemotingStream stream)
        {
            CommandHeader recvHeader;
            recvHeader = new CommandHeader();

            if (RemotingFormatter.ReadHeaderNonBlocking(stream, CommandType.GetServiceProviderConfirmation, ref recvHeader))
            {
                // The handle travels in the header's ServiceHandle field; no body is read for the
                // confirmation.
                serviceProviderHandle = recvHeader.ServiceHandle;
            }
            else
            {
                CommonRemotingException internalException;
                internalException = null;
                if (!RemotingFormatter.ReadError2(stream, out internalException))
                {
                    throw internalException;
                }
            }

            // This always returns true, so the locked path of Execute always checks for the
            // datagram end.
            return true;
        }

        #endregion // Commands

    } // class GetServiceProviderCommand

} // namespace Syritia.CommonRemoting.Internal.Commands
