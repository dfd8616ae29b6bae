// Stand-in for System.AddIn.Contract.IContract of the .NET Framework (System.AddIn.Contract): the base of every
// contract that crosses an isolation boundary.
namespace System.AddIn.Contract
{
    /// <summary>
    /// A contract between two independently versioned sides; its lifetime is held by tokens.
    /// </summary>
    public interface IContract
    {
        /// <summary>Returns the contract of the given assembly-qualified type name that this object implements, or null.</summary>
        IContract QueryContract(string contractIdentifier);

        /// <summary>Equality of the objects behind two contracts.</summary>
        bool RemoteEquals(IContract contract);

        string RemoteToString();

        int GetRemoteHashCode();

        /// <summary>Keeps the contract alive until the returned token is revoked.</summary>
        int AcquireLifetimeToken();

        /// <summary>Gives a token back; the contract is released when the last one is revoked.</summary>
        void RevokeLifetimeToken(int token);
    }
}
