/*
 * Builds a name by appending four characters, one for each byte in the low 32 bits of an integer
 * operand, to a string operand. An optional third boolean operand reverses the byte order, and a
 * result of exactly 32 characters has its trailing white space removed.
 */
using System;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator
{
    public class MergeName : FunctionCalc
    {
        protected override Variant Calculate()
        {
            String name = Operands[0].Var.Value.StringValue;
            Int64 fraction = Operands[1].Var.Value.LongValue;
            // The swap flag is read only when a third operand is present; with two operands it is
            // false.
            Boolean swapWord = ((Operands.Count == 3) && Operands[2].Var.Value.BoolValue);

            return Merge(name, fraction, swapWord);
        }

        public static String Merge(String name, Int64 fraction, Boolean swapWord)
        {
            /// Convert fraction to string
            String fractionString;

            /// Swap Word
            if (swapWord)
            {
                // Swapped order takes the lowest byte first, e.g. 0x41424344 gives "DCBA".
                fractionString = Convert.ToString((char)((fraction & 0x00FF) >> 0)) + 
                                    Convert.ToString((char)((fraction & 0xFF00) >> 8)) + 
                                    Convert.ToString((char)((fraction & 0x00FF0000) >> 16)) + 
                                    Convert.ToString((char)((fraction & 0xFF000000) >> 24));
            }
            /// Not Swap Word
            else
            {
                // Unswapped order takes the highest of the four bytes first, e.g. 0x41424344 gives
                // "ABCD"; in both branches the masks ignore any bits above bit 31.
                fractionString = Convert.ToString((char)((fraction & 0xFF000000) >> 24)) +
                                    Convert.ToString((char)((fraction & 0x00FF0000) >> 16)) +
                                    Convert.ToString((char)((fraction & 0xFF00) >> 8)) +
                                    Convert.ToString((char)((fraction & 0x00FF) >> 0));
            }


            String result = name + fractionString;

            // trim trailing blanks of a full 32 character name
            if (result.Length == 32)
            {
                result = result.TrimEnd(); 
            }

            return result;
        }

        protected override int RequiredOperands
        {
            get { return 2; }
        }
        protected override int MaxOperands
        {
            // Allows one optional operand beyond the two required ones.
            get { return RequiredOperands + 1; }
        }
        protected override string Operation
        {
            get { return "MergeName"; }
        }
    }
}
