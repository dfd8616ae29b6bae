/*
 * Shows a drive axis's RS485 interface settings in read-only value panels (fieldbus type, address
 * and baud rate), placed above a factor group control. The type panel is linked during service
 * provider initialisation and is never cleared. Address and baud rate follow the device's online
 * flag: they are linked while online and emptied while offline. Selecting the page hooks the
 * online change event and refreshes immediately; deselecting unhooks it. The communication adapter
 * lists this page's upload and download methods for the current axis.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller.Interface.Fieldbus
{
	public class Rs485Panel : AxisPage
	{

		#region INITIALIZATION ######################################################################

		private System.ComponentModel.IContainer components = null;

		public Rs485Panel() 
		{
			InitializeComponent();
		}

		/// <summary>
		/// SetBookmarks reads each label translation key, so SetTranslationKeys has to run before
		/// it.
		/// </summary>
		public Rs485Panel(AxisPageConfiguration configuration) : base(configuration)
		{
			InitializeComponent();
			SetTranslationKeys();
			SetBookmarks();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		#region DESIGNER ############################################################################

		private FactorGroupControl factorGroupControl1;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxInterfaceParameters;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelAddress;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelBaudrate;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelType;

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.valuePanelAddress = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelBaudrate = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelType = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.groupBoxInterfaceParameters = new Zallevia.EditorSDK.Forms.GroupBox(components);
			this.factorGroupControl1 = new Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller.Interface.Fieldbus.FactorGroupControl();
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
			this.factorGroupControl1.Size = new System.Drawing.Size(568, 216);
			this.factorGroupControl1.TabIndex = 5;
			// 
			// Rs485Panel
			// 
			this.Controls.Add(this.factorGroupControl1);
			this.Controls.Add(this.groupBoxInterfaceParameters);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = null;
			this.Name = "Rs485Panel";
			this.Size = new System.Drawing.Size(938, 616);
			this.groupBoxInterfaceParameters.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		#region AXISPAGE OVERRIDES ################################################################
		
		public override CommunicationAdapter CommunicationAdapter
		{
			get
			{ 
				// Each read builds a fresh adapter. Download uses two methods, factor group then
				// fieldbus, and upload uses only the factor group method.
				String[] methodsDownload = new String[2] {
					CommunicationMethodsManager.GetMethodDownloadPageInterfaceFactorGroup(AxisIndex),
					CommunicationMethodsManager.GetMethodDownloadPageInterfaceFieldbus(AxisIndex),
				};
				String[] methodsUpload = new String[1] {
					CommunicationMethodsManager.GetMethodUploadPageInterfaceFactorGroup(AxisIndex),
				};

				return new AxisCommunicationAdapter(AxisIndex, Translations.TreeViewInterface.ID, methodsUpload, methodsDownload, null); 
			}
		}

		public override void OnSelection()
		{
			base.OnSelection();
			Params.Drives.Device.Status.Online.AsyncValueChanged += new EventHandler(OnlineValueChanged);
			// The immediate refresh covers the state at selection time, before any change event
			// fires.
			UpdateControls();
		}

		public override void OnDeselection()
		{
			// Here the handler is removed before the base call, the reverse of OnSelection's
			// order. A new delegate with the same target and method still matches the one that was
			// added.
			Params.Drives.Device.Status.Online.AsyncValueChanged -= new EventHandler(OnlineValueChanged);
			base.OnDeselection();
		}

		public override bool IsValid() {
			// Only the factor variable's Valid flag decides whether the page is valid.
			return this.Params.Cmmx.Axis.Controller.Interface.Factors.GetVar().Valid;
		}

		protected override void InitSP() {
			// The base initialisation must come first. The type panel is bound here and not in
			// UpdateControls, so it keeps its link whether or not the device is online.
			base.InitSP(); //IMPORTANT STEP 1

			//STEP 2
            valuePanelType.ValueVarLink         = this.Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface;
		}

		#endregion

		#region INFRASTRUCTURE METHODS ############################################################

		protected void SetTranslationKeys()
		{
			valuePanelAddress.LabelTranslationKey				= Translations.InterfaceRS485Address.ID;
            valuePanelBaudrate.LabelTranslationKey              = Translations.InterfaceRS485Baudrate.ID;
            valuePanelType.LabelTranslationKey                  = Translations.InterfaceFieldbusType.ID;
            groupBoxInterfaceParameters.TranslationKey          = Translations.InterfaceFieldbusGroupBox.ID;
		}

		protected void SetBookmarks()
		{
			HelpInfo.HelpFile = this.GetType().Name;
			valuePanelAddress.HelpInfo.Bookmark = valuePanelAddress.LabelTranslationKey;
            valuePanelBaudrate.HelpInfo.Bookmark = valuePanelBaudrate.LabelTranslationKey;
            valuePanelType.HelpInfo.Bookmark = valuePanelType.LabelTranslationKey;
		}

		#endregion

		#region DYNAMIC METHODS ###################################################################

		private void OnlineValueChanged(Object sender, EventArgs e)
		{
			UpdateControls();
		}

		private void UpdateControls()
		{
			// The online event may fire on another thread. When a parent form exists and needs
			// invoking, the method posts itself to the form's thread and exits, and the posted
			// call then does the work.
			if (ParentForm != null && ParentForm.InvokeRequired) {
				ParentForm.BeginInvoke(new MethodInvoker(UpdateControls));
				return;
			}

			if(this.ServiceProvider == null) return;

			Boolean isOnline = Params.Drives.Device.Status.Online.Value;

			if(isOnline) {
				// Baud rate is taken from the plug-in configuration rather than from the
				// controller's interface parameters.
				valuePanelBaudrate.ValueVarLink		= Params.Drives.Plugin.Configuration.Baudrate;
                valuePanelAddress.ValueVarLink      = Params.Cmmx.Axis.Controller.Interface.CanOpen.Address;
			}
			else
			{
                // Clearing both the variable and its text leaves the panels empty while offline
                // instead of showing the last read values.
                valuePanelBaudrate.ValueVar         = null;
                valuePanelAddress.ValueVar          = null;
                valuePanelBaudrate.ValueText        = null;
                valuePanelAddress.ValueText         = null;
			}
		}
		
		#endregion

	}
}
