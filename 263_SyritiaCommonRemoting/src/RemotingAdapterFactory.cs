/*
 * Exported through MEF as the IRemotingAdapterFactory. Each call builds a new
 * CommonRemotingProvider, RemotingReader or RemotingWriter, and the factory itself keeps no state.
 */
using System;
using System.IO;
using Syritia.CommonRemoting.Internal;
using System.ComponentModel.Composition;

namespace Syritia.CommonRemoting
{
    [
        CLSCompliant(false),
        Export(typeof(IRemotingAdapterFactory))
    ]
    public class RemotingAdapterFactory : IRemotingAdapterFactory
    {
        #region IRemotingAdapterFactory Members

        public IRemotingAdapter CreateRemotingAdapter()
        {
            // Uses the default version None, so the provider negotiates the version while
            // connecting.
            return new CommonRemotingProvider();
        }

        public IRemotingReader CreateRemotingReader(Stream stream)
        {
            return new RemotingReader(stream);
        }

        public IRemotingReader CreateRemotingReader(byte[] buffer)
        {
            return new RemotingReader(buffer);
        }

        public IRemotingWriter CreateRemotingWriter(Stream stream)
        {
            return new RemotingWriter(stream);
        }

        #endregion
    }
}
