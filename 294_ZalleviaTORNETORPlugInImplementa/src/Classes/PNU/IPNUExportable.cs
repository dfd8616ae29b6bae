namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU
{
    /// <summary>
    /// An interface that must be implemented in order to be exported
    /// </summary>
    public interface IPNUExportable
    {
        /// <summary>
        /// Gets the translation key for the header when exporting it to PNU
        /// </summary>
        /// <returns>The translation key for the header on export</returns>
        string PageTranslationKey { get; }

        /// <summary>
        /// Gets the parameter-node index used when PNU gateway wants to access this object.
        /// </summary>
        /// <remarks>
        /// This property is not to be confused with the storage index as it is used
        /// by the gateway to access parameters.
        /// </remarks>
        int ExportNodeIndex { get; }

        /// <summary>
        /// Gets the PNU items that can be exported
        /// </summary>
        PNUItemCollection PNUItems { get; }
    }
}
