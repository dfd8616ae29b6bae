/*
 * Reads several parameter objects in one ReadBlock request. Each object is a
 * ReadParameterFragment, keyed by "index:subindex" in insertion order. The request is the header,
 * then a count byte, then each fragment's 4 bytes. ParseResponse matches each returned object to
 * its fragment by that key and fills in ReturnCode and ObjectData. Merge grows a message one
 * single-fragment message at a time and stops before the summed worst-case size passes 200 bytes,
 * which keeps the count within a byte.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Zallevia.TORNETOR.PlugInBase.Communication.FedpRules.Messages
{
    public class ReadMultiParameterMessage : Message, IMergeable
    {
        /// <summary>
        /// Keys use the invariant culture, for example object 4096 subindex 2 becomes "4096:2"; the
        /// same format is built in every lookup below, so a key made any other way would never
        /// match.
        /// </summary>
        private readonly OrderedDictionary<String, ReadParameterFragment> requestFragements =
            new OrderedDictionary<string, ReadParameterFragment>();

        public ReadMultiParameterMessage()
        {
        }

        public ReadMultiParameterMessage(ReadParameterFragment parameterRequest)
        {
            AddParameterRequest(parameterRequest);
        }

        public override ServiceId ServiceId
        {
            get { return ServiceId.ReadBlock; }
        }

        /// <summary>
        /// The payload plus one byte for ObjectCount; each fragment serializes to 4 bytes, so three
        /// fragments give 12 + 1 = 13.
        /// </summary>
        public override UInt32 RequestDataLength
        {
            get { return (UInt32)(ParameterRequestContent.Length + 1); }
        }

        /// <summary>
        /// Concatenates the fragments' request bytes in insertion order, which is the order the
        /// device sees them.
        /// </summary>
        public Byte[] ParameterRequestContent
        {
            get
            {
                using (var stream = new MemoryStream(MaxDataBufferSize))
                {
                    foreach (var request in requestFragements.Values)
                    {
                        var buffer = request.ToArray();
                        stream.Write(buffer, 0, buffer.Length);
                    }
                    stream.Flush();
                    return stream.ToArray();
                }
            }
        }

        /// <summary>
        /// Merge's 200-byte limit allows at most 33 fragments of 6 bytes each, so the cast to Byte
        /// does not lose count for messages built through Merge.
        /// </summary>
        public Byte ObjectCount
        {
            get { return (Byte) requestFragements.Values.Count; }
        }

        public Byte ReceivedObjectCount { get; private set; }

        /// <summary>
        /// Starts at 1 for the count byte and adds each fragment's worst-case size; two String64
        /// fragments give 1 + 69 + 69 = 139.
        /// </summary>
        private Int32 CurrentDataBufferSize
        {
            get
            {
                var size = 1;
                foreach (var fragment in requestFragements.Values)
                {
                    size += fragment.MaximumSize;
                }
                return size;
            }
        }

        public ReadParameterFragment GetReadParameterFragment(UInt16 objectIndex, Byte objectSubindex)
        {
            var key = String.Format(CultureInfo.InvariantCulture, "{0}:{1}", objectIndex, objectSubindex);
            return requestFragements[key];
        }

        /// <summary>
        /// Throws unless exactly one fragment is held; with one, the loop returns it, so the
        /// trailing null is not reached.
        /// </summary>
        public ReadParameterFragment GetSingleReadParameterFragment()
        {
            if (requestFragements.Values.Count != 1)
                throw new Exception("Illegal ObjectCount");

            foreach (var item in requestFragements.Values)
                return item;
            return null;
        }

        /// <summary>
        /// Two fragments with the same index and subindex produce the same key; Merge checks for
        /// this before calling here.
        /// </summary>
        private void AddParameterRequest(ReadParameterFragment parameterRequest)
        {
            requestFragements.Add(
                String.Format(CultureInfo.InvariantCulture, "{0}:{1}", parameterRequest.ObjectIndex,
                              parameterRequest.ObjectSubindex), parameterRequest);
        }

        /// <summary>
        /// Header first, then the count byte and the fragment bytes; RequestDataLength in the
        /// header already counts both.
        /// </summary>
        protected override void GetBytes(BinaryWriter writer)
        {
            base.GetBytes(writer);
            writer.Write(ObjectCount);
            writer.Write(ParameterRequestContent);
        }

        /// <summary>
        /// A reply is the header, a count byte, then per object an index, a subindex, a data type,
        /// a return code and the value. Objects the reply leaves out keep their earlier ReturnCode
        /// and ObjectData.
        /// </summary>
        public override void ParseResponse(Byte[] response)
        {
            using (var stream = new MemoryStream(response))
            {
                var reader = new BinaryReader(stream, System.Text.Encoding.ASCII);
                // A reply shorter than 14 bytes gives ReadBytes fewer bytes, and ParseHeader
                // rejects that length.
                ParseHeader(reader.ReadBytes(14));
                // The loop follows the count in the reply, not ObjectCount, so a device may return
                // fewer objects than were requested.
                ReceivedObjectCount = reader.ReadByte();
                for (var i = 0; i < ReceivedObjectCount; i++)
                {
                    var objectIndex = reader.ReadUInt16();
                    var objectSubindex = reader.ReadByte();
                    var key = String.Format(CultureInfo.InvariantCulture, "{0}:{1}", objectIndex, objectSubindex);
                    // Every returned object must belong to this request; an unknown key aborts the
                    // whole parse.
                    if (!requestFragements.ContainsKey(key))
                    {
                        throw new ArgumentException(String.Format("Parameter object {0} not found in request!", key));
                    }
                    var requestFragement = requestFragements[key];
                    var dataType = (DataType) reader.ReadByte();
                    requestFragement.ReturnCode = reader.ReadByte();
                    // A differing data type is tolerated only when the return code is nonzero; in
                    // that case the value is still read with the reply's type, which keeps the
                    // reader aligned for the next object.
                    if (requestFragement.DataType != dataType && requestFragement.ReturnCode == 0)
                    {
                        throw new ArgumentException(String.Format("DataType of parameter object {0} is wrong!", key));
                    }
                    // Each object gets a new Parameter, so values from an earlier parse are
                    // replaced rather than modified.
                    var parameter = new Parameter();
                    switch (dataType)
                    {
                        case DataType.UInt08:
                            parameter.UInt08 = reader.ReadByte();
                            break;
                        case DataType.UInt16:
                            parameter.UInt16 = reader.ReadUInt16();
                            break;
                        case DataType.UInt32:
                            parameter.UInt32 = reader.ReadUInt32();
                            break;
                        case DataType.UInt64:
                            parameter.UInt64 = reader.ReadUInt64();
                            break;
                        case DataType.SInt08:
                            parameter.SInt08 = reader.ReadSByte();
                            break;
                        case DataType.SInt16:
                            parameter.SInt16 = reader.ReadInt16();
                            break;
                        case DataType.SInt32:
                            parameter.SInt32 = reader.ReadInt32();
                            break;
                        case DataType.SInt64:
                            parameter.SInt64 = reader.ReadInt64();
                            break;
                        case DataType.String64:
                        case DataType.String32:
                        case DataType.String16:
                            var size = 0;
                            switch (dataType)
                            {
                                case DataType.String16:
                                    size = 16;
                                    break;
                                case DataType.String32:
                                    size = 32;
                                    break;
                                case DataType.String64:
                                    size = 64;
                                    break;
                            }
                            // String sizes are fixed by the type, so exactly 16, 32 or 64 bytes
                            // are consumed whatever the text length.
                            parameter.String = StringConverter.ConvertBytesToString(reader.ReadBytes(size));
                            break;
                        case DataType.Raw16:
                            parameter.Raw = reader.ReadBytes(16);
                            break;
                        case DataType.Raw32:
                            parameter.Raw = reader.ReadBytes(32);
                            break;
                        case DataType.Raw64:
                            parameter.Raw = reader.ReadBytes(64);
                            break;
                        // Unkown or any unlisted code cannot be sized, so parsing stops here
                        // rather than reading the rest at a wrong offset.
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                    requestFragement.ObjectData = parameter;
                }
            }
        }

        /// <summary>
        /// Fills a fragment as if a successful reply had arrived: acknowledge and return code are
        /// set to 0. The integer arguments format to the same key, so (4096, 2) finds "4096:2", and
        /// the data type must equal the requested one.
        /// </summary>
        public void ImportObjectData(Int32 objectIndex, Int32 objectSubindex, DataType dataType, Parameter objectData)
        {
            Acknowledge = 0x00;
            var key = String.Format(CultureInfo.InvariantCulture, "{0}:{1}", objectIndex, objectSubindex);
            if (!requestFragements.ContainsKey(key))
            {
                throw new ArgumentException(String.Format("Parameter object {0} not found in request!", key));
            }
            var requestFragement = requestFragements[key];
            if (requestFragement.DataType != dataType)
            {
                throw new ArgumentException(String.Format("DataType of parameter object {0} is wrong!", key));
            }
            requestFragement.ReturnCode = 0x00;
            requestFragement.ObjectData = objectData;
        }

        /// <summary>
        /// Absorbs another read-block message only if it holds exactly one fragment, that fragment
        /// fits within the 200-byte budget, and its key is not already present; otherwise it
        /// returns false and changes nothing.
        /// </summary>
        public Boolean Merge(Message message)
        {
            var readMultiParameterMessage = message as ReadMultiParameterMessage;
            if (readMultiParameterMessage == null)
            {
                return false;
            }
            if (readMultiParameterMessage.requestFragements.Count != 1)
            {
                return false;
            }
            // Example: 139 bytes used plus a String64 fragment's 69 gives 208, which is over 200,
            // so the merge is refused.
            if (CurrentDataBufferSize +
                readMultiParameterMessage.requestFragements[0].MaximumSize >
                MaxDataBufferSize)
            {
                return false;
            }
            var key = String.Format(CultureInfo.InvariantCulture, "{0}:{1}",
                                    readMultiParameterMessage.requestFragements[0].ObjectIndex,
                                    readMultiParameterMessage.requestFragements[0].ObjectSubindex);
            if (requestFragements.ContainsKey(key))
            {
                return false;
            }
            // The fragment object itself is added, so results parsed into this message also show
            // through the merged message's fragment.
            AddParameterRequest(readMultiParameterMessage.requestFragements[0]);
            return true;
        }
    }
}
