// Stand-in for System.AddIn.Pipeline.ContractBase of the .NET Framework (System.AddIn): the base of the generated
// remote objects (*GeneratedRemoteObject) that cross the process or domain boundary.
using System.AddIn.Contract;
using System.Collections.Generic;
using System.Runtime.Remoting.Lifetime;

namespace System.AddIn.Pipeline
{
    /// <summary>
    /// A contract that lives as long as lifetime tokens are held on it (<see cref="ContractHandle"/>): it sponsors its own
    /// remoting lease, which is renewed while a token is held and runs out after the last one is revoked
    /// (<see cref="OnFinalRevoke"/>).
    /// </summary>
    public class ContractBase : MarshalByRefObject, IContract, ISponsor
    {
        private readonly List<int> _lifetimeTokens = new List<int>();
        private readonly Random _tokenSource = new Random();

        /// <summary>
        /// Returns this object when it implements the contract named by its assembly-qualified type name, else null.
        /// </summary>
        public virtual IContract QueryContract(string contractIdentifier)
        {
            if (contractIdentifier == null)
            {
                throw new ArgumentNullException(nameof(contractIdentifier));
            }

            foreach (var contract in GetType().GetInterfaces())
            {
                if (typeof(IContract).IsAssignableFrom(contract) && contract.AssemblyQualifiedName == contractIdentifier)
                {
                    return this;
                }
            }

            return null;
        }

        public virtual bool RemoteEquals(IContract contract)
        {
            return Equals(contract);
        }

        public virtual string RemoteToString()
        {
            return ToString();
        }

        public virtual int GetRemoteHashCode()
        {
            return GetHashCode();
        }

        public int AcquireLifetimeToken()
        {
            lock (_lifetimeTokens)
            {
                int token;
                do
                {
                    token = _tokenSource.Next();
                }
                while (_lifetimeTokens.Contains(token));

                _lifetimeTokens.Add(token);
                return token;
            }
        }

        public void RevokeLifetimeToken(int token)
        {
            bool last;
            lock (_lifetimeTokens)
            {
                if (!_lifetimeTokens.Remove(token))
                {
                    throw new InvalidOperationException("The lifetime token " + token + " is not held on this contract.");
                }

                last = _lifetimeTokens.Count == 0;
            }

            if (last)
            {
                OnFinalRevoke();
            }
        }

        /// <summary>
        /// The lease of a marshalled contract has the contract itself as sponsor.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            var lease = (ILease)base.InitializeLifetimeService();
            lease?.Register(this);
            return lease;
        }

        /// <summary>
        /// Renews the lease for its initial time while a token is held; without one the lease runs out.
        /// </summary>
        public TimeSpan Renewal(ILease lease)
        {
            lock (_lifetimeTokens)
            {
                return _lifetimeTokens.Count > 0 ? lease.InitialLeaseTime : TimeSpan.Zero;
            }
        }

        /// <summary>
        /// Called once the last lifetime token is revoked; from then on the lease is no longer renewed.
        /// </summary>
        protected virtual void OnFinalRevoke()
        {
        }
    }
}
