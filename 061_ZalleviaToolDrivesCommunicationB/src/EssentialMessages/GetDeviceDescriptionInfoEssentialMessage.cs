/*
 * Reads description metadata from a ';'-separated text reply. ParseResponse resets the fields,
 * reads characters up to the first null, and requires the prefix as the first field. The next
 * three fields become CompressionFormat, FormatVersion and FileSize, in that order.
 * IsResponseValid turns true only after FileSize parses as an unsigned number. GetBytes writes no
 * payload.
 */
namespace Zallevia.Tool.Drives.CommunicationBase.EssentialMessages
{
    using System.IO;
    using System.Linq;
    using System.Text;

    using Zallevia.Tool.Sdk.Messenger.Interfaces;

    public class GetDeviceDescriptionInfoEssentialMessage : EssentialMessage
    {
        public GetDeviceDescriptionInfoEssentialMessage(IMessenger messenger)
            : base(messenger)
        {
            this.MethodName = "GetDeviceDescriptionInfo";
            this.InitMessageContent();
        }

        public override string MethodName { get; }

        public string CompressionFormat { get; private set; }

        public string FormatVersion { get; private set; }

        public uint FileSize { get; private set; }

        /// <summary>
        /// Example: "GETDEVICEDESCRIPTIONINFO;zip;1.0;5120\0" gives "zip", "1.0" and 5120.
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

            var subStrings = responseString.Split(';').ToList();

            if (subStrings.IndexOf(this.GetEssentialMessagePrefix()) != 0) return this.IsResponseValid;

            subStrings.RemoveAt(0);

            // These two strings are stored before the size check, so they keep their values even
            // when the size fails to parse and the result is marked invalid.
            this.CompressionFormat = subStrings[0];
            this.FormatVersion = subStrings[1];

            if (!uint.TryParse(subStrings[2], out var parsedFileSize)) return this.IsResponseValid;

            this.FileSize = parsedFileSize;

            this.IsResponseValid = true;

            return this.IsResponseValid;
        }

        protected override string GetEssentialMessagePrefix()
        {
            return "GETDEVICEDESCRIPTIONINFO";
        }

        protected override void GetBytes(BinaryWriter writer)
        {
        }

        protected sealed override void InitMessageContent()
        {
            this.IsResponseValid = false;
            this.CompressionFormat = string.Empty;
            this.FormatVersion = string.Empty;
            this.FileSize = 0;
        }
    }
}
