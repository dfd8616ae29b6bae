/*
 * Builds a ten-character serial number from three integer operands by reading each one as bytes
 * and turning each byte into a character. The first two operands give four characters each and the
 * third gives two. The parts are joined in operand order.
 */
using System;
using System.Text;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.FunctionalSafetyModule
{
    /// <summary>
    /// Transforms the functional safety module's serial number values (<,>,%) into its ascii representation.
    /// </summary>
	internal class SetSerialNumber : FunctionCalc
	{
        #region Overrides of FunctionCalc

        protected override Variant Calculate()
        {
            string serialNumber_AB = ConvertUintToAsciiString( (uint) base.Operands[0].Var.Value, 4 );    // '<'
            string serialNumber_CD = ConvertUintToAsciiString( (uint) base.Operands[1].Var.Value, 4 );    // '>'
            // Only the two lowest bytes of the third operand are used; its upper bytes are
            // ignored.
            string serialNumber_EF = ConvertUintToAsciiString( (uint) base.Operands[2].Var.Value, 2 );    // '%'
            return string.Format( "{0}{1}{2}", serialNumber_AB, serialNumber_CD, serialNumber_EF );
        }

        protected override int RequiredOperands
        {
            get
            {
                return 3;
            }
        }

        protected override int MaxOperands
        {
            get
            {
                return RequiredOperands;
            }
        }

        protected override string Operation
        {
            get
            {
                return "SetSerialNumber";
            }
        }

        #endregion

        /// <summary>
        /// Takes bytes from most to least significant. With length 4, 0x41424344 gives "ABCD". With
        /// any other length only the two low bytes are used, so 0x00004546 gives "EF".
        /// </summary>
        private static string ConvertUintToAsciiString( uint value, uint length )
        {
            // Compute detail ascii representation.
            uint x = 0, y = 0;
            if ( 4 == length )
            {
                x = (value & 0xFF000000) >> 24; 
                y = (value & 0x00FF0000) >> 16;
            }
            uint z = (value & 0x0000FF00) >> 8;
            uint u = (value & 0x000000FF) >> 0;

            // Convert detail ascii representation to string.
            StringBuilder builder = new StringBuilder();
            if ( 4 == length )
            {
                // Each byte is at most 255, so ConvertFromUtf32 always yields exactly one
                // character. A zero byte yields a NUL character instead of being skipped.
                builder.Append( char.ConvertFromUtf32((int)x) );
                builder.Append( char.ConvertFromUtf32((int)y) );
            }
            builder.Append( char.ConvertFromUtf32((int)z) );
            builder.Append( char.ConvertFromUtf32((int)u) );

            // Return serial number part as string.
            return builder.ToString();
        }
	}
}
