using System;

namespace Zallevia.Tool.Drives.CommonLibBase
{
    /// <summary>
    /// Axis Type
    /// </summary>
    public enum AxisTypeEnum
    {
        /// <summary>
        /// Uknown
        /// </summary>
        Unkown = 0,
        /// <summary>
        /// Portal
        /// </summary>
        Portal = 1,
        /// <summary>
        /// Cantilever fix
        /// </summary>
        CantileverFix = 2,
        /// <summary>
        /// drive electro cylinder
        /// </summary>
        DriveElectroCylinder = 3,
        /// <summary>
        /// drive mini slide
        /// </summary>
        DriveMiniSlide = 4,
        /// <summary>
        /// cantilever open
        /// </summary>
        CantivleverOpen = 5,
        /// <summary>
        /// gripper
        /// </summary>
        Gripper = 6,
        /// <summary>
        /// rotay
        /// </summary>
        RotaryModule = 7,
    }
}
