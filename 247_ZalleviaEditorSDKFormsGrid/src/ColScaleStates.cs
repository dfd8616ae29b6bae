namespace Zallevia.EditorSDK.Forms.Grid
{
    /// <summary>
    /// Describes the scale state of a column.
    /// </summary>
    public enum ColScaleStates
    {
        /// <summary>
        /// Column must be scaled.
        /// </summary>
        None = 0,
        /// <summary>
        /// Column is scaled.
        /// </summary>
        Fit,
        /// <summary>
        /// Column is undersized.
        /// </summary>
        Undersize,
        /// <summary>
        /// Column is oversized.
        /// </summary>
        Oversize
    }
}
