using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Interfaces
{
    /// <summary>
    ///     Adds array grouping supporte to a medadata parameter.
    /// </summary>
    public interface IParameterArrayGrouping
    {
        /// <summary>
        ///     Gets the address of the array metadatas.
        /// </summary>
        /// <value>
        ///     The address of the array metadatas.
        /// </value>
        IParameterArrayAddress ParameterArrayAddress { get; }

        /// <summary>
        ///     Gets a value indicating whether this instance is an array header.
        /// </summary>
        /// <value>
        ///     True if this instance is array header, otherwise false.
        /// </value>
        bool IsArrayHeader { get; }

        /// <summary>
        ///     Gets a value indicating whether this instance is the selected array header.
        /// </summary>
        /// <value>
        ///     True if this instance is the selected array header, otherwise false.
        /// </value>
        bool IsArrayExpanded { get; }
    }
}
