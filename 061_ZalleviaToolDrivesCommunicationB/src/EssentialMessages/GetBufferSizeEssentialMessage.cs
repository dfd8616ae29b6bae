/*
 * Turns a device's text reply into a buffer size. The constructor fixes the method name and resets
 * the result; ParseResponse resets it again, reads characters up to the first null, and requires
 * the prefix as the first ';'-separated field. It then parses the next field as an unsigned
 * number. BufferSize and IsResponseValid change only when every check passes; otherwise they stay
 * at 0 and false. GetBytes writes no payload.
 */
namespace Zallevia.Tool.Drives.CommunicationBase.EssentialMessages
{
    using System.IO;
    using System.Linq;
    using System.Text;

    using Zallevia.Tool.Sdk.Messenger.Interfaces;

    public class GetBufferSizeEssentialMessage : EssentialMessage
    {
        public GetBufferSizeEssentialMessage(IMessenger messenger)
            : base(messenger)
        {
            this.MethodName = "GetBufferSizeFromDevice";
            this.InitMessageContent();
        }

        public override string MethodName { get; }

        public uint BufferSize { get; private set; }

        /// <summary>
        /// Example: the bytes of "GETBUFFERSIZE;4096\0" split into "GETBUFFERSIZE" and "4096", so
        /// BufferSize becomes 4096. With no null byte, ReadChar throws at the end of the stream.
        /// </summary>
        public override bool ParseResponse(byte[] response)
        {
            var responseString = string.Empty;

            this.InitMessageContent();

            using (var memoryStream = new MemoryStream(response))
            {
                var binReader = new BinaryReader(memoryStream, Encoding.UTF8);

                while (true)
                {
                    var character = binReader.ReadChar();

                    if (character == '\0') break;

                    responseString += character;
                }
            }

            if (!responseString.Contains(this.GetEssentialMessagePrefix())) return this.IsResponseValid;

            var subStrings = responseString.Split(';').ToList().ToList();

            // Contains would also accept the prefix inside a longer field; this requires the first
            // field to equal it exactly.
            if (subStrings.IndexOf(this.GetEssentialMessagePrefix()) != 0) return this.IsResponseValid;

            subStrings.RemoveAt(0);

            if (!uint.TryParse(subStrings[0], out var parsedBufferSize)) return this.IsResponseValid;

            this.BufferSize = parsedBufferSize;

            this.IsResponseValid = true;

            return this.IsResponseValid;
        }

        protected override string GetEssentialMessagePrefix()
        {
            return "GETBUFFERSIZE";
        }

        protected override void GetBytes(BinaryWriter writer)
        {
        }

        protected sealed override void InitMessageContent()
        {
            this.IsResponseValid = false;
            this.BufferSize = 0;
        }
    }
}
