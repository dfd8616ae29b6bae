/*
 * Describes one boolean value inside a channel's process data: an address whose last segment is
 * the bit number, plus the texts shown for a set or a clear bit.
 */
namespace Zallevia.Plugin.CPX_AP.Logic.Watchlist
{
    public class ParsedBitProcessDataDefinition : ParsedProcessDataDefinition
    {
        /// <summary>
        /// The display texts default to "True" and "False" when the caller gives none.
        /// </summary>
        public ParsedBitProcessDataDefinition(ParsedProcessDataAddress address, string name, string valueDisplayTextIfTrue = "True", string valueDisplayTextIfFalse = "False" , string description = null)
            : base(address, name, description)
        {
            ValueDisplayTextIfTrue = valueDisplayTextIfTrue;
            ValueDisplayTextIfFalse = valueDisplayTextIfFalse;
        }

        /// <summary>
        /// Reads the InstanceId segment, the fourth one, as the bit index; address (1, 1, 0, 2)
        /// gives bit 2.
        /// </summary>
        public ushort Bit => Address.GetSegmentAs<ushort>(ParsedProcessDataAddress.InstanceIdKey);

        public string ValueDisplayTextIfTrue { get; }
        public string ValueDisplayTextIfFalse { get; }
    }
}
