/*
 * String-level counterpart of IRawCommunication: connect, disconnect, and send with or without a
 * reply, where timeout defaults to -1. Only plain sending has an async form.
 */
using Zallevia.Interfaces.DeviceCommunication;
using System.Threading.Tasks;

namespace Zallevia.RawCommunication.Interfaces
{
    public interface IBaseCommunication
    {
        void Connect(IConnectionParameters connectionParameters);

        void Disconnect();

        void SendStringData(string data);
        string SendAndReceiveStringData(string data, int timeout = -1);

        Task SendStringDataAsync(string data);
    }
}
