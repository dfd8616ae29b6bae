using Syritia.CommonRemoting.Security;
using Syritia.CommonRemoting.Security.Cryptography;
using System;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;

namespace Syritia.CommonRemoting
{
    /// <summary>
    /// The contract RemotingSecurityLayer implements.
    /// </summary>
    public interface ISecurityLayer
    {
        void InitializeProtection(int bufferSize, DataProtectingProperties protectionProperties);
        void ClearProtection();
        object SyncRoot { get; }
    }
}
