using System.Windows;
using System.Windows.Controls;
using Zallevia.Commissioning.Common.Types;
using Zallevia.Commissioning.Common.UI.WPF.AttachedAdornerFeatures.Interfaces;
using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl.ViewModels;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.UI.WPF.Enumerations;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.AdditionalDefinitions;
using Zallevia.ProductDefinition.UI.WPF.Interfaces;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Interfaces
{
    /// <summary>
    ///     Interface IParameterViewerTemplateUser.
    /// </summary>
    public interface IParameterViewerTemplateUser : IValueTemplateUser, IAdornerTemplateUser, ISupportsReInitIcon, ISupportsRebootIcon, ISupportsStoreOnDeviceIcon, IAddressFilteredItem, IParameterArrayGrouping
    {
        /// <summary>
        ///     Gets the component address.
        /// </summary>
        /// <value>
        ///     The component address.
        /// </value>
        IComponentAddress ComponentAddress { get; }

        /// <summary>
        ///     Gets a value indicating whether an additional default exists.
        /// </summary>
        /// <value>
        ///     True if an additional default exists, otherwise false.
        /// </value>
        bool AdditionalDefaultExists { get; }
    }
}
