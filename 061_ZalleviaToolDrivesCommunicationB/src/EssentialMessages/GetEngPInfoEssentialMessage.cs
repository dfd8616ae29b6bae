/*
 * Collects the ';'-separated entries that follow a fixed prefix in a text reply. ParseResponse
 * clears the list and reads characters up to the first null. Unlike the other readers, it stops on
 * any read exception and keeps the text read so far. It then requires the prefix as the first
 * entry and removes it, leaving the rest in DeviceInfoList. The list is filled before that check,
 * so a rejected reply can leave entries behind while IsResponseValid is false. GetBytes writes no
 * payload.
 */
namespace Zallevia.Tool.Drives.CommunicationBase.EssentialMessages
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;

    using Zallevia.Tool.Sdk.Messenger.Interfaces;

    public class GetEngPInfoEssentialMessage : EssentialMessage
    {
        public GetEngPInfoEssentialMessage(IMessenger messenger)
            : base(messenger)
        {
            this.MethodName = "GetEngPInfo";
            this.InitMessageContent();
        }

        public List<string> DeviceInfoList { get; private set; }

        public override string MethodName { get; }

        public override bool ParseResponse(byte[] response)
        {
            var responseString = string.Empty;

            this.InitMessageContent();

            using (var memoryStream = new MemoryStream(response))
            {
                var binReader = new BinaryReader(memoryStream, Encoding.UTF8);

                while (true)
                {
                    try
                    {
                        var character = binReader.ReadChar();

                        if (character == '\0') break;

                        responseString += character;
                    }
                    catch (Exception)
                    {
                        //Bei der FWV ALL Suche stellt man fest, dass nach Zeitüberscheidung eine
                        //InvalidOperationException auftritt, wenn man versuch ein Zeichen zu lesn
                        //Mit dem try/catch kann man aus der while-schleife ausbrechen, sodass die 
                        //devInfoList-List ausgewertet werden kann
                        break;
                    }
                }
            }

            if (!responseString.Contains(this.GetEssentialMessagePrefix())) return this.IsResponseValid;

            // Example: "GETENGPINFO;A;B" adds three entries; after the prefix is removed, the list
            // holds "A" and "B".
            foreach (var responseCode in responseString.Split(';').ToList()) this.DeviceInfoList.Add(responseCode);

            if (this.DeviceInfoList.IndexOf(this.GetEssentialMessagePrefix()) != 0) return this.IsResponseValid;

            this.DeviceInfoList.RemoveAt(0);

            this.IsResponseValid = true;

            return this.IsResponseValid;
        }

        protected override string GetEssentialMessagePrefix()
        {
            return "GETENGPINFO";
        }

        protected override void GetBytes(BinaryWriter writer)
        {
        }

        /// <summary>
        /// The list is created only on the first call, which comes from the constructor. Later
        /// calls clear the same instance, so a reference a caller kept will see it emptied and
        /// refilled.
        /// </summary>
        protected sealed override void InitMessageContent()
        {
            this.IsResponseValid = false;

            if (this.DeviceInfoList == null) this.DeviceInfoList = new List<string>();

            this.DeviceInfoList.Clear();
        }
    }
}
