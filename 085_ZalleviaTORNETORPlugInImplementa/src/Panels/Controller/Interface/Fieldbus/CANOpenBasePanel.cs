/*
 * Shows a drive axis's fieldbus interface settings: type, address, baud rate and either a protocol
 * selector or a sync interval, plus a factor group control. The constructor flag chooses which of
 * the last two is shown, and CANOpenPanel and DriveBusPanel pass false and true. While the page is
 * selected, it follows the device's online status. When the device is online, UpdateControls links
 * the address, baud rate and sync interval panels to the CANopen parameters. When it is offline,
 * it clears them. The CommunicationAdapter property names the upload and download methods for this
 * page and ties the protocol selector to synchronisation.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;

using Zallevia.TORNETOR.PlugInBase.Drives.Communication;

using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller.Interface.Fieldbus
{
	/// <summary>
	/// CANOpen-Base Panel.
	/// </summary>
	public class CANOpenBasePanel : AxisPage
	{
		#region Private members
		private ComboPanel comboPanelProtocol;
		private System.ComponentModel.IContainer components;
		private FactorGroupControl factorGroupControl1;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxInterfaceParameters;
		private ValuePanel valuePanelAddress;
		private ValuePanel valuePanelBaudrate;
		private ValuePanel valuePanelSyncInterval;
		private ValuePanel valuePanelType;
		#endregion

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="configuration"></param>
		/// <param name="isDriveBus"></param>
		public CANOpenBasePanel(AxisPageConfiguration configuration, bool isDriveBus)
			: base(configuration)
		{
			InitializeComponent();
			SetTranslationKeys();
			SetBookmarks();
			// The protocol combo and the sync interval panel sit at the same spot, (8, 88), so
			// this pair of assignments shows exactly one of them in that slot.
			this.comboPanelProtocol.Visible = !isDriveBus;
			this.valuePanelSyncInterval.Visible = isDriveBus;
		}

		#region Overrides

		/// <summary>
		/// Init CommunicationAdapter.
		/// </summary>
		public override CommunicationAdapter CommunicationAdapter
		{
			get
			{
				// Only the protocol combo gets a SynchronisationUnit. The one-item ArrayList is
				// converted to a typed array for the adapter constructor.
				System.Collections.ArrayList unitList = new System.Collections.ArrayList();
				unitList.Add(new SynchronisationUnit(this.comboPanelProtocol));
				// Uploads read the CANopen interface parameters and then the factor group.
				// Downloads write the fieldbus interface and then the factor group, each for this
				// axis.
				return new AxisCommunicationAdapter(this.AxisIndex, Translations.TreeViewInterface.ID,
					new string[] {
				CommunicationMethodsManager.GetMethodUploadPageInterfaceCanOpen(this.AxisIndex),
				CommunicationMethodsManager.GetMethodUploadPageInterfaceFactorGroup(this.AxisIndex)},
					new string[] {
				CommunicationMethodsManager.GetMethodDownloadPageInterfaceFieldbus(this.AxisIndex),
				CommunicationMethodsManager.GetMethodDownloadPageInterfaceFactorGroup(this.AxisIndex)
				}, (SynchronisationUnit[])unitList.ToArray(typeof(SynchronisationUnit)));
			}
		}
		
		/// <summary>
		/// OnSelection - Override.
		/// </summary>
		public override void OnSelection()
		{
			base.OnSelection();
			// Subscribing only while the page is selected limits online-status updates to the
			// visible page. The call to UpdateControls then shows the current state at once.
			this.Params.Drives.Device.Status.Online.AsyncValueChanged += new EventHandler(this.OnlineValueChanged);
			this.UpdateControls();
		}
		
		/// <summary>
		/// OnDeselection - Override.
		/// </summary>
		public override void OnDeselection()
		{
			base.OnDeselection();
			// Removing the handler works with a newly created delegate, because delegates are
			// compared by target and method.
			this.Params.Drives.Device.Status.Online.AsyncValueChanged -= new EventHandler(this.OnlineValueChanged);
		}
		
		/// <summary>
		/// Check if data is valid.
		/// </summary>
		/// <returns>valid</returns>
		public override bool IsValid()
		{
			// The page counts as valid when the interface factor group variable is valid; the
			// address, baud rate and protocol values play no part.
			return this.Params.Cmmx.Axis.Controller.Interface.Factors.GetVar().Valid;
		}

		#endregion Overrides

		#region Helpers
		
		/// <summary>
		/// InitSP - Override.
		/// </summary>
		protected override void InitSP()
		{
			base.InitSP();
			// The protocol and type panels are linked here whether or not the device is online.
			// UpdateControls links the address, baud rate and sync interval panels only while
			// online.
			this.comboPanelProtocol.ValueVarLink = this.Params.Cmmx.Axis.Controller.Interface.CanOpen.Protocol;
			
			this.valuePanelType.ValueVarLink = this.Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface;

			this.valuePanelSyncInterval.UnitType = "Time";
		}
		
		/// <summary>
		/// Set translation keys.
		/// </summary>
		protected void SetTranslationKeys()
		{
			this.comboPanelProtocol.LabelTranslationKey = Translations.InterfaceCanOpenProtocol.ID;
			this.valuePanelAddress.LabelTranslationKey = Translations.InterfaceCanOpenAddress.ID;
			this.valuePanelBaudrate.LabelTranslationKey = Translations.InterfaceCanOpenBaudrate.ID;
			this.valuePanelType.LabelTranslationKey = Translations.InterfaceFieldbusType.ID;
			this.groupBoxInterfaceParameters.TranslationKey = Translations.InterfaceFieldbusGroupBox.ID;
			this.valuePanelSyncInterval.LabelTranslationKey = Translations.InterfaceCanOpenSyncInterval.ID;
		}

		/// <summary>
		/// Set bookmarks.
		/// </summary>
		protected void SetBookmarks()
		{
			// GetType() returns the runtime type, so each subclass uses its own name as the help
			// file.
			this.HelpInfo.HelpFile = this.GetType().Name;
			// Bookmarks reuse the label translation keys, so SetTranslationKeys must run before
			// this method, as the constructor does.
			this.comboPanelProtocol.HelpInfo.Bookmark = this.comboPanelProtocol.LabelTranslationKey;
			this.valuePanelAddress.HelpInfo.Bookmark = this.valuePanelAddress.LabelTranslationKey;
			this.valuePanelBaudrate.HelpInfo.Bookmark = this.valuePanelBaudrate.LabelTranslationKey;
			this.valuePanelType.HelpInfo.Bookmark = this.valuePanelType.LabelTranslationKey;
			this.valuePanelSyncInterval.HelpInfo.Bookmark = this.valuePanelSyncInterval.LabelTranslationKey;
		}

		#endregion

		#region Events

		private void OnlineValueChanged(object sender, EventArgs e)
		{
			this.UpdateControls();
		}

		/// <summary>
		/// Updates Controls App-Thread.
		/// </summary>
		private void UpdateControls()
		{
			// The status event can fire on a non-UI thread. In that case the call is reposted to
			// the form's thread. With no parent form, the update runs directly on the calling
			// thread.
			if (this.ParentForm != null && this.ParentForm.InvokeRequired)
			{
				this.ParentForm.BeginInvoke(new MethodInvoker(this.UpdateControls));
			}
			else
			{
				// Without a service provider, nothing is linked or cleared, and the panels keep
				// whatever they showed before.
				if (this.ServiceProvider != null)
				{
                    bool online = Params.Drives.Device.Status.Online.Value;

					if (online)
					{
						this.valuePanelAddress.ValueVarLink = this.Params.Cmmx.Axis.Controller.Interface.CanOpen.Address;
						this.valuePanelBaudrate.ValueVarLink = this.Params.Cmmx.Axis.Controller.Interface.CanOpen.Baudrate;
						this.valuePanelSyncInterval.ValueVarLink = this.Params.Cmmx.Axis.Controller.Interface.CanOpen.SyncTime;
					}
					else
					{
						// Offline, the variable and the displayed text are both cleared, so no old
						// values stay on screen.
						this.valuePanelSyncInterval.ValueVar = null;

						this.valuePanelAddress.ValueVar = null;
						this.valuePanelBaudrate.ValueVar = null;


						this.valuePanelBaudrate.ValueText = null;
						this.valuePanelAddress.ValueText = null;
						this.valuePanelSyncInterval.ValueText = null;
					}
				}
			}
		}
		#endregion
		
		#region Initialization
	
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The components container owns the group box, which was created with it.
				// Disposing the container releases it.
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code
	
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.comboPanelProtocol = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.valuePanelAddress = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelBaudrate = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelType = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxInterfaceParameters = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.factorGroupControl1 = new FactorGroupControl();
            this.valuePanelSyncInterval = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxInterfaceParameters.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboPanelProtocol
            // 
            this.comboPanelProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelProtocol.LabelText = "comboPanelProtocol";
            this.comboPanelProtocol.LabelWidth = 144;
            this.comboPanelProtocol.LinkedVar = null;
            this.comboPanelProtocol.Location = new System.Drawing.Point(8, 88);
            this.comboPanelProtocol.Name = "comboPanelProtocol";
            this.comboPanelProtocol.SelectedIndex = -1;
            this.comboPanelProtocol.SelectedItem = null;
            this.comboPanelProtocol.SelectedValue = null;
            this.comboPanelProtocol.Size = new System.Drawing.Size(384, 24);
            this.comboPanelProtocol.TabIndex = 3;
            // 
            // valuePanelAddress
            // 
            this.valuePanelAddress.Editable = false;
            this.valuePanelAddress.EnumBinding = true;
            this.valuePanelAddress.LabelText = "valuePanelAddress";
            this.valuePanelAddress.LabelWidth = 144;
            this.valuePanelAddress.LinkedVar = null;
            this.valuePanelAddress.Location = new System.Drawing.Point(8, 40);
            this.valuePanelAddress.Name = "valuePanelAddress";
            this.valuePanelAddress.Size = new System.Drawing.Size(264, 24);
            this.valuePanelAddress.TabIndex = 1;
            this.valuePanelAddress.TabStop = false;
            this.valuePanelAddress.UnitWidth = 56;
            this.valuePanelAddress.ValueText = "";
            // 
            // valuePanelBaudrate
            // 
            this.valuePanelBaudrate.Editable = false;
            this.valuePanelBaudrate.EnumBinding = true;
            this.valuePanelBaudrate.LabelText = "valuePanelBaudrate";
            this.valuePanelBaudrate.LabelWidth = 144;
            this.valuePanelBaudrate.LinkedVar = null;
            this.valuePanelBaudrate.Location = new System.Drawing.Point(8, 64);
            this.valuePanelBaudrate.Name = "valuePanelBaudrate";
            this.valuePanelBaudrate.Size = new System.Drawing.Size(384, 24);
            this.valuePanelBaudrate.TabIndex = 2;
            this.valuePanelBaudrate.TabStop = false;
            this.valuePanelBaudrate.UnitWidth = 12;
            this.valuePanelBaudrate.ValueText = "";
            this.valuePanelBaudrate.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // valuePanelType
            // 
            this.valuePanelType.Editable = false;
            this.valuePanelType.EnumBinding = true;
            this.valuePanelType.LabelText = "valuePanelType";
            this.valuePanelType.LabelWidth = 144;
            this.valuePanelType.LinkedVar = null;
            this.valuePanelType.Location = new System.Drawing.Point(8, 16);
            this.valuePanelType.Name = "valuePanelType";
            this.valuePanelType.Size = new System.Drawing.Size(384, 24);
            this.valuePanelType.TabIndex = 0;
            this.valuePanelType.TabStop = false;
            this.valuePanelType.UnitWidth = 12;
            this.valuePanelType.ValueText = "";
            this.valuePanelType.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // groupBoxInterfaceParameters
            // 
            this.groupBoxInterfaceParameters.ComponentsEnabled = true;
            this.groupBoxInterfaceParameters.Controls.Add(this.valuePanelSyncInterval);
            this.groupBoxInterfaceParameters.Controls.Add(this.comboPanelProtocol);
            this.groupBoxInterfaceParameters.Controls.Add(this.valuePanelBaudrate);
            this.groupBoxInterfaceParameters.Controls.Add(this.valuePanelType);
            this.groupBoxInterfaceParameters.Controls.Add(this.valuePanelAddress);
            this.groupBoxInterfaceParameters.Location = new System.Drawing.Point(8, 8);
            this.groupBoxInterfaceParameters.Name = "groupBoxInterfaceParameters";
            this.groupBoxInterfaceParameters.Size = new System.Drawing.Size(408, 120);
            this.groupBoxInterfaceParameters.TabIndex = 4;
            this.groupBoxInterfaceParameters.TabStop = false;
            this.groupBoxInterfaceParameters.Text = "groupBoxInterfaceParameters";
            this.groupBoxInterfaceParameters.TranslationKey = null;
            // 
            // factorGroupControl1
            // 
            this.factorGroupControl1.HelpInfo.Bookmark = "";
            this.factorGroupControl1.HelpInfo.HelpFile = "FactorGroupControl";
            this.factorGroupControl1.LinkedVar = null;
            this.factorGroupControl1.Location = new System.Drawing.Point(8, 136);
            this.factorGroupControl1.Name = "factorGroupControl1";
            this.factorGroupControl1.Size = new System.Drawing.Size(568, 224);
            this.factorGroupControl1.TabIndex = 5;
            // 
            // valuePanelSyncInterval
            // 
            this.valuePanelSyncInterval.Editable = false;
            this.valuePanelSyncInterval.EnumBinding = true;
            this.valuePanelSyncInterval.LabelText = "valuePanelSyncInterval";
            this.valuePanelSyncInterval.LabelWidth = 144;
            this.valuePanelSyncInterval.LinkedVar = null;
            this.valuePanelSyncInterval.Location = new System.Drawing.Point(8, 88);
            this.valuePanelSyncInterval.Name = "valuePanelSyncInterval";
            this.valuePanelSyncInterval.Size = new System.Drawing.Size(264, 24);
            this.valuePanelSyncInterval.TabIndex = 4;
            this.valuePanelSyncInterval.TabStop = false;
            this.valuePanelSyncInterval.UnitWidth = 56;
            this.valuePanelSyncInterval.ValueText = "";
            // 
            // CANOpenBasePanel
            // 
            this.Controls.Add(this.factorGroupControl1);
            this.Controls.Add(this.groupBoxInterfaceParameters);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "CANOpenBasePanel";
            this.Size = new System.Drawing.Size(787, 624);
            this.groupBoxInterfaceParameters.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		
		#endregion
	}
}
