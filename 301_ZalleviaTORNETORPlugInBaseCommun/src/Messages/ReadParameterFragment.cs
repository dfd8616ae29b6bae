/*
 * Describes one object in a multi-parameter read. It sends 4 bytes, an index, a subindex and a
 * reserved byte. It also holds the returned code and value, which ReadMultiParameterMessage fills
 * in. MaximumSize gives the larger of its request and reply footprints and is used for that
 * message's 200-byte budget.
 */
using System;
using System.IO;

namespace Zallevia.TORNETOR.PlugInBase.Communication.FedpRules.Messages
{
    public class ReadParameterFragment : MessageFragment
    {
        public UInt16 ObjectIndex { get; set; }

        public Byte ObjectSubindex { get; set; }
        
        /// <summary>
        /// Never assigned here, so it is sent as 0.
        /// </summary>
        public Byte Reserved { get; protected set; }

        public DataType DataType { get; set; }

        public Byte ReturnCode { get; set; }

        public Parameter ObjectData { get; set; }

        /// <summary>
        /// 5 bytes of per-object reply overhead (index 2, subindex 1, type 1, return code 1) plus
        /// the value size; UInt32 gives 5 + 4 = 9. Unkown, the default DataType, throws, so
        /// DataType must be set before MaximumSize or Merge is used.
        /// </summary>
        private int ExpectedResponseSize
        {
            get
            {
                int result = 5;
                switch (DataType)
                {
                    case DataType.UInt08:
                    case DataType.SInt08:
                        result += 1;
                        break;
                    case DataType.UInt16:
                    case DataType.SInt16:
                        result += 2;
                        break;
                    case DataType.UInt32:
                    case DataType.SInt32:
                        result += 4;
                        break;
                    case DataType.UInt64:
                    case DataType.SInt64:
                        result += 8;
                        break;
                    case DataType.String16:
                    case DataType.Raw16:
                        result += 16;
                        break;
                    case DataType.String32:
                    case DataType.Raw32:
                        result += 32;
                        break;
                    case DataType.String64:
                    case DataType.Raw64:
                        result += 64;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
                return result;
            }
        }

        /// <summary>
        /// The request side is always 4 bytes and the reply side at least 6, so this equals
        /// ExpectedResponseSize; a String64 fragment gives 69.
        /// </summary>
        public int MaximumSize
        {
            get { return Math.Max(ToArray().Length, ExpectedResponseSize); }
        }

        protected override void GetBytes(BinaryWriter writer)
        {
            writer.Write(ObjectIndex);
            writer.Write(ObjectSubindex);
            writer.Write(Reserved);
        }
    }
}
