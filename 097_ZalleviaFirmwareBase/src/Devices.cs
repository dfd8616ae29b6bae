/*
 * Translates numeric hardware type ids into fixed model name strings, using a static table that
 * the static constructor fills once and that a single lookup method reads.
 */
using Zallevia.FirmwareInterfaces;
using System.Collections.Generic;

namespace Zallevia.Firmware.Base
{
    internal class Devices
    {
        static readonly Dictionary<uint, string> hardwareTypes;

        /// <summary>
        /// Runs once before the first lookup. Dictionary.Add throws on a repeated key, so each id
        /// may appear only once.
        /// </summary>
        static Devices()
        {
            hardwareTypes = new Dictionary<uint, string>();
            hardwareTypes.Add(1, "CMXX");
            hardwareTypes.Add(2, "CPX-CEC");
            hardwareTypes.Add(3, "CPX-FB32");
            hardwareTypes.Add(4, "CMMP-AS-M3");
            hardwareTypes.Add(5, "CECC");
            hardwareTypes.Add(6, "CPX-FB36");
            hardwareTypes.Add(7, "CDPX");
            hardwareTypes.Add(8, "CPX-FB37");
            hardwareTypes.Add(9, "CPX-FB39");
            hardwareTypes.Add(10, "CPX-FB40");
            hardwareTypes.Add(11, "CMMS-AS-G3");
            hardwareTypes.Add(12, "SBR");
            hardwareTypes.Add(13, "CPX-CEC2");
        }


        /// <summary>
        /// Returns a hardware type name which is based on the hardware type id.
        /// </summary>
        /// <param name="hardwareTypeId"> The hardware type id. </param>
        public static string GetHardwareTypeName(uint hardwareTypeId)
        {
            // The indexer throws KeyNotFoundException for any id not added above, such as 0 or 14;
            // there is no fallback name.
            return hardwareTypes[hardwareTypeId];
        }
    }
}
