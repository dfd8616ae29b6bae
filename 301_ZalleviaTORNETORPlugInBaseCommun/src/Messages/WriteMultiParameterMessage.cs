// FedpRuleSet.WriteParameter builds it from a WriteParameterFragment and reads each object's return code back; the FEDP
// method 136 merges, exports and sends it. It follows its read counterpart (ReadMultiParameterMessage,
// ReadParameterFragment): the request carries the object count and per object index, subindex, data type and value; the
// answer per object index, subindex and return code.
using System;
using System.Globalization;
using System.IO;

namespace Zallevia.TORNETOR.PlugInBase.Communication.FedpRules.Messages
{
    /// <summary>One object of a multi-parameter write: its address, type, value and the return code of the answer.</summary>
    public class WriteParameterFragment : MessageFragment
    {
        public UInt16 ObjectIndex { get; set; }

        public Byte ObjectSubindex { get; set; }

        public DataType DataType { get; set; }

        public Parameter ObjectData { get; set; }

        public Byte ReturnCode { get; set; }

        /// <summary>Bytes the object takes in the request.</summary>
        public int MaximumSize
        {
            get { return ToArray().Length; }
        }

        protected override void GetBytes(BinaryWriter writer)
        {
            writer.Write(ObjectIndex);
            writer.Write(ObjectSubindex);
            writer.Write((Byte)DataType);
            ParameterValue.Write(writer, DataType, ObjectData);
        }
    }

    /// <summary>Writes several parameter objects with one telegram (service WriteBlock).</summary>
    public class WriteMultiParameterMessage : Message, IMergeable
    {
        private readonly OrderedDictionary<String, WriteParameterFragment> requestFragments =
            new OrderedDictionary<string, WriteParameterFragment>();

        public WriteMultiParameterMessage()
        {
        }

        public WriteMultiParameterMessage(WriteParameterFragment parameterRequest)
        {
            AddParameterRequest(parameterRequest);
        }

        public override ServiceId ServiceId
        {
            get { return ServiceId.WriteBlock; }
        }

        public override UInt32 RequestDataLength
        {
            get { return (UInt32)(ParameterRequestContent.Length + 1); }
        }

        public Byte[] ParameterRequestContent
        {
            get
            {
                using (var stream = new MemoryStream(MaxDataBufferSize))
                {
                    foreach (var request in requestFragments.Values)
                    {
                        var buffer = request.ToArray();
                        stream.Write(buffer, 0, buffer.Length);
                    }
                    return stream.ToArray();
                }
            }
        }

        public Byte ObjectCount
        {
            get { return (Byte)requestFragments.Count; }
        }

        public Byte ReceivedObjectCount { get; private set; }

        public WriteParameterFragment GetWriteParameterFragment(UInt16 objectIndex, Byte objectSubindex)
        {
            WriteParameterFragment fragment;
            return requestFragments.TryGetValue(Key(objectIndex, objectSubindex), out fragment) ? fragment : null;
        }

        public WriteParameterFragment GetSingleWriteParameterFragment()
        {
            if (requestFragments.Count != 1)
                throw new Exception("Illegal ObjectCount");
            return requestFragments[0];
        }

        protected override void GetBytes(BinaryWriter writer)
        {
            base.GetBytes(writer);
            writer.Write(ObjectCount);
            writer.Write(ParameterRequestContent);
        }

        public override void ParseResponse(Byte[] response)
        {
            using (var stream = new MemoryStream(response))
            {
                var reader = new BinaryReader(stream, System.Text.Encoding.ASCII);
                ParseHeader(reader.ReadBytes(StandardHeaderSize));
                if (ResponseDataLength == 0)
                {
                    return;
                }
                ReceivedObjectCount = reader.ReadByte();
                for (var i = 0; i < ReceivedObjectCount; i++)
                {
                    var key = Key(reader.ReadUInt16(), reader.ReadByte());
                    WriteParameterFragment fragment;
                    if (!requestFragments.TryGetValue(key, out fragment))
                    {
                        throw new ArgumentException(String.Format("Parameter object {0} not found in request!", key));
                    }
                    fragment.ReturnCode = reader.ReadByte();
                }
            }
        }

        /// <summary>Takes the single object of another write message while the telegram stays within the buffer size.</summary>
        public Boolean Merge(Message message)
        {
            var other = message as WriteMultiParameterMessage;
            if (other == null || other.requestFragments.Count != 1)
            {
                return false;
            }
            var fragment = other.requestFragments[0];
            if (RequestDataLength + fragment.MaximumSize > MaxDataBufferSize ||
                requestFragments.ContainsKey(Key(fragment.ObjectIndex, fragment.ObjectSubindex)))
            {
                return false;
            }
            AddParameterRequest(fragment);
            return true;
        }

        private void AddParameterRequest(WriteParameterFragment parameterRequest)
        {
            requestFragments.Add(Key(parameterRequest.ObjectIndex, parameterRequest.ObjectSubindex), parameterRequest);
        }

        private static string Key(int objectIndex, int objectSubindex)
        {
            return String.Format(CultureInfo.InvariantCulture, "{0}:{1}", objectIndex, objectSubindex);
        }
    }

    /// <summary>Writes a parameter value in the form of its data type (as WriteSingleParameterMessage does).</summary>
    internal static class ParameterValue
    {
        internal static void Write(BinaryWriter writer, DataType dataType, Parameter value)
        {
            switch (dataType)
            {
                case DataType.UInt08: writer.Write(value.UInt08); break;
                case DataType.UInt16: writer.Write(value.UInt16); break;
                case DataType.UInt32: writer.Write(value.UInt32); break;
                case DataType.UInt64: writer.Write(value.UInt64); break;
                case DataType.SInt08: writer.Write(value.SInt08); break;
                case DataType.SInt16: writer.Write(value.SInt16); break;
                case DataType.SInt32: writer.Write(value.SInt32); break;
                case DataType.SInt64: writer.Write(value.SInt64); break;
                case DataType.String16: writer.Write(StringConverter.ConvertStringToBytes(16, value.String)); break;
                case DataType.String32: writer.Write(StringConverter.ConvertStringToBytes(32, value.String)); break;
                case DataType.String64: writer.Write(StringConverter.ConvertStringToBytes(64, value.String)); break;
                case DataType.Raw16:
                case DataType.Raw32:
                case DataType.Raw64: writer.Write(value.Raw); break;
                default: throw new ArgumentOutOfRangeException("dataType");
            }
        }
    }
}
