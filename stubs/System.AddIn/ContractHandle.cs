// Stand-in for System.AddIn.Pipeline.ContractHandle of the .NET Framework (System.AddIn): held by the generated adapters
// (*GeneratedAdapter) on the remote object they wrap.
using System.AddIn.Contract;

namespace System.AddIn.Pipeline
{
    /// <summary>
    /// Holds a lifetime token on a contract, which keeps the contract alive until the handle is disposed (or collected).
    /// </summary>
    public class ContractHandle : IDisposable
    {
        private readonly object _syncRoot = new object();
        private IContract _contract;
        private int _token;

        public ContractHandle(IContract contract)
        {
            if (contract == null)
            {
                throw new ArgumentNullException(nameof(contract));
            }

            _token = contract.AcquireLifetimeToken();
            _contract = contract;
        }

        public IContract Contract => _contract;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            IContract contract;
            lock (_syncRoot)
            {
                contract = _contract;
                _contract = null;
            }

            if (contract == null)
            {
                return;
            }

            try
            {
                contract.RevokeLifetimeToken(_token);
            }
            catch (Exception) when (!disposing)
            {
                // collected after the other side went away: there is nobody left to release
            }
        }

        ~ContractHandle()
        {
            Dispose(false);
        }
    }
}
