/*
 * Extracts a raw device description that follows a fixed text header in a reply. ParseResponse
 * resets the result, reads characters up to the first null, and requires that text to equal the
 * prefix exactly. It then keeps every byte after the header and its null as
 * DeviceDescriptionArray. If the check fails, the array stays null and IsResponseValid stays
 * false. GetBytes writes no payload.
 */
namespace Zallevia.Tool.Drives.CommunicationBase.EssentialMessages
{
    using System.IO;
    using System.Linq;
    using System.Text;

    using Zallevia.Tool.Sdk.Messenger.Interfaces;

    public class GetDeviceDescriptionEssentialMessage : EssentialMessage
    {
        public GetDeviceDescriptionEssentialMessage(IMessenger messenger)
            : base(messenger)
        {
            this.MethodName = "GetDeviceDescription";
            this.InitMessageContent();
        }

        public override string MethodName { get; }

        public byte[] DeviceDescriptionArray { get; private set; }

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

            if (!responseString.Equals(this.GetEssentialMessagePrefix())) return this.IsResponseValid;

            // The prefix is ASCII, so its 20 characters take 20 bytes; skipping 21 also drops the
            // null, leaving only the payload taken from the original array.
            this.DeviceDescriptionArray = response.Skip(this.GetEssentialMessagePrefix().Length + 1).ToArray();

            this.IsResponseValid = true;

            return this.IsResponseValid;
        }

        protected override string GetEssentialMessagePrefix()
        {
            return "GETDEVICEDESCRIPTION";
        }

        protected override void GetBytes(BinaryWriter writer)
        {
        }

        protected sealed override void InitMessageContent()
        {
            this.IsResponseValid = false;
            this.DeviceDescriptionArray = null;
        }
    }
}
