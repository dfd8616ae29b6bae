/*
 * Adapts a DllCommunicationStream to the RemotingCommunicationChannel contract. Each Connect
 * passes the file name and parameter string kept from construction to TryConnect on a fresh
 * stream. That stream lives in one field, which Disconnect disposes and clears and
 * GetCommunicationStream hands out unchanged. BufferStream reports false for this channel.
 */
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using Syritia.CommonRemoting;

namespace Syritia.CommonRemoting.Internal
{
    internal class DllCommunicationChannel : RemotingCommunicationChannel
    {
        #region Fields

        private readonly string fileName;
        private readonly string parameters;
        private DllCommunicationStream dllCommunicationStream;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the DllCommunicationChannel class.
        /// </summary>
        public DllCommunicationChannel(string fileName, string parameters)
        {
            this.fileName = fileName;
            this.parameters = parameters;
        }

        #endregion Constructors

        #region Methods

        /// <inheritdoc/>
        public override bool Connect(bool throwException)
        {
            bool result = false;
            // Reconnecting always starts over: any earlier stream is disposed first.
            if (dllCommunicationStream != null)
            {
                Disconnect();
            }

            dllCommunicationStream = new DllCommunicationStream();
            if (!dllCommunicationStream.TryConnect(this.fileName, this.parameters))
            {
                // On failure the unconnected stream object stays in the field, and the result is
                // false unless an exception was requested.
                if (throwException)
                    throw new CommonRemotingFatalException(string.Format(CultureInfo.InvariantCulture, "Cannot connect to '{0}'", parameters));
            }
            else
            {
                result = true;
            }

            return result;
        }

        /// <inheritdoc/>
        public override void Disconnect()
        {
            // Calling this twice, or before Connect, does nothing.
            if (dllCommunicationStream != null)
            {
                dllCommunicationStream.Dispose();
                dllCommunicationStream = null;
            }
        }

        /// <inheritdoc/>
        public override Stream GetCommunicationStream()
        {
            // Null before the first Connect and after Disconnect.
            return dllCommunicationStream;
        }

        #endregion Methods

        #region Properties

        /// <inheritdoc/>
        public override bool BufferStream
        {
            get { return false; }
        }

        #endregion Properties
    }
}
