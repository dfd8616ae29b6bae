using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Zallevia.Commissioning.Common.UI.WPF.AttachedAdornerFeatures.Interfaces;
using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl.ViewModels;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces;
using Zallevia.Commissioning.DataModel.UI.WPF.Enumerations;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.UI.WPF.Interfaces;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Interfaces
{
    /// <summary>
    ///     Parameter view model base class.
    /// </summary>
    /// <seealso cref="IValueTemplateUser" />
    /// <seealso cref="Zallevia.Commissioning.Common.UI.WPF.Interfaces.IHaveErrorsAndWarnings" />
    public interface IAdornerTemplateUser : ITemplateUserBase, IHaveErrorsAndWarnings, INotifyPropertyChanged, INameFilteredItem, IFilteredItem, IUnitFilteredItem
    {
        /// <summary>
        ///     Gets the collection of the additional action wrappers.
        /// </summary>
        /// <value>
        ///     The collection of additional action wrappers.
        /// </value>
        IEnumerable<AdditionalActionWrapper> AdditionalActionWrappers { get; }

        /// <summary>
        ///     Gets the value displayed in hexadecimal format with a prefix, e.g. 0x1234.
        /// </summary>
        /// <value>
        ///     The value displayed in hexadecimal format, preceded by a prefix, if a special type format is set to hexadecimal.
        /// </value>
        string ValueInHexText { get; }

        /// <summary>
        ///     Gets the command for reset the minimum value.
        /// </summary>
        /// <value>
        ///     The command for reset the minimum value.
        /// </value>
        RelayCommand MinimumResetButtonCommand { get; }

        /// <summary>
        ///     Gets the command for reset the maximum value.
        /// </summary>
        /// <value>
        ///     The command for reset the maximum value.
        /// </value>
        RelayCommand MaximumResetButtonCommand { get; }

        /// <summary>
        ///     Gets the command for reset the default value.
        /// </summary>
        /// <value>
        ///     The command for reset the default value.
        /// </value>
        RelayCommand DefaultResetButtonCommand { get; }

        /// <summary>
        ///     Gets the command for reset the additional minimum value.
        /// </summary>
        /// <value>
        ///     The command for reset the additional minimum value.
        /// </value>
        RelayCommand AdditionalMinimumResetButtonCommand { get; }

        /// <summary>
        ///     Gets the command for reset the additional maximum value.
        /// </summary>
        /// <value>
        ///     The command for reset the additional maximum value.
        /// </value>
        RelayCommand AdditionalMaximumResetButtonCommand { get; }

        /// <summary>
        ///     Gets the command for reset the additional default value.
        /// </summary>
        /// <value>
        ///     The command for reset the additional default value.
        /// </value>
        RelayCommand AdditionalDefaultResetButtonCommand { get; }

        /// <summary>
        ///     Gets the last saved reset button command.
        /// </summary>
        /// <value>
        ///     The last saved reset button command.
        /// </value>
        RelayCommand LastSavedResetButtonCommand { get; }

        /// <summary>
        ///     Gets the active parameter value reset button command.
        /// </summary>
        /// <value>
        ///     The active parameter value reset button command.
        /// </value>
        RelayCommand ActiveParameterValueResetButtonCommand { get; }

        /// <summary>
        ///     Gets the object minimum. The minimum value represents the lowest value that can be written to the component.
        /// </summary>
        /// <value>
        ///     The object minimum.
        /// </value>
        object ObjectMinimum { get; }

        /// <summary>
        ///     Gets the object maximum. The maximum value is the highest value that can be written to the component.
        /// </summary>
        /// <value>
        ///     The object maximum.
        /// </value>
        object ObjectMaximum { get; }

        /// <summary>
        ///     Gets the object default. The default value is a value, which is typically used to write to the component.
        /// </summary>
        /// <value>
        ///     The object default.
        /// </value>
        object ObjectDefault { get; }

        /// <summary>
        ///     Gets a value indicating whether this data model is saved.
        /// </summary>
        /// <value>
        ///     True if the data model is saved, otherwise false.
        /// </value>
        bool IsProjectSaved { get; }

        /// <summary>
        ///     Gets the object last saved value which is the last value that has been saved in the parameter property.
        /// </summary>
        /// <value>
        ///     The object last saved value.
        /// </value>
        object ObjectLastSavedValue { get; }

        /// <summary>
        ///     Gets the object active parameter value which is the value that has been loaded on the component.
        /// </summary>
        /// <value>
        ///     The object active parameter value.
        /// </value>
        object ObjectActiveParameterValue { get; }

        /// <summary>
        ///     Gets the minimum text.
        /// </summary>
        /// <value>
        ///     The minimum text.
        /// </value>
        string MinimumText { get; }

        /// <summary>
        ///     Gets the maximum text.
        /// </summary>
        /// <value>
        ///     The maximum text.
        /// </value>
        string MaximumText { get; }

        /// <summary>
        ///     Gets the default text.
        /// </summary>
        /// <value>
        ///     The default text.
        /// </value>
        string DefaultText { get; }

        /// <summary>
        ///     Gets the object additional minimum.
        /// </summary>
        /// <value>
        ///     The object additional minimum.
        /// </value>
        object ObjectAdditionalMinimum { get; }

        /// <summary>
        ///     Gets the object additional maximum.
        /// </summary>
        /// <value>
        ///     The object additional maximum.
        /// </value>
        object ObjectAdditionalMaximum { get; }

        /// <summary>
        ///     Gets the object additional default value.
        /// </summary>
        /// <value>
        ///     The object additional default value.
        /// </value>
        object ObjectAdditionalDefault { get; }

        /// <summary>
        ///     Gets the additional minimum text.
        /// </summary>
        /// <value>
        ///     The additional minimum text.
        /// </value>
        string AdditionalMinimumText { get; }

        /// <summary>
        ///     Gets the additional maximum text.
        /// </summary>
        /// <value>
        ///     The additional maximum text.
        /// </value>
        string AdditionalMaximumText { get; }

        /// <summary>
        ///     Gets the additional default text.
        /// </summary>
        /// <value>
        ///     The additional default text.
        /// </value>
        string AdditionalDefaultText { get; }

        /// <summary>
        ///     Gets the last saved text.
        /// </summary>
        /// <value>
        ///     The last saved text.
        /// </value>
        string LastSavedValueText { get; }

        /// <summary>
        ///     Gets the active parameter value text.
        /// </summary>
        /// <value>
        ///     The active parameter value text.
        /// </value>
        string ActiveParameterValueText { get; }

        /// <summary>
        ///     Gets the data type text.
        /// </summary>
        /// <value>
        ///     The data type text.
        /// </value>
        string DataTypeText { get; }

        /// <summary>
        ///     Gets the description.
        /// </summary>
        /// <value>
        ///     The description.
        /// </value>
        string Description { get; }

        /// <summary>
        ///     Gets the adorner criterion.
        /// </summary>
        /// <value>
        ///     The adorner criterion.
        /// </value>
        AdornerOrderCriterion AdornerOrderCriterion { get; }

        /// <summary>
        ///     Gets a value indicating whether this instance is disabled.
        /// </summary>
        /// <value>
        ///     True if this instance is disabled, otherwise false.
        /// </value>
        bool IsDisabled { get; }

        /// <summary>
        ///     Gets or sets a value indicating whether this instance is disabled by user request.
        /// </summary>
        /// <value>
        ///     True if this instance is disabled by user, otherwise false.
        /// </value>
        bool IsDisabledByUser { get; set; }

        /// <summary>
        ///     Gets a value indicating whether this instance has external mapping.
        /// </summary>
        /// <value>
        ///     True if has external mapping, otherwise false.
        /// </value>
        bool HasExternalMapping { get; }

        /// <summary>
        ///     Gets the external mappings which represents all mappings to external sources.
        /// </summary>
        /// <value>
        ///     The external mappings.
        /// </value>
        IEnumerable<IGrouping<string, ITechnologyTypeSpecificParameterMappingDefinition>> ExternalMappings { get; }

        /// <summary>
        ///     Gets a value indicating whether this instance is profinet configuration parameter.
        /// </summary>
        /// <value>
        ///     True if represents a profinet configuration parameter by checking parameter mappings, otherwise false.
        /// </value>
        bool IsProfinetConfigurationParameter { get; }

        /// <summary>
        ///     Gets a value indicating whether this instance is ethercat configuration parameter.
        /// </summary>
        /// <value>
        ///     True if represents a ethercat configuration parameter by checking parameter mappings, otherwise false.
        /// </value>
        bool IsEtherCatConfigurationParameter { get; }

        /// <summary>
        ///     Gets a value indicating whether this instance is ethernetip configuration parameter.
        /// </summary>
        /// <value>
        ///     True if represents a ethernetip configuration parameter by checking parameter mappings, otherwise false.
        /// </value>
        bool IsEthernetIpConfigurationParameter { get; }

        /// <summary>
        ///     Gets the attached feature view models, which can be attached to this instance.
        /// </summary>
        /// <value>
        ///     The attached feature view models.
        /// </value>
        IEnumerable<IAttachedAdornerFeatureViewModel> AttachedFeatureViewModels { get; }

        /// <summary>
        ///     Gets a value whether the Maximum value is the Datatype Maximum, if yes RangeCheck should be s not done.
        /// </summary>
        /// <value>
        ///     true, means that the Maximum value is the the Datatype Maximum.
        /// </value>
        bool MaximumIsDataTypeMaximum { get; }

        /// <summary>
        ///     Gets a value whether the Minimum value is the Datatype Minimum, if yes RangeCheck should be s not done.
        /// </summary>
        /// <value>
        ///     true, means that the Minimum value is the the Datatype Minimum.
        /// </value>
        bool MinimumIsDataTypeMinimum { get; }

        /// <summary>
        ///     Gets the overlay icon info text.
        /// </summary>
        /// <value>
        ///     The overlay icon info text.
        /// </value>
        string OverlayIconInfoText { get; }
    }
}
