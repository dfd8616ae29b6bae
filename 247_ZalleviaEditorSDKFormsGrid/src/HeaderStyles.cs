namespace Zallevia.EditorSDK.Forms.Grid
{
    /// <summary>
    /// Das Grid kennt verschiedene Kopfarten.
    /// </summary>
    public enum HeaderStyles
    {
        /// <summary>
        /// Standard-Grid-Kopf.
        /// </summary>
        StandardHeader = 0,

        /// <summary>
        /// Standard-Flach.
        /// </summary>
        FlatHeader = 1,

        /// <summary>
        /// The names the CMMP-AS's diagnosis grids use.
        /// </summary>
        Flat = FlatHeader,
        ThreeD = StandardHeader
    }
}
