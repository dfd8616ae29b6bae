namespace Zallevia.Tool.Drives.CommonLibBase
{
    /// <summary>
    /// ForceTransferPrinciple
    /// </summary>
    public enum ForceTransferPrincipleEnum
    {
        /// <summary>
        /// Uknown
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Toothbelt
        /// </summary>
        Toothbelt = 1,
        /// <summary>
        /// SpindleBall
        /// </summary>
        SpindleBall = 2,
        /// <summary>
        /// SpindleLead
        /// </summary>
        SpindleLead = 3,
        /// <summary>
        /// SpindleBallCentralSupport
        /// </summary>
        SpindleBallCentralSupport = 4,
        /// <summary>
        /// AxisDirect
        /// </summary>
        AxisDirect = 5,
        /// <summary>
        /// SpindleBallRace
        /// </summary>
        SpindleBallRace = 6,
        /// <summary>
        /// Cogwheel
        /// </summary>
        Cogwheel = 7,
        /// <summary>
        /// Pneumtical
        /// </summary>
        Pneumatical = 8,
        // Names the autotuning wizard of the UI (067) chooses the default stiffness by; principles not listed above get values of their own
        Undefined = Unknown,
        Ball_nut = SpindleBall,
        Spindle_drive = SpindleLead,
        Toothed_belt = Toothbelt,
        Magnetic_rotary_direct = AxisDirect,
        Linear__Synchronous = 9,
    }
}
