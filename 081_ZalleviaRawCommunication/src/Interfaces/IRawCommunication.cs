/*
 * Byte-level contract for connecting, disconnecting, and sending buffers with or without awaiting
 * a reply, in blocking and async forms. Reply timeouts default to -1.
 */
using Zallevia.Interfaces.DeviceCommunication;
using System.Threading.Tasks;

namespace Zallevia.RawCommunication.Interfaces
{
    public interface IRawCommunication
    {
        void Connect(IConnectionParameters connectionParameters);
        
        void Disconnect();

        void SendRawData(byte[] byteBuffer);
        byte[] SendAndReceiveRawData(byte[] byteBuffer, int timeout = -1);

        Task SendRawDataAsync(byte[] byteBuffer);
        Task<byte[]> SendAndReceiveRawDataAsync(byte[] byteBuffer, int timeout = -1);
    }
}
