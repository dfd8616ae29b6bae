using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl.ViewModels;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Interfaces
{
    /// <summary>
    ///     Class ValueFilteredItem.
    /// </summary>
    /// <seealso cref="IFilteredItem" />
    public interface IValueFilteredItem : IFilteredItem, IHasUserWritable
    {
        /// <summary>
        ///     Gets the data type definition.
        /// </summary>
        /// <value>
        ///     The data type definition.
        /// </value>
        IDataTypeDefinition DataTypeDefinition { get; }

        /// <summary>
        ///     Gets or sets the bindable value text.
        /// </summary>
        /// <value>
        ///     The bindable value text.
        /// </value>
        string BindableValueText { get; set; }

        /// <summary>
        ///     Gets a value indicating whether [value is current default value].
        /// </summary>
        /// <value>
        ///     <c>true</c> if [value is current default value]; otherwise, <c>false</c>.
        /// </value>
        bool ValueIsCurrentDefaultValue { get; }

        /// <summary>
        ///     Gets the value container type.
        /// </summary>
        /// <value>
        ///     The value container type.
        /// </value>
        ValueContainerType ValueContainerType { get; }
    }
    /// <summary>
    ///     Enum ValueContainerType.
    /// </summary>
    public enum ValueContainerType
    {
        /// <summary>
        ///     The parameter
        /// </summary>
        Parameter,

        /// <summary>
        ///     The dynamic parameter creator
        /// </summary>
        DynamicParameterCreator,

        /// <summary>
        ///     The method
        /// </summary>
        Method
    }
}
