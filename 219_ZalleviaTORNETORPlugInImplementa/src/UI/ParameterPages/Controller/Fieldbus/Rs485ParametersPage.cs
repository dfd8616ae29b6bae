/*
 * Binds the page's controls to the RS485 operation parameters and runtime controller settings, and
 * supplies translations, help bookmarks, validity, upload/download commands and copy/paste values.
 * InitSP subscribes to the device's Online status and refreshes the controls once. CleanupSP
 * removes that subscription, so the two calls must stay paired. Only the bus address panel is
 * synchronised with the device. The controller address and baud rate panels are display-only and
 * are greyed out while the device is offline.
 */
using System;
using System.Collections.Generic;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using System.Globalization;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.ParameterPages.Controller.Fieldbus
{
	/// <summary>
	/// RS485 parameters page.
	/// </summary>
	public partial class Rs485ParametersPage : CmmpAsMainPage
	{
		#region Construction/Destruction
		/// <summary>
		/// Initializes a new instance of the <see cref="Rs485ParametersPage"/> class.
		/// </summary>
		public Rs485ParametersPage()
		{
			// The control fields stay null until this runs, so every override below that touches
			// them depends on it.
			InitializeComponent();
		}
		#endregion

		#region Event- und Delegate-Methoden
		/// <summary>
		/// Initalisiert die Daten.
		/// </summary>
		protected override void InitSP()
		{
			base.InitSP();

            ((IDrivesVarsT)Params).Drives.Device.Status.Online.ValueChanged += Online_ValueChanged;
            // The handler fires only on later changes, so this first call sets the panels to match
            // the current online state.
            UpdateControls();
		}

        /// <summary>
        /// Cleans up the data.
        /// </summary>
        protected override void CleanupSP()
        {
            ((IDrivesVarsT)Params).Drives.Device.Status.Online.ValueChanged -= Online_ValueChanged;

            // Unsubscribes before base cleanup. Otherwise the status variable would keep a
            // reference to this page and keep calling UpdateControls after cleanup.
            base.CleanupSP();
        }

        /// <summary>
        /// Sets up the data binding.
        /// </summary>
        protected override void SetupDataBinding()
        {
            // Data binding
            labelBustype.TextVarLink = Params.CmmpAs.ApplicationData.Operation.ControlInterface;
            // The editable target value comes from the operation parameter set; the cast is needed
            // because ValueVarLink takes a Variable.
            valuePanelBusAddress.ValueVarLink = (Variable)Params.CmmpAs.Controller.FieldBus.RS485.OperationParameters.BusAddress;
            // The controller-side address comes from runtime device settings rather than the
            // parameter set.
            valuePanelBusAddressController.ValueVarLink = (Variable)Params.Runtime.Device.FieldbusSettings.RS485Settings.BusAddressController;
            // Baud rate is shown read-only here; its unit comes from SetupUnitTypes.
            valuePanelBaudRate.ValueVarLink = (Variable)Params.CmmpAs.Controller.FieldBus.RS485.OperationParameters.Baudrate;
        }

        /// <summary>
        /// Sets up the UnitType values.
        /// </summary>
        protected override void SetupUnitTypes()
        {
            // Only the baud rate gets a unit type; neither bus address panel has one.
            valuePanelBaudRate.UnitType = "RS485Baudrate";
        }

		/// <summary>
		/// Sets up Translations.
		/// </summary>
		protected override void SetupTranslations()
		{
            // Uses the variable's current text as the key, so the label translates whatever
            // interface name it holds when this runs.
            labelBustype.TranslationKey = Params.CmmpAs.ApplicationData.Operation.ControlInterface.TextValue;
            labelCtrlInterface.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.Fieldbus.FieldbusParametersPage.Text.ControlInterface";

			// Transations for all GroupBoxes
            groupBoxParameter.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.Fieldbus.FieldbusParametersPage.Text.InterfaceParameters";
            groupBoxControllerSettings.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.Fieldbus.FieldbusParametersPage.Text.CurrentControllerSettings";
            
            // Transations for all ValuePanel
            valuePanelBaudRate.LabelTranslationKey = "CmmpAs.UI.ParameterPages.Controller.Fieldbus.FieldbusParametersPage.Text.Bitrate";
            // Both address panels share one label key; the group box titles tell the set value
            // apart from the controller's current value.
            valuePanelBusAddress.LabelTranslationKey = "CmmpAs.UI.ParameterPages.Controller.Fieldbus.Rs485ParametersPage.Text.BusAddress";
            valuePanelBusAddressController.LabelTranslationKey = "CmmpAs.UI.ParameterPages.Controller.Fieldbus.Rs485ParametersPage.Text.BusAddress";

            // Translations for all readonly Messagepanels
            warningResetRequired.MessageTranslationKey = "CmmpAs.UI.ParameterPages.Controller.Fieldbus.FieldbusParametersPage.Messages.ResetRequiredWarning";
        }

        /// <summary>
        /// Sets the help bookmark for all controls 
        /// </summary>
        protected override void SetupHelp()
        {
            // Bookmarks point into the help file named in the designer for this page.
            valuePanelBaudRate.HelpInfo.Bookmark = "BaudRate";
            valuePanelBusAddress.HelpInfo.Bookmark = "BusAddress";
            valuePanelBusAddressController.HelpInfo.Bookmark = "BusAddressController";
        }

        /// <summary>
        /// Gets the communication sync variables of this page.
        /// </summary>
        /// <value>The communication sync variables.</value>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                // Lists only the editable bus address panel; the read-only panels take no part in
                // synchronisation.
                SynchronisationUnit[] syncVars = new SynchronisationUnit[] { new SynchronisationUnit(valuePanelBusAddress) };
                // Pairs the page title key with exactly one upload command and one download
                // command for RS485.
                return new CommunicationAdapter("CmmpAs.UI.ParameterPages.Controller.Fieldbus.FieldbusTabablePage.Title"
                    , new string[] { "UploadPageFieldbusRS485" } 
                    , new string[] { "DownloadPageFieldbusRS485" } 
                    , syncVars);
            }
        }

		/// <summary>
		/// Gets the state of this page
		/// </summary>
		/// <returns><c>true</c> if the page is valid, otherwise <c>false</c>.</returns>
		public override bool IsValid()
		{
            // Validity is taken from the whole operation-parameters group, not from the individual
            // panels.
            return Params.CmmpAs.Controller.FieldBus.RS485.OperationParameters.GetVar().Valid;
		}
        #endregion

        #region copy/paste
        /// <summary>
        /// Pastes the given variables.
        /// </summary>
        /// <param name="pastedVariables">The variables to paste.</param>
        public override void PasteVariables(CopyPasteVariable[] pastedVariables)
        {
            // Set map
            SetupCopyPasteValueMap(pastedVariables);

            // Each lookup relies on the map built just above, so the map must be set first. The
            // names match the three that GetCopyVariables emits.
            PasteValueIntoVariable(Params.CmmpAs.Controller.FieldBus.RS485.OperationParameters.BusAddress.FullName);
            PasteValueIntoVariable(Params.Runtime.Device.FieldbusSettings.RS485Settings.BusAddressController.FullName);
            PasteValueIntoVariable(Params.CmmpAs.Controller.FieldBus.RS485.OperationParameters.Baudrate.FullName);
        }

        /// <summary>
        /// Get all copyable variables
        /// </summary>
        /// <returns>List of all copyable variables with its values.</returns>
        public override CopyPasteVariable[] GetCopyVariables()
        {
            // Builds a name/value pair for each of the three bound variables, in the same order
            // PasteVariables reads them back.
            List<CopyPasteVariable> pasteVariables = new List<CopyPasteVariable>();

            // Invariant culture keeps the text independent of the user's locale. For example, a
            // decimal value uses '.' on every machine, so a paste elsewhere reads it the same way.
            pasteVariables.Add(new CopyPasteVariable(Params.CmmpAs.Controller.FieldBus.RS485.OperationParameters.BusAddress.FullName,
                Params.CmmpAs.Controller.FieldBus.RS485.OperationParameters.BusAddress.Value.ToString(CultureInfo.InvariantCulture)));

            pasteVariables.Add(new CopyPasteVariable(Params.Runtime.Device.FieldbusSettings.RS485Settings.BusAddressController.FullName,
                Params.Runtime.Device.FieldbusSettings.RS485Settings.BusAddressController.Value.ToString(CultureInfo.InvariantCulture)));

            pasteVariables.Add(new CopyPasteVariable(Params.CmmpAs.Controller.FieldBus.RS485.OperationParameters.Baudrate.FullName,
                Params.CmmpAs.Controller.FieldBus.RS485.OperationParameters.Baudrate.Value.ToString(CultureInfo.InvariantCulture)));

            return pasteVariables.ToArray();
        }
        #endregion

        #region Event handling
        /// <summary>
        /// Raised by the device's Online status variable after InitSP subscribes to it.
        /// </summary>
        private void Online_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }
        #endregion

        #region private methods
        /// <summary>
        /// Ties the read-only panels to the connection state; the editable bus address panel is
        /// left unchanged.
        /// </summary>
        private void UpdateControls()
        {
            // The cast to IDrivesVarsT is needed to reach the device status from Params.
            bool online = ((IDrivesVarsT)Params).Drives.Device.Status.Online.Value;
            // Online false gives Deactivated true, greying out the controller values while nothing
            // live can be shown.
            valuePanelBusAddressController.Deactivated = !online;
            valuePanelBaudRate.Deactivated = !online;
        }
        #endregion
    }
}
