/*
 * Base for request/response messages. It writes the common 14-byte header and checks and reads it
 * back from a reply; subclasses append their own fields after it. CreateRequest goes through
 * MessageFragment.ToArray into GetBytes, and overrides call base.GetBytes first. ParseResponse
 * must run on the same instance that built the request, because the reply's service id and message
 * id are compared with this object's.
 */
using System;
using System.IO;
using System.Reflection;

namespace Zallevia.TORNETOR.PlugInBase.Communication.FedpRules.Messages
{
    public abstract class Message : MessageFragment
    {
        protected const int MaxDataBufferSize = 200;

        /// <summary>
        /// Header layout as BinaryWriter writes it, little-endian: service id 1, message id 4, data
        /// length 4, acknowledge 1, reserved 4, which totals 14.
        /// </summary>
        protected const int StandardHeaderSize = 14;

        protected Message()
        {
            // Random.Next is never negative, so ids fall between 0 and Int32.MaxValue.
            MessageId = (UInt32) Random.Next();
        }

        public UInt32 MessageId { get; set; }

        public Byte Acknowledge { get; set; }

        public abstract ServiceId ServiceId { get; }

        public virtual UInt32 RequestDataLength
        {
            get { return 0; }
        }

        public UInt32 ResponseDataLength { get; protected set; }

        public UInt32 Reserved { get; protected set; }

        public virtual Byte[] CreateRequest()
        {
            return ToArray();
        }

        public virtual void ParseResponse(Byte[] response)
        {
            ParseHeader(response);
        }

        /// <summary>
        /// Throws unless given exactly 14 bytes, or if the reply does not echo this message's
        /// service id and message id; the length slot that carries RequestDataLength outbound holds
        /// the response data length here.
        /// </summary>
        protected void ParseHeader(Byte[] header)
        {
            if (header.Length != StandardHeaderSize)
            {
                throw new ArgumentException("Wrong header length!");
            }
            using (var stream = new MemoryStream(header))
            {
                var reader = new BinaryReader(stream, System.Text.Encoding.ASCII);
                if ((byte) ServiceId != reader.ReadByte())
                {
                    throw new ArgumentException("Wrong message type!");
                }
                if (MessageId != reader.ReadUInt32())
                {
                    throw new ArgumentException("Wrong message id!");
                }
                ResponseDataLength = reader.ReadUInt32();
                Acknowledge = reader.ReadByte();
                Reserved = reader.ReadUInt32();
            }
        }

        protected override void GetBytes(BinaryWriter writer)
        {
            writer.Write((byte) ServiceId);
            writer.Write(MessageId);
            writer.Write(RequestDataLength);
            writer.Write(Acknowledge);
            writer.Write(Reserved);
        }

        /// <summary>
        /// Creates one instance of every non-abstract Message subclass in this assembly through its
        /// parameterless constructor and returns the first whose ServiceId matches, or null; each
        /// probe draws a fresh random message id.
        /// </summary>
        public static Message GetMessageByServiceId(ServiceId serviceId)
        {
            var executingAssembly = Assembly.GetExecutingAssembly();
            foreach (var type in executingAssembly.GetTypes())
            {
                if (type.IsSubclassOf(typeof (Message)) && !type.IsAbstract)
                {
                    var message = (Message) Activator.CreateInstance(type);
                    if (message.ServiceId == serviceId) return message;
                }
            }
            return null;
        }

        private static readonly Random Random = new Random();
    }
}
