using System.IO;
using System.Text;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.CommunicationBase.EssentialMessages
{
    /// <summary>
    /// Essential message base class, represents an essential message.
    /// </summary>
    public abstract class EssentialMessage
    {
        #region Properties
        /// <summary>
        /// Method name of message
        /// </summary>
        public abstract string MethodName { get; }
        #endregion

        #region Methods
        /// <summary>
        /// Parses a response message.
        /// </summary>
        /// <param name="response">Byte array with binary response.</param>
        /// <returns><see langword="true" /> if the response is successfully parsed.</returns>
        public abstract bool ParseResponse(byte[] response);

        /// <summary>
        /// Gets the message specific prefix, which is written in front of the message body.
        /// </summary>
        /// <returns>Message prefix</returns>
        protected abstract string GetEssentialMessagePrefix();

        /// <summary>
        /// Writes the message body to a binary writer.
        /// </summary>
        /// <param name="writer">An instance of a binary writer.</param>
        protected abstract void GetBytes(BinaryWriter writer);

        /// <summary>
        /// Initialize the essential message's internal data structures.
        /// </summary>
        protected abstract void InitMessageContent();
        #endregion

        #region C'tors
        /// <summary>
        /// c'tor
        /// </summary>
        /// <param name="messenger"></param>
        protected EssentialMessage(IMessenger messenger)
        {
            this.Messenger = messenger;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Indicator flag for determining whether the response is valid
        /// </summary>
        public bool IsResponseValid { get; protected set; }

        /// <summary>
        /// Gets the used messenger.
        /// </summary>
        protected IMessenger Messenger { get; }
        #endregion

        #region Member Functions

        /// <summary>
        /// Creates a request from the current message and convert it to serial format.
        /// </summary>
        /// <returns>Request in serial format.</returns>
        public virtual byte[] CreateRequest()
        {
            return ToArray();
        }

        /// <summary>
        /// Gets the serial (byte[] array) request of the message.
        /// </summary>
        /// <returns>The serial request.</returns>
        private byte[] ToArray()
        {
            using (MemoryStream mem = new MemoryStream())
            {
                // Use UTF8 for string encoding
                using (BinaryWriter bw = new BinaryWriter(mem, Encoding.UTF8))
                {
                    // Request layout: UTF-8 prefix, a single zero byte as separator, then the
                    // message body.
                    bw.Write(Encoding.UTF8.GetBytes(this.GetEssentialMessagePrefix()));
                    bw.Write((byte)0);
                    this.GetBytes(bw);
                    // Flushed before reading the stream so all written bytes end up in the
                    // returned array.
                    bw.Flush();
                    return mem.ToArray();
                }
            }
        }
        #endregion
    }
}
