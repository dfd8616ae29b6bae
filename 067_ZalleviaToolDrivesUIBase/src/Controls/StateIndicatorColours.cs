namespace Zallevia.Tool.Drives.UIBase.Controls
{
    /// <summary>
    /// Colours for state indicator (based on standard hardware colors for state indicator)
    /// Disabled state (grey) has been added to standard list
    /// OK state (green) has been added to standard list
    /// </summary>
    public enum StateIndicatorColours
    {
        /// <summary>
        /// Values are implicit and follow declaration order, so StateDisabled is 0 and the default.
        /// Reordering members changes any stored numeric values.
        /// </summary>
        StateDisabled,

        StateOk,

        StateOff,

        Warning,

        Error,

        Safety,

        Green,

        Orange,

        Red,

        Blue,

        Yellow
    }
}
