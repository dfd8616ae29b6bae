namespace Zallevia.Commissioning.DataModel.UI.WPF.Helpers
{
    /// <summary>
    /// Technologiespezifische Definitionen.
    /// </summary>
    public static class TypeDefinitions
    {
        /// <summary>
        /// ByteArray-Type.
        /// </summary>
        public static readonly System.Type ByteArrayType = typeof(byte[]);
    }
}
