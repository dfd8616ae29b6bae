/*
 * Abstract channel base that leaves connecting, disconnecting, stream access and the BufferStream
 * flag of ICommunicationChannel entirely to subclasses.
 */
using System.IO;
using System.Runtime.Remoting.Messaging;
using Syritia.CommonRemoting;

namespace Syritia.CommonRemoting.Internal
{
    /// <summary>
    /// Subclasses such as DllCommunicationChannel supply all four members.
    /// </summary>
    internal abstract class RemotingCommunicationChannel : ICommunicationChannel
    {
        #region Methods

        /// <inheritdoc/>
        public abstract bool Connect(bool throwException);

        /// <inheritdoc/>
        public abstract void Disconnect();

        /// <inheritdoc/>
        public abstract Stream GetCommunicationStream();

        #endregion Methods

        #region Properties

        /// <inheritdoc/>
        public abstract bool BufferStream { get; }

        #endregion Properties
    }
}
