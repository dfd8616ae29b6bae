/*
 * Resolves a provider name and a service name to their two handles in one round trip. The request
 * writes both names with WriteStringRaw after a header whose DataLength must match what those
 * calls write. The GetServiceHandlesConfirmation header returns both handles. Error replies are
 * parsed by ReadError2, and its exception is thrown only when that call returns false.
 */
using System;
using System.IO;

namespace Syritia.CommonRemoting.Internal.Commands
{
    internal class GetServiceHandlesCommand : RemotingCommandBase
    {
        #region Class Members
        private string serviceProviderName;
        private string serviceName;
        private short serviceProviderHandle;
        private short serviceHandle;
        #endregion

        #region Class Logic
        internal GetServiceHandlesCommand(String serviceProviderName, String serviceName)
        {
            this.serviceProviderName = serviceProviderName;
            this.serviceName = serviceName;
            // Both handles stay 0 unless a confirm header arrives, so 0 is what callers see after
            // an error that ReadError2 accepted.
            serviceProviderHandle = 0;
            serviceHandle = 0;
        }

        internal Int16 ServiceProviderHandle
        {
            get { return serviceProviderHandle; }
        }

        internal Int16 ServiceHandle
        {
            get { return serviceHandle; }
        }
        #endregion

        #region Framework Logic
        protected internal override void SendRequest(BinaryWriter writer, ref CommandHeader header)
        {
            header.CommandType = CommandType.GetServiceHandlesRequest;
            // Each WriteStringRaw writes a 2-byte length, then the UTF-8 bytes, then a terminator.
            // Example: "ab" and "c" give 4 + 3 + 2 = 9.
            header.DataLength = (Int16)(4 + System.Text.Encoding.UTF8.GetByteCount(serviceProviderName) + 1 + (System.Text.Encoding.UTF8.GetByteCount(serviceName) + 1));    // length(Int16)  +  length(Int16)  + provider name length + terminating 0 +  length(Int16) + service name + terminating 0

            // The header goes out before the payload, so DataLength has to be computed in advance
            // from the UTF-8 byte counts, not from what the writer later emits.
            CommandHeader.Write(header, writer, true);

            RemotingFormatter.WriteStringRaw(writer, serviceProviderName);
            RemotingFormatter.WriteStringRaw(writer, serviceName);
        }

        protected internal override bool ReceiveReponse(RemotingStream stream)
        {
            CommandHeader hdr = new CommandHeader();

            if (RemotingFormatter.ReadHeaderNonBlocking(stream, CommandType.GetServiceHandlesConfirmation, ref hdr))
            {
                serviceProviderHandle = hdr.ServiceProviderHandle;
                serviceHandle = hdr.ServiceHandle;
            }
            else
            {
                CommonRemotingException ex = null;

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
