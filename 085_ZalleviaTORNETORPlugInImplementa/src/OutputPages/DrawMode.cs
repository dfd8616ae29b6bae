namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.OutputPages {
    /// <summary>
    /// A enumeration of available draw modes.
    /// </summary>
    public enum DrawMode {
        /// <summary>
        /// Draw the diagram with the origin being in the lower-left corner.
        /// </summary>
        BottomUp = 0x01,

        /// <summary>
        /// Draw the diagram with the origin beeing in the upper-left corner. This is
        /// the common Windows behaviour.
        /// </summary>
        TopBottom = 0x02,
    }
}
