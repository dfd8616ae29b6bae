/*
 * Monitor tab page for FHPP Plus messages, with a device state panel and two tabs that list the
 * request and response message values. InitSP binds each list to its message variable name, sets
 * the help and translation keys, subscribes to language changes and to the device's online flag,
 * and then applies both once. CleanupSP removes the two handlers again. The hex check box is
 * enabled only while the device is online and sets whether both lists show their values in hex.
 */
using System;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Interfaces;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Controls;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages
{
	internal class OutputPageFHPPPlusMonitor : CmmpAsOutputPage, ITabSelection
	{
		private DeviceStateControl deviceStateControl;
		private CheckBox 		   checkBoxHex;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabPageRequest;
		private System.Windows.Forms.TabPage tabPageResponse;
		private FHPPPlusMonitorListControl listControlRequest;
		private FHPPPlusMonitorListControl listControlResponse;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public OutputPageFHPPPlusMonitor()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#region interface ITabSelection
		public void OnSelection()
		{
		}

		public void OnDeselection()
		{	
		}

		public string[] GetCyclicCommands()
		{
			// Commands and intervals match by position, so a command added here needs an interval
			// at the same index in GetCyclicIntervals; each of the two reads gets 1500.
			return new string[] { "ReadFHPPPlusRequestValues", "ReadFHPPPlusResponseValues" };
		}

		public int[] GetCyclicIntervals()  
		{
			return new int[] { 1500, 1500 };
		}

		public bool IsValid()
		{ 
			return true;
		}
		#endregion

		protected override void InitSP()
		{
			base.InitSP();
			// MessageVar takes the variable's full name rather than the variable itself; the
			// designer leaves it null until this point.
			this.listControlRequest.MessageVar  = Params.Drives.FHPPPlusMonitor.Request.GetVar().FullName;
			this.listControlResponse.MessageVar = Params.Drives.FHPPPlusMonitor.Response.GetVar().FullName;

			this.checkBoxHex.TranslationKey = Translations.FHPPPlusMonitorHex.ID;
			this.HelpInfo.HelpFile = "FHPPPlusMonitor";
			this.checkBoxHex.HelpInfo.Bookmark = "DisplayHex";

			// Each handler added here is removed in CleanupSP; keep the two sets in step so the
			// page does not stay subscribed after cleanup.
			this.ServiceProvider.TransTable.LanguageChanged += TransTable_LanguageChanged;
			Params.Drives.Device.Status.Online.ValueChanged += Online_ValueChanged;
			// Calling the handler once directly gives the check box, which the designer disables,
			// the current online state without waiting for a change.
			this.Online_ValueChanged(this, EventArgs.Empty);

			// The tab titles are translated right away, replacing the designer's fixed texts,
			// because LanguageChanged reports only later changes.
			this.TranslateTexts();
		}

		protected override void CleanupSP()
		{
			this.ServiceProvider.TransTable.LanguageChanged -= TransTable_LanguageChanged;
			Params.Drives.Device.Status.Online.ValueChanged -= Online_ValueChanged;
			base.CleanupSP();
		}

		private void TransTable_LanguageChanged(object sender, EventArgs e)
		{
			this.TranslateTexts();
		}

		private void Online_ValueChanged(object sender, EventArgs e)
		{
			bool online = Params.Drives.Device.Status.Online.Value;
			// Only Enabled changes here; the lists keep whatever DisplayValuesInHex setting they
			// already had.
			this.checkBoxHex.Enabled = online;
		}

		private void checkBoxHex_CheckedChanged(object sender, EventArgs e)
		{
			// Both lists get the same flag, so request and response values switch to or from hex
			// together.
			this.listControlRequest.DisplayValuesInHex  = this.checkBoxHex.Checked;
			this.listControlResponse.DisplayValuesInHex = this.checkBoxHex.Checked;
		}

		private void TranslateTexts()
		{
			// Each title is looked up in the current language through the service provider's
			// TransTable.
			this.tabPageRequest.Text  = this.ServiceProvider.TransTable.Translate(Translations.FHPPPlusMonitorTabPageRequest.ID);
			this.tabPageResponse.Text = this.ServiceProvider.TransTable.Translate(Translations.FHPPPlusMonitorTabPageResponse.ID);
		}

		#region Dispose

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows.Forms Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.deviceStateControl = new DeviceStateControl();
			this.checkBoxHex = new Zallevia.EditorSDK.Forms.CheckBox();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPageRequest = new System.Windows.Forms.TabPage();
			this.listControlRequest = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.FHPPPlusMonitorListControl();
			this.tabPageResponse = new System.Windows.Forms.TabPage();
			this.listControlResponse = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.FHPPPlusMonitorListControl();
			this.tabControl.SuspendLayout();
			this.tabPageRequest.SuspendLayout();
			this.tabPageResponse.SuspendLayout();
			this.SuspendLayout();
			// 
			// deviceStateControl
			// 
			this.deviceStateControl.Command = null;
			this.deviceStateControl.HelpInfo.HelpFile = "DeviceStateControl";
			this.deviceStateControl.LinkedVar = null;
			this.deviceStateControl.Location = new System.Drawing.Point(8, 0);
			this.deviceStateControl.Name = "deviceStateControl";
			this.deviceStateControl.Size = new System.Drawing.Size(376, 216);
			this.deviceStateControl.TabIndex = 0;
			// 
			// checkBoxHex
			// 
			this.checkBoxHex.CheckedVarLink = null;
			this.checkBoxHex.Enabled = false;
			this.checkBoxHex.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxHex.Location = new System.Drawing.Point(824, 6);
			this.checkBoxHex.Name = "checkBoxHex";
			this.checkBoxHex.Size = new System.Drawing.Size(84, 16);
			this.checkBoxHex.TabIndex = 2;
			this.checkBoxHex.Text = "Hexadezimal";
			this.checkBoxHex.CheckedChanged += new System.EventHandler(this.checkBoxHex_CheckedChanged);
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabPageRequest);
			this.tabControl.Controls.Add(this.tabPageResponse);
			this.tabControl.Location = new System.Drawing.Point(392, 4);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(520, 212);
			this.tabControl.TabIndex = 1;
			// 
			// tabPageRequest
			// 
			this.tabPageRequest.Controls.Add(this.listControlRequest);
			this.tabPageRequest.Location = new System.Drawing.Point(4, 22);
			this.tabPageRequest.Name = "tabPageRequest";
			this.tabPageRequest.Size = new System.Drawing.Size(512, 186);
			this.tabPageRequest.TabIndex = 0;
			this.tabPageRequest.Text = "Empfangstelegramm";
			// 
			// listControlRequest
			// 
			this.listControlRequest.Command = null;
			this.listControlRequest.DisplayValuesInHex = false;
			this.listControlRequest.LinkedVar = null;
			this.listControlRequest.Location = new System.Drawing.Point(0, 0);
			this.listControlRequest.MessageVar = null;
			this.listControlRequest.Name = "listControlRequest";
			this.listControlRequest.Size = new System.Drawing.Size(512, 186);
			this.listControlRequest.TabIndex = 0;
			// 
			// tabPageResponse
			// 
			this.tabPageResponse.Controls.Add(this.listControlResponse);
			this.tabPageResponse.Location = new System.Drawing.Point(4, 22);
			this.tabPageResponse.Name = "tabPageResponse";
			this.tabPageResponse.Size = new System.Drawing.Size(512, 186);
			this.tabPageResponse.TabIndex = 1;
			this.tabPageResponse.Text = "Antworttelegramm";
			// 
			// listControlResponse
			// 
			this.listControlResponse.Command = null;
			this.listControlResponse.DisplayValuesInHex = false;
			this.listControlResponse.LinkedVar = null;
			this.listControlResponse.Location = new System.Drawing.Point(0, 0);
			this.listControlResponse.MessageVar = null;
			this.listControlResponse.Name = "listControlResponse";
			this.listControlResponse.Size = new System.Drawing.Size(512, 186);
			this.listControlResponse.TabIndex = 1;
			// 
			// OutputPageFHPPPlusMonitor
			// 
			this.AutoScroll = true;
			this.Controls.Add(this.checkBoxHex);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.deviceStateControl);
			this.Name = "OutputPageFHPPPlusMonitor";
			this.Size = new System.Drawing.Size(1010, 224);
			this.tabControl.ResumeLayout(false);
			this.tabPageRequest.ResumeLayout(false);
			this.tabPageResponse.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
