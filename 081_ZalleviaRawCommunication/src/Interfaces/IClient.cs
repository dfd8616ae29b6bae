/*
 * Contract for probing whether a device answers, either synchronously with a timeout or
 * asynchronously with cancellation.
 */
using System.Threading.Tasks;
using System.Threading;

namespace Zallevia.RawCommunication.Interfaces
{ 
    public interface IClient
    { 
        void IsDeviceResponding(int timeOut); 
        Task<bool> IsDeviceRespondingAsync(CancellationToken cancellationToken);
    }
}
