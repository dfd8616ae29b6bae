using System;

namespace Zallevia.FunctionTool.DeviceServices
{
    /// <summary>
    /// Helper for Fieldbus type.
    /// </summary>
    public static class FieldbusTypeUtils
    {
        /// <summary>
        /// Gets the type of the field bus from rte configuration.
        /// </summary>
        /// <param name="rteConfiguration">The rte configuration as <see cref="int"/>.</param>
        /// <returns>The according <see cref="FieldbusType"/>.</returns>
        public static FieldbusType GetFieldBusTypeFromRteConfiguration(int rteConfiguration)
        {
            // The codes match those written by GetRteConfigurationFromFieldBusType. Any unlisted
            // code, including 0, maps to Unknown.
            switch (rteConfiguration)
            {
                case 1: return FieldbusType.Profinet;
                case 2: return FieldbusType.Ethercat;
                case 3: return FieldbusType.Ethernet;
                default: return FieldbusType.Unknown;
            }
        }
        /// <summary>
        /// Gets the rte configuration from field bus type.
        /// </summary>
        /// <param name="fieldBusType">Type of the field bus.</param>
        /// <returns>The rteconfiguration as byte array.</returns>
        public static byte[] GetRteConfigurationFromFieldBusType(FieldbusType fieldBusType)
        {
            // BitConverter.GetBytes(int) returns 4 bytes in the machine's byte order, so on x86
            // the value 2 becomes {2,0,0,0}.
            switch (fieldBusType)
            {
                case FieldbusType.Profinet: return BitConverter.GetBytes(1);
                case FieldbusType.Ethercat: return BitConverter.GetBytes(2);
                case FieldbusType.Ethernet: return BitConverter.GetBytes(3);
                // Unknown and any other value are written as 0, which
                // GetFieldBusTypeFromRteConfiguration maps back to Unknown.
                default: return BitConverter.GetBytes(0);
            }
        }
    }
}
