/*
 * Shows the controller's serial number, hardware and firmware versions, the module type and serial
 * number in option slot 0, and a notice when the device is offline. OnSelection subscribes to
 * change events on the device and controller parameters and refreshes the display; OnDeselection
 * removes the same handlers. Change events may arrive off the UI thread, so OnlineValueChanged and
 * UpdateVersions re-post themselves to the parent form's thread before touching controls. InitSP
 * sets translation keys and help bookmarks, and hides slot 1 by moving the offline icon and label
 * into its place.
 */
using System;
using System.Drawing;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels
{
	internal class ControllerPanel : CmmxBaseMainPage
	{
		/// <summary>
		/// Container for designer-created components; Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private IndexedPictureBox controllerPictureBox;
		private GroupBox groupBoxOnlineGroup;
		private GroupBox groupBoxOptionSlot0;
		private GroupBox groupBoxOptionSlot1;
		private ValuePanel valuePanelFwVersion;
		private ValuePanel valuePanelHwVersion;
		private ValuePanel valuePanelOptionSlot0ModuleType;
		private ValuePanel valuePanelOptionSlot0SerialNumber;
		private ValuePanel valuePanelOptionSlot1ModuleType;
		private ValuePanel valuePanelOptionSlot1SerialNumber;
		private ValuePanel valuePanelSerialNumber;
		private Label labelOfflineInfo;
		private IconboxUserControl iconBox;

		public ControllerPanel()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Chains to the parameterless constructor so the controls exist before the image and icon
		/// are set. The icon replaces the resource icon loaded in InitializeComponent.
		/// </summary>
		public ControllerPanel(ControllerPanelConfiguration configuration) : this()
		{
			this.controllerPictureBox.Image = configuration.ControllerPicture;
			this.iconBox.Icon = SystemIcons.Information;
		}

		public override void OnSelection()
		{
			base.OnSelection();

			// Each subscription here must have a matching removal in OnDeselection with the same
			// handler, or the panel keeps updating after it is deselected. All three firmware
			// parameters share one handler because the displayed text combines them.
			this.Params.Drives.Device.Status.Online.AsyncValueChanged += this.OnlineValueChanged;

			this.Params.Cmmx.Configuration.Controller.Information.FirmwareVersion.AsyncValueChanged += this.FirmwareVersionValueChanged;
			this.Params.Cmmx.Configuration.Controller.Information.FirmwareVersionRazor.AsyncValueChanged += this.FirmwareVersionValueChanged;
			this.Params.Cmmx.Configuration.Controller.Information.FirmwareVersionApplication.AsyncValueChanged += this.FirmwareVersionValueChanged;
			this.Params.Cmmx.Configuration.Controller.Information.HardwareVersion.AsyncValueChanged += this.HardwareVersionValueChanged;
		    
			// Refreshes right away so the panel shows current values without waiting for a change
			// event.
			this.UpdateVersions();
			this.UpdateOfflineInfo();
		}

		public override void OnDeselection()
		{
			base.OnDeselection();

			this.Params.Drives.Device.Status.Online.AsyncValueChanged -= this.OnlineValueChanged;

			this.Params.Cmmx.Configuration.Controller.Information.FirmwareVersion.AsyncValueChanged -= this.FirmwareVersionValueChanged;
			this.Params.Cmmx.Configuration.Controller.Information.FirmwareVersionRazor.AsyncValueChanged -= this.FirmwareVersionValueChanged;
			this.Params.Cmmx.Configuration.Controller.Information.FirmwareVersionApplication.AsyncValueChanged -= this.FirmwareVersionValueChanged;
			this.Params.Cmmx.Configuration.Controller.Information.HardwareVersion.AsyncValueChanged -= this.HardwareVersionValueChanged;
		}

		protected override void InitSP()
		{
			base.InitSP();

			this.groupBoxOnlineGroup.TranslationKey = this.Translations.ControllerOnline.ID;

			this.valuePanelSerialNumber.LabelTranslationKey = this.Translations.OnlineSerialNumber.ID;
			this.valuePanelFwVersion.LabelTranslationKey = this.Translations.OnlineFWVersion.ID;
			this.valuePanelHwVersion.LabelTranslationKey = this.Translations.OnlineHWVersion.ID;

			this.groupBoxOptionSlot0.TranslationKey = this.Translations.OnlineOptionSlot.ID;
		
			// The second option slot is not supported so far
			this.groupBoxOptionSlot1.Visible = false;
			// (8, 206) is where the hidden slot 1 group sits, so the icon and label fill the gap
			// it leaves instead of staying below it.
			this.iconBox.Location = new Point(8, 206);
			this.labelOfflineInfo.Location = new Point(46, 216);

			this.valuePanelOptionSlot0SerialNumber.LabelTranslationKey = this.Translations.OnlineSerialNumber.ID;
			this.valuePanelOptionSlot0ModuleType.LabelTranslationKey = this.Translations.OnlineModuleType.ID;
			this.groupBoxOptionSlot1.TranslationKey = this.Translations.OnlineOptionSlot1.ID;
			this.valuePanelOptionSlot1SerialNumber.LabelTranslationKey = this.Translations.OnlineSerialNumber.ID;
			this.valuePanelOptionSlot1ModuleType.LabelTranslationKey = this.Translations.OnlineModuleType.ID;

			this.labelOfflineInfo.TranslationKey = this.Translations.ControllerOfflineInfo.ID;

			this.HelpInfo.HelpFile = @"ControllerPanel";
			// Bookmarks reuse the label translation keys, so these lines must run after the key
			// assignments above.
			this.valuePanelSerialNumber.HelpInfo.Bookmark = this.valuePanelSerialNumber.LabelTranslationKey;
			this.valuePanelFwVersion.HelpInfo.Bookmark = this.valuePanelFwVersion.LabelTranslationKey;
			this.valuePanelHwVersion.HelpInfo.Bookmark = this.valuePanelHwVersion.LabelTranslationKey;
			this.valuePanelOptionSlot0SerialNumber.HelpInfo.Bookmark = this.valuePanelOptionSlot0SerialNumber.LabelTranslationKey;
			this.valuePanelOptionSlot0ModuleType.HelpInfo.Bookmark = this.valuePanelOptionSlot0ModuleType.LabelTranslationKey;
			this.valuePanelOptionSlot1SerialNumber.HelpInfo.Bookmark = this.valuePanelOptionSlot1SerialNumber.LabelTranslationKey;
			this.valuePanelOptionSlot1ModuleType.HelpInfo.Bookmark = this.valuePanelOptionSlot1ModuleType.LabelTranslationKey;

			this.UpdateOfflineInfo();
		}

		/// <summary>
		/// Reads the int as four bytes, most significant first, and turns each into one character.
		/// For example, 0x41424344 gives "ABCD". A zero byte becomes a '\0' character, so the
		/// result is always four characters long.
		/// </summary>
		private static string FormatSerialNumber(int value)
		{
			string formattedValue = string.Empty;

			for (int i = 3; i >= 0; i--)
			{
				formattedValue += Convert.ToChar(value >> (i * 8) & 0xff);
			}

			return formattedValue;
		}

		/// <summary>
		/// The high 16 bits become the part before the dot and the low 16 bits the part after it.
		/// For example, 0x00020005 gives "2.5". The right shift is arithmetic, so a negative value
		/// gives a negative first part.
		/// </summary>
		private static string FormatVersion(int version)
		{
			return ((version >> 16) + "." + (version & 0xffff));
		}

		private void FirmwareVersionValueChanged(object sender, EventArgs e)
		{
			this.UpdateVersions();
		}

		private void HardwareVersionValueChanged(object sender, EventArgs e)
		{
			this.UpdateVersions();
		}

		private void OnlineValueChanged(object sender, EventArgs e)
		{
			// When called off the UI thread, the handler queues itself on the parent form's thread
			// with the same arguments and returns. If there is no parent form yet, it runs on the
			// calling thread.
			if ((this.ParentForm != null) && (this.ParentForm.InvokeRequired))
			{
				this.ParentForm.BeginInvoke(new EventHandler(this.OnlineValueChanged), sender, e);
				return;
			}
			// Without a service provider the parameters are not read, so the update is skipped.
			if (this.ServiceProvider == null)
			{
				return;
			}

			this.UpdateVersions();
			this.UpdateOfflineInfo();
			this.UpdateOptionSlotSerialNumbers();
		}

		private void UpdateVersions()
		{
			if ((this.ParentForm != null) && (this.ParentForm.InvokeRequired))
			{
				// Queues itself on the UI thread through MethodInvoker. If ServiceProvider is null
				// when the queued call runs, it still does nothing.
				this.ParentForm.BeginInvoke(new System.Windows.Forms.MethodInvoker(this.UpdateVersions));
			}
			else
			{
				if (this.ServiceProvider != null)
				{
					// A serial number of 0 counts as unknown. The variable link is cleared first
					// so the panel shows the translated "unknown" text instead of the bound value.
					if (this.Params.Cmmx.Configuration.Controller.Information.SerialNumber.Value == 0)
					{
						this.valuePanelSerialNumber.ValueVarLink = null;
						this.valuePanelSerialNumber.ValueText = this.Translations.ControllerUnknown.TranslatedMsg;
					}
					else
					{
						this.valuePanelSerialNumber.ValueVarLink = this.Params.Cmmx.Configuration.Controller.Information.SerialNumber;
					}
					
					// These panels use EnumBinding, so they display the slot enum values directly.
					this.valuePanelOptionSlot0ModuleType.ValueVarLink = this.Params.Cmmx.Configuration.OptionSlot0;
					this.valuePanelOptionSlot1ModuleType.ValueVarLink = this.Params.Cmmx.Configuration.OptionSlot1;

					this.UpdateHardwareVersion();
					this.UpdateFirmwareVersion();
					this.UpdateOptionSlotSerialNumbers();
				}
			}
		}

		private void UpdateFirmwareVersion()
		{
			int fw             = (int)this.Params.Cmmx.Configuration.Controller.Information.FirmwareVersion.Value;
			int fw_razor       = (int)this.Params.Cmmx.Configuration.Controller.Information.FirmwareVersionRazor.Value;
			int fw_application = (int)this.Params.Cmmx.Configuration.Controller.Information.FirmwareVersionApplication.Value;

			// Shows "unknown" only when all three parts are zero. Otherwise the text is built as
			// FormatVersion(fw).application.FormatVersion(razor). For example, fw=0x00010002,
			// application=7 and razor=0x00030000 give "1.2.7.3.0".
			if (fw == 0 && fw_application == 0 && fw_razor == 0)
			{
				this.valuePanelFwVersion.ValueText = this.Translations.ControllerUnknown.TranslatedMsg;
			}
			else
			{
				this.valuePanelFwVersion.ValueText = FormatVersion(fw) + "." + fw_application + "." + FormatVersion(fw_razor);
			}
		}

		private void UpdateHardwareVersion()
		{
			// A hardware version of 0 is shown as unknown; any other value is formatted as
			// high.low.
			this.valuePanelHwVersion.ValueText = this.Params.Cmmx.Configuration.Controller.Information.HardwareVersion.Value == 0 ?
				this.Translations.ControllerUnknown.TranslatedMsg : FormatVersion((int)this.Params.Cmmx.Configuration.Controller.Information.HardwareVersion.Value);
		}

		private void UpdateOptionSlotSerialNumbers()
		{
			var moduleType0 = this.Params.Cmmx.Configuration.OptionSlot0.Value;
			bool offline = this.Params.Drives.Device.Status.Offline.Value;

			// An empty slot has no serial number to show, so it reads as unknown.
			if (moduleType0 != CMMXBaseVarsT.ConfigurationOptionSlotEnum.Empty)
			{
				var option0SerialHigh = (int)this.Params.Cmmx.Configuration.Controller.Information.OptionSlot0SerialNumberHigh.Value;
				var option0SerialMid = (int)this.Params.Cmmx.Configuration.Controller.Information.OptionSlot0SerialNumberMid.Value;
				var option0SerialLow = (int)this.Params.Cmmx.Configuration.Controller.Information.OptionSlot0SerialNumberLow.Value;

				// While offline, the stored parts are not displayed, even if they are non-zero.
				if (offline || (option0SerialHigh == 0 && option0SerialMid == 0 && option0SerialLow == 0))
				{
					this.valuePanelOptionSlot0SerialNumber.ValueText = this.Translations.ControllerUnknown.TranslatedMsg;
				}
				else
				{
					// High and Mid each add four characters. Low is shifted left by 16 so that its
					// lower two bytes become the top two and are emitted first, followed by two
					// '\0' characters. For example, Low=0x4142 adds "AB\0\0".
					this.valuePanelOptionSlot0SerialNumber.ValueText =
						FormatSerialNumber(option0SerialHigh) + FormatSerialNumber(option0SerialMid) + FormatSerialNumber(option0SerialLow << 16);
				}
			}
			else
			{
				this.valuePanelOptionSlot0SerialNumber.ValueText = this.Translations.ControllerUnknown.TranslatedMsg;
			}

			// The slot 1 serial number is always set to unknown, whatever the module type or
			// online state.
			this.valuePanelOptionSlot1SerialNumber.ValueText = this.Translations.ControllerUnknown.TranslatedMsg;
		}

		private void UpdateOfflineInfo()
		{
			// The icon and the offline label are visible only while the device reports offline.
			bool offline = this.Params.Drives.Device.Status.Offline.Value;

			this.iconBox.Visible = offline;
			this.labelOfflineInfo.Visible = offline;
		}

		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit Dispose, not from the finalizer.
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControllerPanel));
			this.groupBoxOnlineGroup = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.valuePanelSerialNumber = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelFwVersion = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelHwVersion = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.controllerPictureBox = new Zallevia.EditorSDK.Forms.IndexedPictureBox(this.components);
			this.groupBoxOptionSlot0 = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.valuePanelOptionSlot0SerialNumber = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelOptionSlot0ModuleType = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.groupBoxOptionSlot1 = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.valuePanelOptionSlot1SerialNumber = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelOptionSlot1ModuleType = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.labelOfflineInfo = new Zallevia.EditorSDK.Forms.Label();
			this.iconBox = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.IconboxUserControl();
			this.groupBoxOnlineGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.controllerPictureBox)).BeginInit();
			this.groupBoxOptionSlot0.SuspendLayout();
			this.groupBoxOptionSlot1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxOnlineGroup
			// 
			this.groupBoxOnlineGroup.ComponentsEnabled = true;
			this.groupBoxOnlineGroup.Controls.Add(this.valuePanelSerialNumber);
			this.groupBoxOnlineGroup.Controls.Add(this.valuePanelFwVersion);
			this.groupBoxOnlineGroup.Controls.Add(this.valuePanelHwVersion);
			this.groupBoxOnlineGroup.Location = new System.Drawing.Point(8, 8);
			this.groupBoxOnlineGroup.Name = "groupBoxOnlineGroup";
			this.groupBoxOnlineGroup.Size = new System.Drawing.Size(400, 104);
			this.groupBoxOnlineGroup.TabIndex = 2;
			this.groupBoxOnlineGroup.TabStop = false;
			this.groupBoxOnlineGroup.Text = "groupBoxOnlineGroup";
			this.groupBoxOnlineGroup.TranslationKey = null;
			// 
			// valuePanelSerialNumber
			// 
			this.valuePanelSerialNumber.AutoHeight = true;
			this.valuePanelSerialNumber.Command = null;
			this.valuePanelSerialNumber.DisplayFormat.ReadOnly = false;
			this.valuePanelSerialNumber.Editable = false;
			this.valuePanelSerialNumber.EditFormat.ReadOnly = false;
			this.valuePanelSerialNumber.LabelText = "valuePanelSerialNumber";
			this.valuePanelSerialNumber.LabelWidth = 144;
			this.valuePanelSerialNumber.LinkedVar = null;
			this.valuePanelSerialNumber.Location = new System.Drawing.Point(8, 72);
			this.valuePanelSerialNumber.MaxValue = 0;
			this.valuePanelSerialNumber.MinValue = 0;
			this.valuePanelSerialNumber.Name = "valuePanelSerialNumber";
			this.valuePanelSerialNumber.Size = new System.Drawing.Size(384, 20);
			this.valuePanelSerialNumber.TabIndex = 2;
			this.valuePanelSerialNumber.TabStop = false;
			this.valuePanelSerialNumber.UnitTranslate = false;
			this.valuePanelSerialNumber.UnitWidth = 0;
			this.valuePanelSerialNumber.ValueBackColor = System.Drawing.SystemColors.Control;
			this.valuePanelSerialNumber.ValueText = "";
			this.valuePanelSerialNumber.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.valuePanelSerialNumber.ValueTranslate = false;
			// 
			// valuePanelFwVersion
			// 
			this.valuePanelFwVersion.AutoHeight = true;
			this.valuePanelFwVersion.Command = null;
			this.valuePanelFwVersion.DisplayFormat.ReadOnly = false;
			this.valuePanelFwVersion.Editable = false;
			this.valuePanelFwVersion.EditFormat.ReadOnly = false;
			this.valuePanelFwVersion.LabelText = "valuePanelFwVersion";
			this.valuePanelFwVersion.LabelWidth = 144;
			this.valuePanelFwVersion.LinkedVar = null;
			this.valuePanelFwVersion.Location = new System.Drawing.Point(8, 48);
			this.valuePanelFwVersion.MaxValue = 0;
			this.valuePanelFwVersion.MinValue = 0;
			this.valuePanelFwVersion.Name = "valuePanelFwVersion";
			this.valuePanelFwVersion.Size = new System.Drawing.Size(384, 20);
			this.valuePanelFwVersion.TabIndex = 1;
			this.valuePanelFwVersion.TabStop = false;
			this.valuePanelFwVersion.UnitTranslate = false;
			this.valuePanelFwVersion.UnitWidth = 0;
			this.valuePanelFwVersion.ValueBackColor = System.Drawing.SystemColors.Control;
			this.valuePanelFwVersion.ValueText = "";
			this.valuePanelFwVersion.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.valuePanelFwVersion.ValueTranslate = false;
			// 
			// valuePanelHwVersion
			// 
			this.valuePanelHwVersion.AutoHeight = true;
			this.valuePanelHwVersion.Command = null;
			this.valuePanelHwVersion.DisplayFormat.ReadOnly = false;
			this.valuePanelHwVersion.Editable = false;
			this.valuePanelHwVersion.EditFormat.ReadOnly = false;
			this.valuePanelHwVersion.LabelText = "valuePanelHwVersion";
			this.valuePanelHwVersion.LabelWidth = 144;
			this.valuePanelHwVersion.LinkedVar = null;
			this.valuePanelHwVersion.Location = new System.Drawing.Point(8, 24);
			this.valuePanelHwVersion.MaxValue = 0;
			this.valuePanelHwVersion.MinValue = 0;
			this.valuePanelHwVersion.Name = "valuePanelHwVersion";
			this.valuePanelHwVersion.Size = new System.Drawing.Size(384, 20);
			this.valuePanelHwVersion.TabIndex = 0;
			this.valuePanelHwVersion.TabStop = false;
			this.valuePanelHwVersion.UnitTranslate = false;
			this.valuePanelHwVersion.UnitWidth = 0;
			this.valuePanelHwVersion.ValueBackColor = System.Drawing.SystemColors.Control;
			this.valuePanelHwVersion.ValueText = "";
			this.valuePanelHwVersion.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.valuePanelHwVersion.ValueTranslate = false;
			// 
			// controllerPictureBox
			// 
			this.controllerPictureBox.BackColor = System.Drawing.Color.White;
			this.controllerPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.controllerPictureBox.Location = new System.Drawing.Point(416, 13);
			this.controllerPictureBox.Name = "controllerPictureBox";
			this.controllerPictureBox.Size = new System.Drawing.Size(168, 112);
			this.controllerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.controllerPictureBox.TabIndex = 7;
			this.controllerPictureBox.TabStop = false;
			// 
			// groupBoxOptionSlot0
			// 
			this.groupBoxOptionSlot0.ComponentsEnabled = true;
			this.groupBoxOptionSlot0.Controls.Add(this.valuePanelOptionSlot0SerialNumber);
			this.groupBoxOptionSlot0.Controls.Add(this.valuePanelOptionSlot0ModuleType);
			this.groupBoxOptionSlot0.Location = new System.Drawing.Point(8, 118);
			this.groupBoxOptionSlot0.Name = "groupBoxOptionSlot0";
			this.groupBoxOptionSlot0.Size = new System.Drawing.Size(400, 82);
			this.groupBoxOptionSlot0.TabIndex = 8;
			this.groupBoxOptionSlot0.TabStop = false;
			this.groupBoxOptionSlot0.Text = "groupBoxOptionSlot0";
			this.groupBoxOptionSlot0.TranslationKey = null;
			// 
			// valuePanelOptionSlot0SerialNumber
			// 
			this.valuePanelOptionSlot0SerialNumber.AutoHeight = true;
			this.valuePanelOptionSlot0SerialNumber.Command = null;
			this.valuePanelOptionSlot0SerialNumber.DisplayFormat.ReadOnly = false;
			this.valuePanelOptionSlot0SerialNumber.Editable = false;
			this.valuePanelOptionSlot0SerialNumber.EditFormat.ReadOnly = false;
			this.valuePanelOptionSlot0SerialNumber.LabelText = "valuePanelOptionSlot0SerialNumber";
			this.valuePanelOptionSlot0SerialNumber.LabelWidth = 144;
			this.valuePanelOptionSlot0SerialNumber.LinkedVar = null;
			this.valuePanelOptionSlot0SerialNumber.Location = new System.Drawing.Point(8, 50);
			this.valuePanelOptionSlot0SerialNumber.MaxValue = 0;
			this.valuePanelOptionSlot0SerialNumber.MinValue = 0;
			this.valuePanelOptionSlot0SerialNumber.Name = "valuePanelOptionSlot0SerialNumber";
			this.valuePanelOptionSlot0SerialNumber.Size = new System.Drawing.Size(384, 20);
			this.valuePanelOptionSlot0SerialNumber.TabIndex = 2;
			this.valuePanelOptionSlot0SerialNumber.TabStop = false;
			this.valuePanelOptionSlot0SerialNumber.UnitTranslate = false;
			this.valuePanelOptionSlot0SerialNumber.UnitWidth = 0;
			this.valuePanelOptionSlot0SerialNumber.ValueBackColor = System.Drawing.SystemColors.Control;
			this.valuePanelOptionSlot0SerialNumber.ValueText = "";
			this.valuePanelOptionSlot0SerialNumber.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.valuePanelOptionSlot0SerialNumber.ValueTranslate = false;
			// 
			// valuePanelOptionSlot0ModuleType
			// 
			this.valuePanelOptionSlot0ModuleType.AutoHeight = true;
			this.valuePanelOptionSlot0ModuleType.Command = null;
			this.valuePanelOptionSlot0ModuleType.DisplayFormat.ReadOnly = false;
			this.valuePanelOptionSlot0ModuleType.Editable = false;
			this.valuePanelOptionSlot0ModuleType.EditFormat.ReadOnly = false;
			this.valuePanelOptionSlot0ModuleType.EnumBinding = true;
			this.valuePanelOptionSlot0ModuleType.LabelText = "valuePanelOptionSlot0ModuleType";
			this.valuePanelOptionSlot0ModuleType.LabelWidth = 144;
			this.valuePanelOptionSlot0ModuleType.LinkedVar = null;
			this.valuePanelOptionSlot0ModuleType.Location = new System.Drawing.Point(8, 24);
			this.valuePanelOptionSlot0ModuleType.MaxValue = 0;
			this.valuePanelOptionSlot0ModuleType.MinValue = 0;
			this.valuePanelOptionSlot0ModuleType.Name = "valuePanelOptionSlot0ModuleType";
			this.valuePanelOptionSlot0ModuleType.Size = new System.Drawing.Size(384, 20);
			this.valuePanelOptionSlot0ModuleType.TabIndex = 0;
			this.valuePanelOptionSlot0ModuleType.TabStop = false;
			this.valuePanelOptionSlot0ModuleType.UnitTranslate = false;
			this.valuePanelOptionSlot0ModuleType.UnitWidth = 0;
			this.valuePanelOptionSlot0ModuleType.ValueBackColor = System.Drawing.SystemColors.Control;
			this.valuePanelOptionSlot0ModuleType.ValueText = "";
			this.valuePanelOptionSlot0ModuleType.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// groupBoxOptionSlot1
			// 
			this.groupBoxOptionSlot1.ComponentsEnabled = true;
			this.groupBoxOptionSlot1.Controls.Add(this.valuePanelOptionSlot1SerialNumber);
			this.groupBoxOptionSlot1.Controls.Add(this.valuePanelOptionSlot1ModuleType);
			this.groupBoxOptionSlot1.Location = new System.Drawing.Point(8, 206);
			this.groupBoxOptionSlot1.Name = "groupBoxOptionSlot1";
			this.groupBoxOptionSlot1.Size = new System.Drawing.Size(400, 82);
			this.groupBoxOptionSlot1.TabIndex = 9;
			this.groupBoxOptionSlot1.TabStop = false;
			this.groupBoxOptionSlot1.Text = "groupBoxOptionSlot1";
			this.groupBoxOptionSlot1.TranslationKey = null;
			// 
			// valuePanelOptionSlot1SerialNumber
			// 
			this.valuePanelOptionSlot1SerialNumber.AutoHeight = true;
			this.valuePanelOptionSlot1SerialNumber.Command = null;
			this.valuePanelOptionSlot1SerialNumber.DisplayFormat.ReadOnly = false;
			this.valuePanelOptionSlot1SerialNumber.Editable = false;
			this.valuePanelOptionSlot1SerialNumber.EditFormat.ReadOnly = false;
			this.valuePanelOptionSlot1SerialNumber.LabelText = "valuePanelOptionSlot1SerialNumber";
			this.valuePanelOptionSlot1SerialNumber.LabelWidth = 144;
			this.valuePanelOptionSlot1SerialNumber.LinkedVar = null;
			this.valuePanelOptionSlot1SerialNumber.Location = new System.Drawing.Point(8, 50);
			this.valuePanelOptionSlot1SerialNumber.MaxValue = 0;
			this.valuePanelOptionSlot1SerialNumber.MinValue = 0;
			this.valuePanelOptionSlot1SerialNumber.Name = "valuePanelOptionSlot1SerialNumber";
			this.valuePanelOptionSlot1SerialNumber.Size = new System.Drawing.Size(384, 20);
			this.valuePanelOptionSlot1SerialNumber.TabIndex = 2;
			this.valuePanelOptionSlot1SerialNumber.TabStop = false;
			this.valuePanelOptionSlot1SerialNumber.UnitTranslate = false;
			this.valuePanelOptionSlot1SerialNumber.UnitWidth = 0;
			this.valuePanelOptionSlot1SerialNumber.ValueBackColor = System.Drawing.SystemColors.Control;
			this.valuePanelOptionSlot1SerialNumber.ValueText = "";
			this.valuePanelOptionSlot1SerialNumber.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.valuePanelOptionSlot1SerialNumber.ValueTranslate = false;
			// 
			// valuePanelOptionSlot1ModuleType
			// 
			this.valuePanelOptionSlot1ModuleType.AutoHeight = true;
			this.valuePanelOptionSlot1ModuleType.Command = null;
			this.valuePanelOptionSlot1ModuleType.DisplayFormat.ReadOnly = false;
			this.valuePanelOptionSlot1ModuleType.Editable = false;
			this.valuePanelOptionSlot1ModuleType.EditFormat.ReadOnly = false;
			this.valuePanelOptionSlot1ModuleType.EnumBinding = true;
			this.valuePanelOptionSlot1ModuleType.LabelText = "valuePanelOptionSlot1ModuleType";
			this.valuePanelOptionSlot1ModuleType.LabelWidth = 144;
			this.valuePanelOptionSlot1ModuleType.LinkedVar = null;
			this.valuePanelOptionSlot1ModuleType.Location = new System.Drawing.Point(8, 24);
			this.valuePanelOptionSlot1ModuleType.MaxValue = 0;
			this.valuePanelOptionSlot1ModuleType.MinValue = 0;
			this.valuePanelOptionSlot1ModuleType.Name = "valuePanelOptionSlot1ModuleType";
			this.valuePanelOptionSlot1ModuleType.Size = new System.Drawing.Size(384, 20);
			this.valuePanelOptionSlot1ModuleType.TabIndex = 0;
			this.valuePanelOptionSlot1ModuleType.TabStop = false;
			this.valuePanelOptionSlot1ModuleType.UnitTranslate = false;
			this.valuePanelOptionSlot1ModuleType.UnitWidth = 0;
			this.valuePanelOptionSlot1ModuleType.ValueBackColor = System.Drawing.SystemColors.Control;
			this.valuePanelOptionSlot1ModuleType.ValueText = "";
			this.valuePanelOptionSlot1ModuleType.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// labelOfflineInfo
			// 
			this.labelOfflineInfo.AutoSize = true;
			this.labelOfflineInfo.DisplayFormat.ReadOnly = false;
			this.labelOfflineInfo.Location = new System.Drawing.Point(46, 304);
			this.labelOfflineInfo.Name = "labelOfflineInfo";
			this.labelOfflineInfo.Size = new System.Drawing.Size(470, 13);
			this.labelOfflineInfo.TabIndex = 10;
			this.labelOfflineInfo.Text = "Die Controller-Daten beziehen sich auf die bei der letzten Verbindung ausgelesenen" +
				" Informationen.";
			this.labelOfflineInfo.TextVarLink = null;
			// 
			// iconBox
			// 
			this.iconBox.Command = null;
			this.iconBox.Icon = ((System.Drawing.Icon)(resources.GetObject("iconBox.Icon")));
			this.iconBox.LinkedVar = null;
			this.iconBox.Location = new System.Drawing.Point(8, 294);
			this.iconBox.Name = "iconBox";
			this.iconBox.Size = new System.Drawing.Size(32, 32);
			this.iconBox.TabIndex = 11;
			// 
			// ControllerPanel
			// 
			this.Controls.Add(this.labelOfflineInfo);
			this.Controls.Add(this.iconBox);
			this.Controls.Add(this.groupBoxOptionSlot1);
			this.Controls.Add(this.groupBoxOptionSlot0);
			this.Controls.Add(this.controllerPictureBox);
			this.Controls.Add(this.groupBoxOnlineGroup);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = null;
			this.Name = "ControllerPanel";
			this.Size = new System.Drawing.Size(1419, 760);
			this.groupBoxOnlineGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.controllerPictureBox)).EndInit();
			this.groupBoxOptionSlot0.ResumeLayout(false);
			this.groupBoxOptionSlot1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
