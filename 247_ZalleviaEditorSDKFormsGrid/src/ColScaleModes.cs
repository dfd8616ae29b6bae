namespace Zallevia.EditorSDK.Forms.Grid
{
    /// <summary>
    /// Specifies the resize mode of a <link SDataGrid>.
    /// </summary>
    public enum ColScaleModes
    {
        /// <summary>
        /// The width is fixed.
        /// </summary>
        None = 0,
        /// <summary>
        /// The width is percentage based.
        /// </summary>
        Percentage,
        /// <summary>
        /// The width is linear.
        /// </summary>
        Linear,
        /// <summary>
        /// The width of last column is adjusted.
        /// </summary>
        LastColumn,
        /// <summary>
        /// The columns are stretched to fill the width (same as Linear).
        /// </summary>
        Stretch = Linear,
        // the names the drive plug-ins' grids use: columns stretched to the grid's width (Linear) or left as set (None)
        FillAll = Linear,
        FillScaledOverride = Linear,
        FitColumnInDisplayArea = Linear,
        AutoScaleToGrid = Linear,
        Proportional = Percentage,
        ColScaleModeScale = Percentage,
        UserDefined = None,
        AutoFormat = None
    }
}
