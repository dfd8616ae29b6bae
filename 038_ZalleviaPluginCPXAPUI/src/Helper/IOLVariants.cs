/*
 * Supplies a fixed table of numeric variant codes with display texts. The constructor fills it,
 * and it is exposed as a public list that callers can change. Two code ranges, one from 8201 and
 * one from 12300, repeat the same ten texts in the same order, so a text alone does not identify
 * one code.
 */
using System.Collections.Generic;

namespace Zallevia.Plugin.CPX_AP.UI.Helper
{
    public class IOLVariants
    {
        /// <summary>
        /// Each instance builds its own list, so changes to one instance's list do not affect
        /// another's.
        /// </summary>
        public List<IOLVariant> IOLVariantList;

        public IOLVariants()
        {
            // Codes 8202 to 8204 have no entry: the first range jumps from 8201 to 8205.
            IOLVariantList = new List<IOLVariant>
            {
                new IOLVariant(8201, "Variant 8"),
                new IOLVariant(8205, "Variant 8 OE"),
                new IOLVariant(8206, "Variant 2"),
                new IOLVariant(8207, "Variant 2 OE"),
                new IOLVariant(8208, "Variant 4"),
                new IOLVariant(8209, "Variant 4 OE"),
                new IOLVariant(8210, "Variant 16"),
                new IOLVariant(8211, "Variant 16 OE"),
                new IOLVariant(8212, "Variant 32"),
                new IOLVariant(8213, "Variant 32 OE"),
                new IOLVariant(12300, "Variant 8"),
                new IOLVariant(12301, "Variant 8 OE"),
                new IOLVariant(12302, "Variant 2"),
                new IOLVariant(12303, "Variant 2 OE"),
                new IOLVariant(12304, "Variant 4"),
                new IOLVariant(12305, "Variant 4 OE"),
                new IOLVariant(12306, "Variant 16"),
                new IOLVariant(12307, "Variant 16 OE"),
                new IOLVariant(12308, "Variant 32"),
                new IOLVariant(12309, "Variant 32 OE")
            };
        }
    }

    /// <summary>
    /// Value is unsigned, so negative codes cannot be stored, and both properties have public
    /// setters.
    /// </summary>
    public class IOLVariant
    {
        public IOLVariant(uint val, string text)
        {
            Value = val;
            Text = text;
        }

        public uint Value { get; set; }
        public string Text { get; set; }
    }
}
