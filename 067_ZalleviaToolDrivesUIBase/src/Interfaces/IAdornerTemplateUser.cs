using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using System.Linq;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.UIBase.Interfaces
{
    /// <summary>
    /// Interface for controls with Adorner on parameter.
    /// </summary>
    public interface IAdornerTemplateUser : ITemplateUserBase, INotifyPropertyChanged
    {
		/// <summary>
		/// Gets the AdornerOrderCritetia.
		/// </summary>
		AdornerOrderCritetia AdornerOrderCritetia { get; }

        /// <summary>
        /// Gets a value to disable the parameter.
        /// </summary>
        bool IsDisabled { get; }
        /// <summary>
        /// Gets and sets a value to disable the parameter by the user.
        /// </summary>
        bool IsDisabledByUser { get; set; }

        /// <summary>
        /// Gets a value whether any of the Adorner has any external mapping.
        /// </summary>
        bool HasExternalMapping { get; }

        /// <summary>
        /// Gets the DataTypeText.
        /// </summary>
        string DataTypeText { get; }

        /// <summary>
        /// Gets the Name of the Adorner.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the Description of the Adorner.
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Gets the ExternalMappings.
        /// </summary>
        IEnumerable<IGrouping<string, IExternalParameterMappingDefinition>> ExternalMappings { get; }

        /// <summary>
        /// Gets the AdditionalAction wrappers.
        /// </summary>
        IEnumerable<AdditionalActionWrapper> AdditionalActionWrappers { get; }

        /// <summary>
        /// Gets the Text from Adorner Value.
        /// </summary>
        string ValueInHexText { get; }

        /// <summary>
        /// Gets the Address from Adorner.
        /// </summary>
        string AddressString { get; }

        /// <summary>
        /// Gets the Errors.
        /// </summary>
        IEnumerable Errors { get; }

        /// <summary>
        /// Gets the Warnings.
        /// </summary>
        IEnumerable Warnings { get; }

        /// <summary>
        /// Reset command for button for minimum value.
        /// </summary>
        RelayCommand MinimumResetButtonCommand { get; }

        /// <summary>
        /// Reset command for button for maximum value.
        /// </summary>
        RelayCommand MaximumResetButtonCommand { get; }

        /// <summary>
        /// Reset command for button for default value.
        /// </summary>
        RelayCommand DefaultResetButtonCommand { get; }

		/// <summary>
		/// Reset command for button for additional minimum value.
		/// </summary>
		RelayCommand AdditionalMinimumResetButtonCommand { get; }

		/// <summary>
		/// Reset command for button for additional maximum value.
		/// </summary>
		RelayCommand AdditionalMaximumResetButtonCommand { get; }

		/// <summary>
		/// Reset command for button for additional default value.
		/// </summary>
		RelayCommand AdditionalDefaultResetButtonCommand { get; }

		/// <summary>
		/// Reset command for button for the saved value.
		/// </summary>
		RelayCommand LastSavedButtonCommand { get; }

        /// <summary>
        /// Gets Object Minimum.
        /// </summary>
        object ObjectMinimum { get; }

        /// <summary>
        /// Gets Object Maximum.
        /// </summary>
        object ObjectMaximum { get; }

        /// <summary>
        /// Gets Object Default.
        /// </summary>
        object ObjectDefault { get; }

        /// <summary>
        /// Gets if the Project is (saved) in Online or Offline.
        /// </summary>
        bool IsProjectSaved { get; }

        /// <summary>
        /// Gets Object Last Saved Value.
        /// </summary>
        object ObjectLastSavedValue { get; }

        /// <summary>
        /// Gets Unit.
        /// </summary>
        string Unit { get; }

        /// <summary>
        /// Gets Minimum as text.
        /// </summary>
        string MinimumText { get; }

        /// <summary>
        /// Gets Maximum as text.
        /// </summary>
        string MaximumText { get; }

        /// <summary>
        /// Gets Default as text.
        /// </summary>
        string DefaultText { get; }

        /// <summary>
        /// Gets Object Additional Minimum.
        /// </summary>
        object ObjectAdditionalMinimum { get; }

        /// <summary>
        /// Gets Object Additional Maximum.
        /// </summary>
        object ObjectAdditionalMaximum { get; }

        /// <summary>
        /// Gets Object Additional Default.
        /// </summary>
        object ObjectAdditionalDefault { get; }

        /// <summary>
        /// Gets Additional Minimum as text.
        /// </summary>
        string AdditionalMinimumText { get; }

        /// <summary>
        /// Gets Additional Maximum as text.
        /// </summary>
        string AdditionalMaximumText { get; }

        /// <summary>
        /// Gets Additional Default as text.
        /// </summary>
        string AdditionalDefaultText { get; }

        /// <summary>
        /// Gets last Saved Value.
        /// </summary>
        string LastSavedValueText { get; }
    }
}
