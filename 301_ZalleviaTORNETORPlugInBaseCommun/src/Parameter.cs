// The FEDP messages and FedpRuleSet read and write its typed fields; the FEDP method 136 creates empty ones.
namespace Zallevia.TORNETOR.PlugInBase.Communication.FedpRules
{
    /// <summary>The value of one FEDP parameter object; the field that counts is the one of the object's DataType.</summary>
    public class Parameter
    {
        public byte UInt08 { get; set; }

        public ushort UInt16 { get; set; }

        public uint UInt32 { get; set; }

        public ulong UInt64 { get; set; }

        public sbyte SInt08 { get; set; }

        public short SInt16 { get; set; }

        public int SInt32 { get; set; }

        public long SInt64 { get; set; }

        public string String { get; set; }

        public byte[] Raw { get; set; }
    }
}
