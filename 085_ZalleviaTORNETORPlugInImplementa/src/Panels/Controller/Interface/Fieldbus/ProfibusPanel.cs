/*
 * Shows a drive axis's Profibus interface settings in read-only value panels (fieldbus type, bus
 * address and baud rate), placed above a factor group control. The type panel is linked once,
 * during service provider initialisation. Address and baud rate are linked only while the device
 * reports online, and are cleared when it goes offline. Selecting the page subscribes to the
 * online flag's change event and refreshes at once; deselecting removes that subscription. The
 * communication adapter names this page's upload and download methods by axis index.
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
	public class ProfibusPanel : AxisPage
	{

		#region INITIALIZATION ######################################################################

		/// <summary>
		/// Holds components created with it, such as the group box, and is disposed only when
		/// disposing is true.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public ProfibusPanel() 
		{
			InitializeComponent();
		}

		/// <summary>
		/// Translation keys must be set before bookmarks, because SetBookmarks copies each panel's
		/// label translation key into its help bookmark.
		/// </summary>
		public ProfibusPanel(AxisPageConfiguration configuration) : base(configuration)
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
			this.valuePanelBaudrate = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelAddress = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.groupBoxInterfaceParameters = new Zallevia.EditorSDK.Forms.GroupBox(components);
			this.valuePanelType = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.factorGroupControl1 = new Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller.Interface.Fieldbus.FactorGroupControl();
			this.groupBoxInterfaceParameters.SuspendLayout();
			this.SuspendLayout();
			// 
			// valuePanelBaudrate
			// 
			this.valuePanelBaudrate.AutoHeight = true;
			this.valuePanelBaudrate.Editable = false;
			this.valuePanelBaudrate.EnumBinding = true;
			this.valuePanelBaudrate.LabelText = "valuePanelBaudrate";
			this.valuePanelBaudrate.LabelWidth = 144;
			this.valuePanelBaudrate.LinkedVar = null;
			this.valuePanelBaudrate.Location = new System.Drawing.Point(8, 64);
			this.valuePanelBaudrate.Name = "valuePanelBaudrate";
			this.valuePanelBaudrate.Size = new System.Drawing.Size(384, 20);
			this.valuePanelBaudrate.TabIndex = 4;
			this.valuePanelBaudrate.TabStop = false;
			this.valuePanelBaudrate.UnitWidth = 12;
			this.valuePanelBaudrate.ValueText = "";
			this.valuePanelBaudrate.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// valuePanelAddress
			// 
			this.valuePanelAddress.AutoHeight = true;
			this.valuePanelAddress.Editable = false;
			this.valuePanelAddress.EnumBinding = true;
			this.valuePanelAddress.LabelText = "valuePanelAddress";
			this.valuePanelAddress.LabelWidth = 144;
			this.valuePanelAddress.LinkedVar = null;
			this.valuePanelAddress.Location = new System.Drawing.Point(8, 40);
			this.valuePanelAddress.Name = "valuePanelAddress";
			this.valuePanelAddress.Size = new System.Drawing.Size(248, 20);
			this.valuePanelAddress.TabIndex = 3;
			this.valuePanelAddress.TabStop = false;
			this.valuePanelAddress.UnitWidth = 40;
			this.valuePanelAddress.ValueText = "";
			// 
			// groupBoxInterfaceParameters
			// 
			this.groupBoxInterfaceParameters.ComponentsEnabled = true;
			this.groupBoxInterfaceParameters.Controls.Add(this.valuePanelType);
			this.groupBoxInterfaceParameters.Controls.Add(this.valuePanelAddress);
			this.groupBoxInterfaceParameters.Controls.Add(this.valuePanelBaudrate);
			this.groupBoxInterfaceParameters.Location = new System.Drawing.Point(8, 8);
			this.groupBoxInterfaceParameters.Name = "groupBoxInterfaceParameters";
			this.groupBoxInterfaceParameters.Size = new System.Drawing.Size(400, 120);
			this.groupBoxInterfaceParameters.TabIndex = 5;
			this.groupBoxInterfaceParameters.TabStop = false;
			this.groupBoxInterfaceParameters.Text = "groupBoxInterfaceParameters";
			this.groupBoxInterfaceParameters.TranslationKey = null;
			// 
			// valuePanelType
			// 
			this.valuePanelType.AutoHeight = true;
			this.valuePanelType.Editable = false;
			this.valuePanelType.EnumBinding = true;
			this.valuePanelType.LabelText = "valuePanelType";
			this.valuePanelType.LabelWidth = 144;
			this.valuePanelType.LinkedVar = null;
			this.valuePanelType.Location = new System.Drawing.Point(8, 16);
			this.valuePanelType.Name = "valuePanelType";
			this.valuePanelType.Size = new System.Drawing.Size(384, 20);
			this.valuePanelType.TabIndex = 5;
			this.valuePanelType.TabStop = false;
			this.valuePanelType.UnitWidth = 12;
			this.valuePanelType.ValueText = "";
			this.valuePanelType.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// factorGroupControl1
			// 
			this.factorGroupControl1.HelpInfo.Bookmark = "";
			this.factorGroupControl1.HelpInfo.HelpFile = "FactorGroupControl";
			this.factorGroupControl1.LinkedVar = null;
			this.factorGroupControl1.Location = new System.Drawing.Point(8, 128);
			this.factorGroupControl1.Name = "factorGroupControl1";
			this.factorGroupControl1.Size = new System.Drawing.Size(560, 216);
			this.factorGroupControl1.TabIndex = 6;
			// 
			// ProfibusPanel
			// 
			this.Controls.Add(this.factorGroupControl1);
			this.Controls.Add(this.groupBoxInterfaceParameters);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = null;
			this.Name = "ProfibusPanel";
			this.Size = new System.Drawing.Size(849, 585);
			this.groupBoxInterfaceParameters.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		#region AXISPAGE OVERRIDES ################################################################
		
		public override CommunicationAdapter CommunicationAdapter
		{
			get
			{ 
				// A new adapter is built on every read. Download runs two methods, factor group
				// then fieldbus, while upload runs only the factor group method.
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
			// Refreshing right after subscribing shows the current online state even if no change
			// event ever arrives.
			Params.Drives.Device.Status.Online.AsyncValueChanged += new EventHandler(OnlineValueChanged);
			UpdateControls();
		}

		public override void OnDeselection()
		{
			base.OnDeselection();
			// A freshly created delegate still removes the earlier subscription, since delegates
			// compare equal by target and method.
			Params.Drives.Device.Status.Online.AsyncValueChanged -= new EventHandler(OnlineValueChanged);
		}

		public override bool IsValid() {
			// Page validity depends only on the factor variable's Valid flag; the displayed
			// interface values take no part.
			return this.Params.Cmmx.Axis.Controller.Interface.Factors.GetVar().Valid;
		}

		protected override void InitSP() {
			// The base initialisation runs first. The type panel is linked here rather than in
			// UpdateControls, so it stays linked whether or not the device is online.
			base.InitSP(); //IMPORTANT STEP 1

			//STEP 2
			valuePanelType.ValueVarLink			= this.Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface;
		}

		#endregion

		#region INFRASTRUCTURE METHODS ############################################################

		protected void SetTranslationKeys()
		{
            valuePanelBaudrate.LabelTranslationKey          = Translations.InterfaceProfibusBaudrate.ID;
			valuePanelAddress.LabelTranslationKey           = Translations.InterfaceProfibusBusAddress.ID;
            valuePanelType.LabelTranslationKey              = Translations.InterfaceFieldbusType.ID;
            groupBoxInterfaceParameters.TranslationKey      = Translations.InterfaceFieldbusGroupBox.ID;
		}

		protected void SetBookmarks()
		{
			HelpInfo.HelpFile = this.GetType().Name;
			valuePanelBaudrate.HelpInfo.Bookmark = valuePanelBaudrate.LabelTranslationKey;
			valuePanelAddress.HelpInfo.Bookmark = valuePanelAddress.LabelTranslationKey;
			valuePanelType.HelpInfo.Bookmark = valuePanelType.LabelTranslationKey;
		}

		#endregion

		#region DYNAMIC METHODS ###################################################################

		private void OnlineValueChanged(Object sender, EventArgs e)
		{
			UpdateControls();
		}
		
		private void UpdateControls() {
			// The online event can arrive off the UI thread. In that case the call re-queues
			// itself on the form's thread and returns, so the panel updates below run on the UI
			// thread whenever a parent form exists.
			if(ParentForm != null && ParentForm.InvokeRequired) { 
				ParentForm.BeginInvoke(new MethodInvoker(UpdateControls)); return;   
			}

			if(this.ServiceProvider == null) return;

			Boolean isOnline = Params.Drives.Device.Status.Online.Value;

			if(isOnline) {
				valuePanelBaudrate.ValueVarLink		= Params.Cmmx.Axis.Controller.Interface.Profibus.Baudrate;
				valuePanelAddress.ValueVarLink		= Params.Cmmx.Axis.Controller.Interface.Profibus.Address;
			}
			else
			{
				// Offline, both the variable and its text are cleared so that no value from the
				// last connection stays on screen.
				valuePanelBaudrate.ValueVar			= null;
				valuePanelAddress.ValueVar			= null;
				valuePanelBaudrate.ValueText		= null;
				valuePanelAddress.ValueText			= null;
			}
		}		

		#endregion
	}
}
