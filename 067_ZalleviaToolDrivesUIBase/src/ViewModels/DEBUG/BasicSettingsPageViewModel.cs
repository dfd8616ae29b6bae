using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.UIBase.Helpers;
using System.Collections.Generic;
using System.Windows.Input;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG
{
    /// <summary>
    /// Basic settings view model
    /// </summary>
    /// <seealso cref="BasePageViewModel" />
    public abstract class BasicSettingsPageViewModel : BasePageViewModel
    {
        #region Commands
        #endregion // Commands

        #region methods
        #endregion //methods

        #region Parameter changed events
        #endregion //Parameter changed events

        #region ViewModel initialisation

        /// <summary>
        /// Pre initialise the view model (Called during start up, before page out activation)
        /// </summary>
        protected override void PreInitialiseViewModel()
        {

        }

        /// <summary>
        /// Initialise the view model (Called during start up, after page out activation)
        /// </summary>
        protected override void InitialiseViewModel()
        {

        }
        #endregion //ViewModel initialisation

        #region Localisation

        /// <summary>
        /// Occurs when the translation container changed.
        /// </summary>
        protected override void OnTranslationContainerChanged()
        {
        }
        #endregion //Localisation

        #region Properties
        /// <summary>
        /// Gets or sets the secret with wrapper.
        /// </summary>
        /// <value>
        /// The secret with wrapper.
        /// </value>
        public abstract ToolValueWrapper PasswordWrapper { get; set; }

        /// <summary>
        /// Gets or sets the userAccount with wrapper.
        /// </summary>
        /// <value>
        /// The userAccount with wrapper.
        /// </value>
        public abstract ToolValueWrapper UserNameWrapper { get; set; }
        #endregion //Properties

        #region Online state handling

        /// <summary>
        /// Occurs when the online state changed.
        /// </summary>
        /// <param name="onlineState">if set to <c>true</c> [online state].</param>
        protected override void OnlineStateChanged(bool onlineState)
        {
        }
        #endregion //Online state handling

        #region Keyboard Handling

        /// <summary>
        /// Handles the key down event in view model.
        /// </summary>
        /// <param name="modifierKeys">The modifierKeys</param>
        /// <param name="dataKey">The dataKey</param>
        public override void PublishAction(ModifierKeys modifierKeys, Key dataKey)
        {
        }
        #endregion //Keyboard Handling

        #region Internal changed events

        /// <summary>
        /// Internals the data model changed.
        /// </summary>
        protected override void InternalDataModelChanged()
        {

        }

        #endregion //Internal changed events

        #region Parameter changed events

        /// <summary>
        /// Occurs when the corresponding DataModel changed.
        /// </summary>
        protected override void DeviceDataModelChanged()
        {

        }

        #endregion //Parameter changed events

        #region Role

        /// <summary>
        /// Occurs when the active role changes.
        /// </summary>
        protected override void ActiveRoleChanged()
        {

        }

        #endregion //Role

        #region Suspend and Resume

        /// <summary>
        /// Suspends this this instance.
        /// </summary>
        protected override void SuspendAsync()
        {

        }

        /// <summary>
        /// Resumes this instance.
        /// </summary>
        protected override void ResumeAsync()
        {

        }

        #endregion //Suspend and Resume

        #region Essential Attributes support

        /// <summary>
        /// Reports the group essential attibute valid.
        /// </summary>
        /// <param name="groupIsAvailable">if set to <c>true</c> [group is available].</param>
        /// <param name="group">The group.</param>
        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
        {
        }

        /// <summary>
        /// Reports the single essential attibute valid.
        /// </summary>
        /// <param name="propertyIsAvailable">if set to <c>true</c> the property is available.</param>
        /// <param name="propertyName">Name of the property.</param>
        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        {
        }

        #endregion //Essential Attributes support

        #region Property change handling

        /// <summary>
        /// Handles the property changes.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected override void HandlePropertyChanges(string propertyName)
        {
        }

        #endregion //Property change handling

        #region Configuration change handling

        /// <summary>
        /// Occurs when the current parameter configuratios validity has changed.
        /// </summary>
        protected override void ConfigurationIsValidChanged()
        {
        }
        #endregion //Configuration change handling

        #region ActualValue changing

        /// <summary>
        /// Retrieves explicit defined parameters, that not directly related to the pages parameters but required to be updated urgently / frequently for specific pages.
        /// </summary>
        /// <returns>All page-own parameters to be read out frequently (periodic 0-10ms)</returns>
        protected override IEnumerable<ParameterAddress> GetAdditionalFastUpdateParameterAddresses()
        {
            // The settings page requests no extra parameters at the fast rate.
            return null;
        }

        /// <summary>
        /// Retrieves explicit defined parameters, that not directly related to the pages parameters but required to be updated urgently / frequently for specific pages.
        /// </summary>
        /// <returns>All page-own parameters to be read out cyclical (20-50ms)</returns>
        protected override IEnumerable<ParameterAddress> GetAdditionalUrgentUpdateParameterAddresses()
        {
            // Nor at the cyclic rate; the credentials are held only in the wrappers that
            // subclasses supply.
            return null;
        }
        #endregion
    }
}
