/*
 * Shows the DeviceNet interface settings for a drive axis: fieldbus type, address and baud rate,
 * plus a factor group control. While the page is selected, it listens for changes in the device's
 * online status. UpdateControls runs on the UI thread and links the address and baud rate panels
 * to the DeviceNet parameters while online, or clears them while offline. The CommunicationAdapter
 * property names the factor group upload and the factor group and fieldbus downloads for the axis,
 * with no synchronisation units.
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
	/// DeviceNet Panel.
	/// </summary>
	public class DeviceNetPanel : AxisPage
	{
        #region Private members
        private System.ComponentModel.IContainer components;
		private FactorGroupControl factorGroupControl1;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxInterfaceParameters;
		private ValuePanel valuePanelAddress;
		private ValuePanel valuePanelBaudrate;
		private ValuePanel valuePanelType;
		#endregion

		/// <summary>
		/// Constructor.
		/// </summary>
		public DeviceNetPanel()
		{
			//
			// Required for Designer support
			//
			this.InitializeComponent();		
		}
		
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="configuration"></param>
		public DeviceNetPanel(AxisPageConfiguration configuration)
			: base(configuration)
		{
			// Translation keys must be set before bookmarks, because SetBookmarks copies each
			// panel's label translation key into its help bookmark.
			this.InitializeComponent();

			this.SetTranslationKeys();
			this.SetBookmarks();
		}

		#region Overrides

		/// <summary>
		/// Init CommunicationAdapter.
		/// </summary>
		public override CommunicationAdapter CommunicationAdapter
		{
			get
			{
				// Upload reads only the factor group. Download writes the factor group first and
				// then the fieldbus interface. The final null means this page has no
				// synchronisation units.
				return new AxisCommunicationAdapter(this.AxisIndex, Translations.TreeViewInterface.ID,
					new string[] { CommunicationMethodsManager.GetMethodUploadPageInterfaceFactorGroup(this.AxisIndex) },
					new string[] {
				CommunicationMethodsManager.GetMethodDownloadPageInterfaceFactorGroup(this.AxisIndex),
				CommunicationMethodsManager.GetMethodDownloadPageInterfaceFieldbus(this.AxisIndex)
				}, null);
			}
		}
		
		/// <summary>
		/// OnSelection - Override.
		/// </summary>
		public override void OnSelection()
		{
			base.OnSelection();
			// The handler stays attached only while the page is selected. The call to
			// UpdateControls at once shows the current online state.
			this.Params.Drives.Device.Status.Online.AsyncValueChanged += new EventHandler(this.OnlineValueChanged);
			this.UpdateControls();
		}
		
		/// <summary>
		/// OnDeselection - Override.
		/// </summary>
		public override void OnDeselection()
		{
			base.OnDeselection();
			// Unsubscribing with a new delegate instance removes the earlier handler, since
			// delegate equality compares target and method.
			this.Params.Drives.Device.Status.Online.AsyncValueChanged -= new EventHandler(this.OnlineValueChanged);
		}
		
		/// <summary>
		/// Check if data is valid.
		/// </summary>
		/// <returns>valid</returns>
		public override bool IsValid()
		{
			// Only the factor group variable decides validity; the DeviceNet address and baud rate
			// are not checked.
			return this.Params.Cmmx.Axis.Controller.Interface.Factors.GetVar().Valid;
		}

		#endregion Overrides

		#region Helpers
		
		/// <summary>
		/// InitSP - Override.
		/// </summary>
		protected override void InitSP()
		{
			// The type panel is linked regardless of online state. The address and baud rate links
			// wait for UpdateControls.
			this.valuePanelType.ValueVarLink = this.Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface;
		}
		
		/// <summary>
		/// Set translation keys.
		/// </summary>
		protected void SetTranslationKeys()
		{
			this.valuePanelAddress.LabelTranslationKey = Translations.InterfaceDeviceNetAddress.ID;
			this.valuePanelBaudrate.LabelTranslationKey = Translations.InterfaceDeviceNetBaudrate.ID;
			this.valuePanelType.LabelTranslationKey = Translations.InterfaceFieldbusType.ID;
			this.groupBoxInterfaceParameters.TranslationKey = Translations.InterfaceFieldbusGroupBox.ID;
		}

		/// <summary>
		/// Set bookmarks.
		/// </summary>
		protected void SetBookmarks()
		{
			// The help file name comes from the runtime type name, so a subclass gets its own help
			// file.
			this.HelpInfo.HelpFile = this.GetType().Name;
			this.valuePanelAddress.HelpInfo.Bookmark = this.valuePanelAddress.LabelTranslationKey;
			this.valuePanelBaudrate.HelpInfo.Bookmark = this.valuePanelBaudrate.LabelTranslationKey;
			this.valuePanelType.HelpInfo.Bookmark = this.valuePanelType.LabelTranslationKey;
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
			// Online status changes can arrive on another thread. BeginInvoke queues this same
			// method on the form's thread and returns without waiting.
			if (this.ParentForm != null && this.ParentForm.InvokeRequired)
			{
				this.ParentForm.BeginInvoke(new MethodInvoker(this.UpdateControls));
			}
			else
			{
				// No linking or clearing happens until a service provider is present.
				if (this.ServiceProvider != null)
				{
                    bool online = Params.Drives.Device.Status.Online.Value;

					if (online)
					{
                        this.valuePanelBaudrate.ValueVarLink = this.Params.Cmmx.Axis.Controller.Interface.DeviceNet.Baudrate;
                        this.valuePanelAddress.ValueVarLink = this.Params.Cmmx.Axis.Controller.Interface.DeviceNet.Address;
					}
					else
					{
                        // Offline, the panels lose their variable and their text, so no value read
                        // earlier stays shown.
                        this.valuePanelBaudrate.ValueVar = null;
                        this.valuePanelAddress.ValueVar = null;

                        this.valuePanelBaudrate.ValueText = null;
                        this.valuePanelAddress.ValueText = null;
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
				// The components container owns the group box. Disposing the container also
				// disposes it.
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
            this.valuePanelAddress = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelBaudrate = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelType = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxInterfaceParameters = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.factorGroupControl1 = new FactorGroupControl();
            this.groupBoxInterfaceParameters.SuspendLayout();
            this.SuspendLayout();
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
            this.valuePanelType.TabIndex = 3;
            this.valuePanelType.TabStop = false;
            this.valuePanelType.UnitWidth = 12;
            this.valuePanelType.ValueText = "";
            this.valuePanelType.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // groupBoxInterfaceParameters
            // 
            this.groupBoxInterfaceParameters.ComponentsEnabled = true;
            this.groupBoxInterfaceParameters.Controls.Add(this.valuePanelBaudrate);
            this.groupBoxInterfaceParameters.Controls.Add(this.valuePanelType);
            this.groupBoxInterfaceParameters.Controls.Add(this.valuePanelAddress);
            this.groupBoxInterfaceParameters.Location = new System.Drawing.Point(8, 8);
            this.groupBoxInterfaceParameters.Name = "groupBoxInterfaceParameters";
            this.groupBoxInterfaceParameters.Size = new System.Drawing.Size(408, 96);
            this.groupBoxInterfaceParameters.TabIndex = 4;
            this.groupBoxInterfaceParameters.TabStop = false;
            this.groupBoxInterfaceParameters.Text = "groupBoxInterfaceParameters";
            this.groupBoxInterfaceParameters.TranslationKey = null;
            // 
            // factorGroupControl1
            // 
            this.factorGroupControl1.LinkedVar = null;
            this.factorGroupControl1.Location = new System.Drawing.Point(8, 112);
            this.factorGroupControl1.Name = "factorGroupControl1";
            this.factorGroupControl1.Size = new System.Drawing.Size(560, 216);
            this.factorGroupControl1.TabIndex = 5;
            // 
            // DeviceNetPanel
            // 
            this.Controls.Add(this.factorGroupControl1);
            this.Controls.Add(this.groupBoxInterfaceParameters);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "DeviceNetPanel";
            this.Size = new System.Drawing.Size(938, 616);
            this.groupBoxInterfaceParameters.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		
		#endregion
	}
}
