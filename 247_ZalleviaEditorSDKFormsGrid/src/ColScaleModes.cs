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
        AutoFormat = None,
        /// <summary>
        /// The columns keep their size, scaled with the grid (the drive plug-ins' name for Linear).
        /// </summary>
        AbsoluteSizeScaled = Linear,
        /// <summary>
        /// The contents and the grid scale the columns (the drive plug-ins' name for Linear).
        /// </summary>
        ContentsAndGridAutoScale = Linear,
        /// <summary>
        /// All columns fill the width (the drive plug-ins' name for Stretch).
        /// </summary>
        All = Linear,
        /// <summary>
        /// The last column fills the width (the drive plug-ins' name for LastColumn).
        /// </summary>
        FillWidth = LastColumn,
        /// <summary>
        /// The columns keep the width of their captions (the drive plug-ins' name for None).
        /// </summary>
        Caption = None,
        /// <summary>
        /// The columns keep the widths they are given (the CMMX plug-in's name for None).
        /// </summary>
        Manual = None,
        /// <summary>
        /// All columns stretched to the grid's width (the CMXR plug-in's peripherals pages' names for Linear).
        /// </summary>
        StretchAllColumns = Linear,
        AutoScale = Linear,
        /// <summary>
        /// The columns keep their widths, the last one fills the width (the CMMX plug-in's name for LastColumn).
        /// </summary>
        FixedWidthExtended = LastColumn,
        /// <summary>
        /// The columns share the width in the ratio of their widths (the CMMX plug-in's name for Linear).
        /// </summary>
        FitSameFlex = Linear,
        // the CMMP-AS pages' names: the columns share the width (Linear), keep their widths with the last one filling it
        // (LastColumn), or keep the widths they are given (None)
        AllAndOptimalSizes = Linear,
        ScaleWholeData = Linear,
        FirstUntilEnd = LastColumn,
        DraggableBoth = None
    }
}
