/*
 * Describes a string datatype by its fixed length and character encoding, and extends the base
 * equivalence check so that both must match.
 */
namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
    public class StringT : SimpleDatatypeT
    {
        public StringT()
        {
        }

        public StringT(byte fixedLength, CharacterEncodingT encoding)
        {
            FixedLength = fixedLength;
            Encoding = encoding;
        }

        public byte FixedLength { get; set; }

        public CharacterEncodingT Encoding { get; set; }

        public override bool IsEquivalentTo(DatatypeT other)
        {
            if (!base.IsEquivalentTo(other))
                return false;

            // Runs only after the base check passes; the cast throws if other is not a StringT.
            var s = (StringT) other;

            return FixedLength == s.FixedLength && Encoding == s.Encoding;
        }
    }
}
