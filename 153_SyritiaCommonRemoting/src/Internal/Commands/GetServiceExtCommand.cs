/*
 * Looks up a service by name under a provider handle the caller already holds. The payload is the
 * provider handle as an Int16 followed by the null-terminated UTF-8 name. The
 * GetServiceExtConfirmation header returns the service handle and, when it is non-zero, a
 * replacement provider handle. Error replies go through ReadError2, and its exception is thrown
 * only when that call returns false.
 */
using System;
using System.IO;
using System.Text;

namespace Syritia.CommonRemoting.Internal.Commands
{
    internal class GetServiceExtCommand : RemotingCommandBase
    {
        #region Class Members
        private string serviceName;
        private short serviceProviderHandle;
        private short serviceHandle;
        #endregion

        #region Class Logic
        internal GetServiceExtCommand(short serviceProviderHandle, string serviceName)
        {
            this.serviceProviderHandle = serviceProviderHandle;
            this.serviceName = serviceName;
            serviceHandle = 0;
        }

        internal short ServiceHandle
        {
            get { return serviceHandle; }
        }

        internal short ServiceProviderHandle
        {
            get { return serviceProviderHandle; }
        }
        #endregion

        #region Framework Logic
        protected internal override void SendRequest(BinaryWriter writer, ref CommandHeader header)
        {
            header.CommandType = CommandType.GetServiceExtRequest;
            // Example: the name "ab" gives 2 + 2 + 1 = 5 bytes.
            header.DataLength = (Int16)(2 + (Encoding.UTF8.GetByteCount(serviceName) + 1));      // length of providerHandle (Int16)  +  length of service name + terminating 0

            CommandHeader.Write(header, writer, true);

            writer.Write(serviceProviderHandle);
            writer.Write(Encoding.UTF8.GetBytes(serviceName));
            writer.Write((byte)0);
        }

        protected internal override bool ReceiveReponse(RemotingStream stream)
        {
            CommandHeader hdr = new CommandHeader();

            if (RemotingFormatter.ReadHeaderNonBlocking(stream, CommandType.GetServiceExtConfirmation, ref hdr))
            {
                serviceHandle = hdr.ServiceHandle;

                // A zero provider handle in the reply leaves the constructor's value in place, so
                // ServiceProviderHandle still reports the caller's handle.
                if (hdr.ServiceProviderHandle != 0)
                {
                    serviceProviderHandle = hdr.ServiceProviderHandle;
                }
            }
            else
            {
                CommonRemotingException ex = null;

                // When ReadError2 returns true, the error is consumed without throwing,
                // ServiceHandle stays 0 and the provider handle is unchanged.
                if (!RemotingFormatter.ReadError2(stream, out ex))
                {
                    throw ex;
                }
            }

            return true;
        }
        #endregion
    }
}
