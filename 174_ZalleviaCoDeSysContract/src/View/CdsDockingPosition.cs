using System;

namespace Zallevia.CoDeSys.Contract.View
{
    /// <summary>
    /// Possible dockingpositions
    /// </summary>
    [Flags]
    public enum CdsDockingPosition
    {
        /// <summary>
        /// View appears as seperated Dialog
        /// </summary>
        Floating = 1,
        /// <summary>
        /// View appears at the left
        /// </summary>
        Left = 2,
        /// <summary>
        /// View appears at the top
        /// </summary>
        Top = 4,
        /// <summary>
        /// View appears at right or below the editors
        /// </summary>
        Right = 8,
        /// <summary>
        /// View appears at the bottom
        /// </summary>
        Bottom = 16,
        /// <summary>
        /// View appears in the mdi container
        /// </summary>
        MdiChild = 32,

        /// <summary>
        /// Combination of Left and Right
        /// </summary>
        Horizontal = Left | Right,
        /// <summary>
        /// Combination of Top and Bottom
        /// </summary>
        Vertical = Top | Bottom,
        /// <summary>
        /// Combination of Left, Right, Top, Bottom, Floating and MdiChild
        /// </summary>
        All = Horizontal | Vertical | Floating | MdiChild
    }
}
