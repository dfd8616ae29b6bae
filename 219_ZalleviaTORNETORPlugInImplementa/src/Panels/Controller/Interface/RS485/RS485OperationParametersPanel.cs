/*
 * Binds an RS485 settings page to drive parameters: an editable bus address, plus display-only
 * fields for the controller's current bus address and baud rate. When the state part is
 * initialised, the page subscribes to the device's online status and refreshes the display-only
 * fields, deactivating them while offline. Cleanup removes that subscription before the base
 * cleanup runs. The communication adapter synchronises only the editable bus address, under named
 * upload and download actions, and page validity comes from the operation-parameters group
 * variable.
 */
using System;
using System.Collections;
using Zallevia.Common;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface.RS485
{
	/// <summary>
	/// This class represents the page for the controller interface - RS485 - operation parameters section.
	/// </summary>
	public partial class RS485OperationParametersPanel : CmmpAsMainPage
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public RS485OperationParametersPanel()
		{  
			// InitializeComponent must run first so the designer fields exist before any setup
			// override touches them.
			this.InitializeComponent();
		}

		#region CmmpAsMainPage overrides


		#region SP stuff

		/// <summary>
		/// Init the state part.
		/// </summary>
		protected override void InitSP()
		{
			base.InitSP();

			
			// register for online changed events
			this.Params.Drives.Device.Status.Online.ValueChanged += this.Online_ValueChanged;

			// Called once here so the fields match the current online state, because the handler
			// only fires on later changes.
			UpdateControls();
		}

		/// <summary>
		/// Cleanup the state part.
		/// </summary>
		protected override void CleanupSP()
		{
			// de-register from online changed events
			this.Params.Drives.Device.Status.Online.ValueChanged -= this.Online_ValueChanged;

			base.CleanupSP();
		}
		#endregion

		#region Setup-methods

		/// <summary>
		/// Setup the data binding.
		/// </summary>
		protected override void SetupDataBinding()
		{
			this.labelBustype.TextVarLink = this.Params.CmmpAs.ApplicationData.Operation.ControlInterface;

			// operation parameters
			this.valuePanelBusAddress.ValueVar = this.Params.CmmpAs.Controller.FieldBus.RS485.OperationParameters.BusAddress.FullName;
			// The controller address comes from the runtime device settings rather than the
			// operation-parameters group, so the configured and current addresses appear side by
			// side.
			this.valuePanelBusAddressController.ValueVar = this.Params.Runtime.Device.FieldbusSettings.RS485Settings.BusAddressController.FullName;


			// controller settings
			this.valuePanelBaudRate.ValueVar = this.Params.CmmpAs.Controller.FieldBus.RS485.OperationParameters.Baudrate.FullName;
			// Both display-only fields are also tied to the offline status variable, in addition
			// to UpdateControls setting Deactivated from the online value.
			this.valuePanelBusAddressController.DeactivatedVar = this.Params.Drives.Device.Status.Offline.FullName;
			this.valuePanelBaudRate.DeactivatedVar = this.Params.Drives.Device.Status.Offline.FullName;
		}

		/// <summary>
		/// Setup the unit types.
		/// </summary>
		protected override void SetupUnitTypes()
		{
			this.valuePanelBaudRate.UnitType = "RS485Baudrate";
		}

		/// <summary>
		/// Setup the translation keys
		/// </summary>
		protected override void SetupTranslations()
		{
			// The bus-type label's key is the text value of the control-interface variable as it
			// reads at setup time.
			this.labelBustype.TranslationKey = this.Params.CmmpAs.ApplicationData.Operation.ControlInterface.TextValue;
			this.labelCtrlInterface.TranslationKey = Translations.RS485CtrlInterface.ID;

			this.groupBoxParameter.TranslationKey = Translations.RS485Parameter.ID;
			this.groupBoxControllerSettings.TranslationKey = Translations.RS485CurrentSettings.ID;

			this.valuePanelBaudRate.LabelTranslationKey = Translations.RS485BaudRate.ID;
			this.valuePanelBusAddress.LabelTranslationKey = Translations.RS485BusAddress.ID;
			// Both bus-address panels share one label key, so SetupHelp gives them the same help
			// bookmark as well.
			this.valuePanelBusAddressController.LabelTranslationKey = Translations.RS485BusAddress.ID;
		}
		/// <summary>
		/// The help file is named after the runtime type, and each bookmark copies the panel's
		/// current label key, so the bookmarks are only meaningful once SetupTranslations has set
		/// those keys.
		/// </summary>
		protected override void SetupHelp()
		{
			HelpInfo.HelpFile = this.GetType().Name;
			valuePanelBaudRate.HelpInfo.Bookmark = valuePanelBaudRate.LabelTranslationKey;
			valuePanelBusAddress.HelpInfo.Bookmark = valuePanelBusAddress.LabelTranslationKey;
			valuePanelBusAddressController.HelpInfo.Bookmark = valuePanelBusAddressController.LabelTranslationKey;
		}
		#endregion

		#region Communication adapter

		/// <summary>
		/// Returns the communication adapter of the page.
		/// </summary>
		public override CommunicationAdapter CommunicationAdapter
		{
			get
			{
				// A new adapter is built on every read of the property.
				ArrayList synchroList = new ArrayList();
				// Only the editable bus address is a synchronisation unit; the two display-only
				// panels are left out.
				synchroList.Add(new SynchronisationUnit(this.valuePanelBusAddress));

				SynchronisationUnit[] synchroUnits = (SynchronisationUnit[])synchroList.ToArray(typeof(SynchronisationUnit));

				return new CommunicationAdapter(Translations.TreeViewFieldBus.ID,
					new string[] { "UploadPageFieldbusRS485" },
					new string[] { "DownloadPageFieldbusRS485" }, 
					synchroUnits
					);
			}
		}
		#endregion

		#region Validation

		/// <summary>
		/// Returns if the page contains not null values.
		/// </summary>
		public override bool IsValid()
		{
			// Validity is taken from the whole operation-parameters group variable, not from the
			// individual panels.
			return this.Params.CmmpAs.Controller.FieldBus.RS485.OperationParameters.GetVar().Valid;
		}
		#endregion

		#endregion CmmpAsMainPage overrides

		#region IDisposable members

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		private void Online_ValueChanged(object sender, EventArgs e)
		{
			UpdateControls();			
		}
				
		private void UpdateControls()
		{
			bool online = Params.Drives.Device.Status.Online.Value;
			
			valuePanelBusAddressController.Deactivated = !online;
			// Editable is reset to false on every update, so the controller-side fields stay
			// display-only whatever their deactivation state.
			valuePanelBusAddressController.Editable = false;

			valuePanelBaudRate.Deactivated = !online;
			valuePanelBaudRate.Editable = false;
		}
	}
}
