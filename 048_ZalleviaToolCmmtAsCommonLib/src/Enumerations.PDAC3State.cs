using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    /// <summary>
    /// Contains Enums
    /// </summary>
    public static partial class Enumerations
    {
        /// <summary>
        /// PDAC3StateEnums
        /// </summary>
        public static partial class PDAC3State
        {
            #region Properties (Enum Entries)

            /// <summary>
            /// PD_AC3_BASIC_STATE property
            /// </summary>
            public static EnumEntry PD_AC3_BASIC_STATE { get; }
            /// <summary>
            /// PD_AC3_JOGGING property
            /// </summary>
            public static EnumEntry PD_AC3_JOGGING { get; }
            /// <summary>
            /// PD_AC3_BRAKING_WITH_RAMP property
            /// </summary>
            public static EnumEntry PD_AC3_BRAKING_WITH_RAMP { get; }
            /// <summary>
            /// PD_AC3_HOMING_PROCEDURE property
            /// </summary>
            public static EnumEntry PD_AC3_HOMING_PROCEDURE { get; }
            /// <summary>
            /// PD_AC3_TRAVERSING_TASK_ACTIVE property
            /// </summary>
            public static EnumEntry PD_AC3_TRAVERSING_TASK_ACTIVE { get; }
            /// <summary>
            /// PD_AC3_INTERMEDIATE_STOP_RAMP property
            /// </summary>
            public static EnumEntry PD_AC3_INTERMEDIATE_STOP_RAMP { get; }
            /// <summary>
            /// PD_AC3_INTERMEDIATE_STOP property
            /// </summary>
            public static EnumEntry PD_AC3_INTERMEDIATE_STOP { get; }
            /// <summary>
            /// PD_AC3_MOTIONJOB_STOP property
            /// </summary>
            public static EnumEntry PD_AC3_MOTIONJOB_STOP { get; }
            /// <summary>
            /// PD_AC3_NOT_ACTIVE property
            /// </summary>
            public static EnumEntry PD_AC3_NOT_ACTIVE { get; }
            /// <summary>
            /// EnumDefinition
            /// </summary>
            public static EnumDefinition Definition { get; }

            #endregion
        }
    }
}
