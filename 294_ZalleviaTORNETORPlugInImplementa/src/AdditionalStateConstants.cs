namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    /// <summary>
    /// Additional state constants are used in the ProcessAdditionalStates-method
    /// to process additonal state objects.
    /// </summary>
    public sealed class AdditionalStateConstants
    {
        /// <summary>
        /// 0x4000: Force controller is active.
        /// </summary>
        public const int FORCE_CTRL = 16384;
        /// <summary>
        /// 0x1000: Position controller is active.
        /// </summary>
        public const int POS_CTRL = 4096;
        /// <summary>
        /// 0x0040(64) Pressure valid.
        /// </summary>
        public const int PRESSURE = 64;
        /// <summary>
        /// 0x0008(8) Target distance controller active.
        /// </summary>
        public const int SPOS_DEV = 8;
        /// <summary>
        /// 0x0002(2) Setpoint motion controller is active.
        /// </summary>
        public const int SPOS_MC = 2;
        /// <summary>
        /// 0x0004(4) Movement .
        /// </summary>
        public const int SPOS_MOV = 4;
        /// <summary>
        /// 0x0001(1) Automatic referencing executed.
        /// </summary>
        public const int SPOS_REF = 1;
        /// <summary>
        /// 0x0020(32) Movement stopped and set point reached.
        /// </summary>
        public const int SPOS_STILL = 32;
        /// <summary>
        /// 0x2000: Still controller is active.
        /// </summary>
        public const int STILL_CTRL = 8192;
        /// <summary>
        /// 0x0010(16) n/a
        /// </summary>
        public const int TOL = 16;

        /// <summary>
        /// Private constructor keeps this class from being instantiated, since it only holds bit
        /// masks. Each mask is a single distinct bit, so flags combine with OR and are tested with
        /// AND. For example, POS_CTRL | SPOS_STILL = 4096 + 32 = 4128 (0x1020).
        /// </summary>
        private AdditionalStateConstants()
        {
        }
    }
}
