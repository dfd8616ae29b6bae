using Syritia.CommonRemoting.Internal;
using System;
using System.ComponentModel.Composition;
using System.IO;

namespace Syritia.CommonRemoting
{
    /// <summary>
    /// The contract RemotingAdapterFactory implements.
    /// </summary>
    public interface IRemotingAdapterFactory
    {
        IRemotingAdapter CreateRemotingAdapter();
        IRemotingReader CreateRemotingReader(Stream stream);
        IRemotingReader CreateRemotingReader(byte[] buffer);
        IRemotingWriter CreateRemotingWriter(Stream stream);
    }
}
