/*
 * Reads part number and NOC code entries from a ';'-separated reply. ParseResponse resets both
 * values, reads characters up to the first null, and requires the prefix as the first field. Each
 * remaining field is split on '/' into a key and a value, and the two values are looked up by key.
 * IsResponseValid becomes true once the prefix matches, even if neither key is present. GetBytes
 * writes no payload.
 */
namespace Zallevia.Tool.Drives.CommunicationBase.EssentialMessages
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;

    using Zallevia.Tool.Sdk.Messenger.Interfaces;

    public class GetDeviceInfoEssentialMessage : EssentialMessage
    {
        public GetDeviceInfoEssentialMessage(IMessenger messenger)
            : base(messenger)
        {
            this.MethodName = "GetDeviceInfo";
            this.InitMessageContent();
        }

        public override string MethodName { get; }

        public string PartNumber { get; private set; }

        public string NocCode { get; private set; }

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

            // Key is the text before the first '/' and value the text after the last, so "A/B/C"
            // gives A and C, and a field without '/' uses itself for both. The sequence is lazy
            // and is rebuilt for each lookup below.
            var dict = subStrings.Select(
                x =>
                {
                    var split = x.Split('/');

                    return new KeyValuePair<string, string>(split.FirstOrDefault(), split.LastOrDefault());
                });

            // Keys match in any case. Example: "GETDEVICEINFO;PartNumber/123;NocCode/X9" gives
            // "123" and "X9". A missing key yields a default pair, so its property becomes null
            // rather than empty.
            this.NocCode = dict.FirstOrDefault(x => object.Equals(x.Key.ToUpper(), "NOCCODE")).Value;
            this.PartNumber = dict.FirstOrDefault(x => object.Equals(x.Key.ToUpper(), "PARTNUMBER")).Value;

            this.IsResponseValid = true;

            return this.IsResponseValid;
        }

        protected override string GetEssentialMessagePrefix()
        {
            return "GETDEVICEINFO";
        }

        protected override void GetBytes(BinaryWriter writer)
        {
        }

        protected sealed override void InitMessageContent()
        {
            this.IsResponseValid = false;
            this.NocCode = string.Empty;
            this.PartNumber = string.Empty;
        }
    }
}
