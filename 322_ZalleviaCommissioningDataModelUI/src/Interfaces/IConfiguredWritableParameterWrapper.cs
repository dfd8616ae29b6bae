namespace Zallevia.Commissioning.DataModel.UI.WPF.Interfaces
{
    /// <summary>
    ///     Wrapper interface with ability to set if parameter is configurable
    /// </summary>
    public interface IConfiguredWritableParameterWrapper
    {
        /// <summary>
        ///     Gets or sets a value indicating whether this instance is configured writable.
        ///     If user edited a configurable value.
        /// </summary>
        /// <value>
        ///     True if this instance is configured writable, otherwise false.
        /// </value>
        bool IsConfiguredWritable { get; set; }
    }
}
