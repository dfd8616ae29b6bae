namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util
{
    using System;
    using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.Enums;

    /// <summary>
    /// Collection of appropriate type codes.
    /// </summary>
    public class TypeCodes
    {
        /// <summary>
        /// Returns the type code for the cmxh device. 
        /// </summary>
        /// <param name="protocol">
        /// The protocol
        /// </param>
        /// <param name="io">
        /// Io configuration
        /// </param>
        /// <returns>
        /// Type code
        /// </returns>
        public static string GetCmxhTypeCode(Protocol protocol, Io io)
        {
            // This initial value is never returned: the only case overwrites it, and every other
            // protocol throws.
            string type = "Invalid type options";

            switch (protocol)
            {
                case Protocol.Ea:
                    // Only the basic (digital I/O) protocol is supported. The IO setting picks the suffix:
                    // "DIOP" for Pnp and "DION" for any other value.
                    type = io == Io.Pnp
                               ? "CMXH-ST2-C5-7-DIOP"
                               : "CMXH-ST2-C5-7-DION";
                    break;
                default:
                    throw new ArgumentOutOfRangeException("protocol", protocol, null);
            }

            return type;
        }

        /// <summary>
        /// Returns the type code for the excm device
        /// </summary>
        /// <param name="size">
        /// excm size
        /// </param>
        /// <param name="strokeX">
        /// The stroke in x direction
        /// </param>
        /// <param name="strokeY">
        /// The stroke in y direction
        /// </param>
        /// <param name="brakePresent">
        /// Whether a brake is present
        /// </param>
        /// <param name="motorPositionTop">
        /// Whether the motor position in top position
        /// </param>
        /// <returns>
        /// The excm device type code
        /// </returns>
        public static string GetExcmTypeCode(CMMOBaseVarsT.ExcmSizesEnum size, int strokeX, int strokeY, bool brakePresent, bool motorPositionTop)
        {
            // Builds codes like "EXCM-30-500-300-KF-SB-T..." for size 30, strokes 500 and 300, a
            // brake and a top motor. An unlisted size gives no prefix and no guide part.
            var type = string.Empty;

            switch (size)
            {
                case CMMOBaseVarsT.ExcmSizesEnum.Entry10:
                    type = "EXCM-10-";
                    break;
                case CMMOBaseVarsT.ExcmSizesEnum.Entry30:
                    type = "EXCM-30-";
                    break;
                case CMMOBaseVarsT.ExcmSizesEnum.Entry40:
                    type = "EXCM-40-";
                    break;
            }

            // The strokes are appended as plain integers with no padding or range check.
            type += strokeX;
            type += "-";
            type += strokeY;
            type += "-";

            switch (size)
            {
                case CMMOBaseVarsT.ExcmSizesEnum.Entry10:
                    // Size 10 uses "GF", while sizes 30 and 40 share "KF".
                    type += "GF-";
                    break;
                case CMMOBaseVarsT.ExcmSizesEnum.Entry30:
                    type += "KF-";
                    break;
                case CMMOBaseVarsT.ExcmSizesEnum.Entry40:
                    type += "KF-";
                    break;
            }

            if (brakePresent)
            {
                type += "SB-";
            }
            else
            {
                type += "ST-";
            }

            if (motorPositionTop)
            {
                // The trailing "..." is part of the returned code.
                type += "T...";
            }
            else
            {
                type += "B...";
            }

            return type;
        }
    }
}
