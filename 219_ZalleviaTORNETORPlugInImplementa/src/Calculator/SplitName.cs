using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator
{
    /// <summary>
    /// Split a name into blocks of four characters, each packed into a 32 bit value.
    /// </summary>
    public class SplitName : FunctionCalc
    {
        /// <summary>
        /// Perform the operation.
        /// </summary>
        /// <returns>
        /// Return value of type <see cref="Variant"/>.
        /// </returns>
        protected override Variant Calculate()
        {
            // Operand 0 is the name and operand 1 is the zero-based block of four characters. The
            // optional operand 2 sets the padding character.
            string name = Operands[0].Var.Value.StringValue;
            int index = Operands[1].Var.Value.IntValue;
            // A space is used when there is no third operand. An empty or null third operand
            // selects U+0000 instead.
            char paddingChar = ' ';
            
            if (Operands.Count >= 3)
            {
                string padding = Operands[2].Var.Value.StringValue;
                paddingChar = string.IsNullOrEmpty(padding) ? '\u0000' : padding[0]; // use 0x00 when string is empty
            }

            return (Variant)Split(name, index, paddingChar);
        }

        /// <summary>
        /// Pads the name to cover block index, then returns that block packed big-endian with the
        /// first character in the highest byte. For example, "AB" at index 0 becomes "AB  ", which
        /// is 0x41422020. Characters past the requested block are ignored. A negative index throws.
        /// </summary>
        public static long Split(string name, int index, char paddingChar)
        {
            // PadRight never shortens the string, so longer names keep their characters and only
            // the requested block is read.
            string newName = name.PadRight((index + 1) * 4, paddingChar);
            string shortName = newName.Substring(index * 4, 4);
            // convert to a 32 bit value, be aware of the fact that the value is negative
            // if the highest byte is > 127
            long nameValue = (shortName[0] << 24) + (shortName[1] << 16) + (shortName[2] << 8) + (shortName[3] << 0);
            return nameValue;
        }

        /// <summary>
        /// Gets the required number of operands.
        /// </summary>
        protected override int RequiredOperands
        {
            get { return 2; }
        }

        /// <summary>
        /// Gets the maximum number of operands.
        /// </summary>
        protected override int MaxOperands
        {
            get { return RequiredOperands + 1; }
        }

        /// <summary>
        /// Gets the operation.
        /// </summary>
        protected override string Operation
        {
            get { return "SplitName"; }
        }
    }
}
