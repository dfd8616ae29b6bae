namespace Zallevia.Plugin.CPX_AP.Interfaces.Data
{
    /// <summary>
    /// This enum describes the type of the device image.
    /// </summary>
    public enum DeviceImageType
    {
        /// <summary>
        /// Do not use any image.
        /// </summary>
        None = 0,

        /// <summary>
        /// XAML is returned to render the image.
        /// </summary>
        XamlMarkup = 1,

        /// <summary>
        /// A PNG image is returned.
        /// </summary>
        Png = 2
    }
}
