namespace Zallevia.Tool.Drives.UIBase.Helpers.Trace
{
    /// <summary>Describes the zoom behaviour of a trace diagram.</summary>
    public enum ZoomMode
    {
        /// <summary>Free zoom.</summary>
        Free = 0,

        /// <summary>Zoom to the extents of the y axis.</summary>
        ExtentsY = 1,

        /// <summary>Zoom to the extents of all axes.</summary>
        ExtentsAll = 2
    }
}
