/*
 * Declares six sensor-state entries as static get-only properties of a partial class; being
 * get-only, they can be assigned only during this class's static initialization and stay fixed
 * after it.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class Enumerations
    {
        public static partial class ProfiDriveSensorStateId
        {
            public static EnumEntry ID_SD00_INIT { get; }
            public static EnumEntry ID_SD01_NORMAL_OPERATION { get; }
            public static EnumEntry ID_SD02_ERROR_ACKNOWLEDGEMENT { get; }
            public static EnumEntry ID_SD03_ERROR { get; }
            public static EnumEntry ID_SD04_REFERENCE_VALUE_IN_GX_XIST2 { get; }
            public static EnumEntry ID_SD05_WAIT_FOR_REFERENCE_MARKS { get; }
        }
    }
}
