// The closed-loop type of I24 and the closed-loop status of I30, which the closed-loop status formula of the logic maps
// onto each other as integers. The values are chosen because no file names them.
namespace Zallevia.Tool.CmmtAs.CommonLib
{
    public static partial class Enumerations
    {
        /// <summary>The controller structure the closed-loop calculation was made for.</summary>
        public enum ClosedLoopType
        {
            UNDEFINED = 0,
            POSITION_CONTROLLER_WITH_ENCODER_INTERNAL_POSITION = 1,
            I_U_F_CONTROLLER_WITH_ENCODER_POSITION = 2,
            I_CONTROLLER_WITH_ENCODER_POSITION = 3,
            I_CONTROLLER_WITHOUT_ENCODER = 4,
            OPEN_LOOP_SINUS = 5,
        }

        /// <summary>The control mode the drive runs in with the calculated closed loop.</summary>
        public enum ClosedLoopStatus
        {
            CLOSED_LOOP_STATUS_UNDEFINED = 0,
            CLOSED_LOOP_STATUS_POSITION_CONTROL = 1,
            CLOSED_LOOP_STATUS_I_U_F = 2,
            CLOSED_LOOP_STATUS_CURRENT_CONTROL = 3,
            CLOSED_LOOP_STATUS_SINUS = 4,
        }
    }
}
