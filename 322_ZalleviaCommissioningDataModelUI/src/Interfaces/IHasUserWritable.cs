namespace Zallevia.Commissioning.DataModel.UI.WPF.Interfaces
{
    /// <summary>
    ///     Interface to set IsUserWriteable property.
    ///     This is necessary for InputParameter Template
    /// </summary>
    public interface IHasUserWritable
    {
        /// <summary>
        ///     Gets a value indicating whether this instance is user writable.
        /// </summary>
        /// <value>
        ///     True if this instance is user writable, otherwise false.
        /// </value>
        bool IsUserWritable { get; }
    }

}
