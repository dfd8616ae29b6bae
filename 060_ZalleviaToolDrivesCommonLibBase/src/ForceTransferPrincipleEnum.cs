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
    }
}
