/*
 * Turns a message into bytes. ToArray writes the subclass prefix as UTF-8, a zero byte, and then
 * whatever the subclass's GetBytes writes, and returns the whole buffer. The messenger passed in
 * is kept for subclasses.
 */
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Text;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    /// <summary>
    /// A part of a bus message
    /// </summary>
    public abstract class MessageFragment
    {
        /// <summary>
        /// Set once by the constructor; Message only calls it through ?., so it may be null.
        /// </summary>
        protected IMessenger Messenger { get; private set; }

        protected MessageFragment(IMessenger messenger)
        {
            Messenger = messenger;
        }

        protected abstract void GetBytes(BinaryWriter writer);

        protected abstract string GetMessagePrefix();

        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "")]
        public byte[] ToArray()
        {
            using (var stream = new MemoryStream())
            {
                using (var writer = new BinaryWriter(stream, Encoding.UTF8))
                {
                    var messageHeader = Encoding.UTF8.GetBytes(GetMessagePrefix());
                    writer.Write(messageHeader);
                    writer.Write((byte)0); // StringEND
                    GetBytes(writer);
                    // Flushing before ToArray ensures every byte written through the writer is in
                    // the returned array.
                    writer.Flush();
                    return stream.ToArray();
                }
            }
        }
    }
}
