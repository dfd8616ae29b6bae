namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface.RS485
{
	public partial class RS485OperationParametersPanel : CmmpAsMainPage 
	{  
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private global::Zallevia.EditorSDK.Forms.GroupBox groupBoxControllerSettings;
		private global::Zallevia.EditorSDK.Forms.ValuePanel valuePanelBusAddressController;
		private global::Zallevia.EditorSDK.Forms.ValuePanel valuePanelBaudRate;
		private global::Zallevia.EditorSDK.Forms.GroupBox groupBoxParameter;
		private global::Zallevia.EditorSDK.Forms.ValuePanel valuePanelBusAddress;
		private System.ComponentModel.IContainer components;
		private Zallevia.TORNETOR.PlugInBase.Drives.Forms.WarningControl warningControl;
		private global::Zallevia.EditorSDK.Forms.Label labelCtrlInterface;
		private global::Zallevia.EditorSDK.Forms.Label labelBustype;
		
		#region Vom Komponenten-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBoxParameter = new global::Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.valuePanelBusAddress = new global::Zallevia.EditorSDK.Forms.ValuePanel();
			this.warningControl = new global::Zallevia.TORNETOR.PlugInBase.Drives.Forms.WarningControl();
			this.labelCtrlInterface = new global::Zallevia.EditorSDK.Forms.Label();
			this.labelBustype = new global::Zallevia.EditorSDK.Forms.Label();
			this.groupBoxControllerSettings = new global::Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.valuePanelBusAddressController = new global::Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelBaudRate = new global::Zallevia.EditorSDK.Forms.ValuePanel();
			this.groupBoxParameter.SuspendLayout();
			this.groupBoxControllerSettings.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxParameter
			// 
			this.groupBoxParameter.ComponentsEnabled = true;
			this.groupBoxParameter.Controls.Add(this.valuePanelBusAddress);
			this.groupBoxParameter.Location = new System.Drawing.Point(8, 33);
			this.groupBoxParameter.Name = "groupBoxParameter";
			this.groupBoxParameter.Size = new System.Drawing.Size(250, 81);
			this.groupBoxParameter.TabIndex = 0;
			this.groupBoxParameter.TabStop = false;
			this.groupBoxParameter.Text = "groupBoxParameter";
			this.groupBoxParameter.TranslationKey = null;
			// 
			// valuePanelBusAddress
			// 
			this.valuePanelBusAddress.Command = null;
			this.valuePanelBusAddress.DisplayFormat.ReadOnly = false;
			this.valuePanelBusAddress.EditFormat.ReadOnly = false;
			this.valuePanelBusAddress.LabelText = "valuePanelBusAddress";
			this.valuePanelBusAddress.LabelWidth = 100;
			this.valuePanelBusAddress.LinkedVar = null;
			this.valuePanelBusAddress.Location = new System.Drawing.Point(6, 19);
			this.valuePanelBusAddress.MaxValue = 0D;
			this.valuePanelBusAddress.MinValue = 0D;
			this.valuePanelBusAddress.Name = "valuePanelBusAddress";
			this.valuePanelBusAddress.Size = new System.Drawing.Size(236, 24);
			this.valuePanelBusAddress.TabIndex = 2;
			this.valuePanelBusAddress.UnitWidth = 36;
			this.valuePanelBusAddress.ValueMaxLength = 30;
			this.valuePanelBusAddress.ValueText = "";
			// 
			// warningControl
			// 
			this.warningControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.warningControl.DangerousNameTranslationKey = null;
			this.warningControl.Location = new System.Drawing.Point(8, 120);
			this.warningControl.Name = "warningControl";
			this.warningControl.Size = new System.Drawing.Size(384, 66);
			this.warningControl.TabIndex = 30;
			this.warningControl.WarningMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.WarningControl.WarningModeType.Warning;
			// 
			// labelCtrlInterface
			// 
			this.labelCtrlInterface.DisplayFormat.ReadOnly = false;
			this.labelCtrlInterface.Location = new System.Drawing.Point(16, 8);
			this.labelCtrlInterface.Name = "labelCtrlInterface";
			this.labelCtrlInterface.Size = new System.Drawing.Size(144, 16);
			this.labelCtrlInterface.TabIndex = 31;
			this.labelCtrlInterface.Text = "labelCtrlInterface";
			this.labelCtrlInterface.TextVarLink = null;
			// 
			// labelBustype
			// 
			this.labelBustype.DisplayFormat.ReadOnly = false;
			this.labelBustype.Location = new System.Drawing.Point(161, 8);
			this.labelBustype.Name = "labelBustype";
			this.labelBustype.Size = new System.Drawing.Size(144, 16);
			this.labelBustype.TabIndex = 32;
			this.labelBustype.Text = "labelBustype";
			this.labelBustype.TextVarLink = null;
			// 
			// groupBoxControllerSettings
			// 
			this.groupBoxControllerSettings.ComponentsEnabled = true;
			this.groupBoxControllerSettings.Controls.Add(this.valuePanelBusAddressController);
			this.groupBoxControllerSettings.Controls.Add(this.valuePanelBaudRate);
			this.groupBoxControllerSettings.Location = new System.Drawing.Point(264, 33);
			this.groupBoxControllerSettings.Name = "groupBoxControllerSettings";
			this.groupBoxControllerSettings.Size = new System.Drawing.Size(250, 81);
			this.groupBoxControllerSettings.TabIndex = 33;
			this.groupBoxControllerSettings.TabStop = false;
			this.groupBoxControllerSettings.Text = "groupBoxControllerSettings";
			this.groupBoxControllerSettings.TranslationKey = null;
			// 
			// valuePanelBusAddressController
			// 
			this.valuePanelBusAddressController.Command = null;
			this.valuePanelBusAddressController.DisplayFormat.ReadOnly = false;
			this.valuePanelBusAddressController.Editable = false;
			this.valuePanelBusAddressController.EditFormat.ReadOnly = false;
			this.valuePanelBusAddressController.LabelText = "valuePanelBusAddressController";
			this.valuePanelBusAddressController.LabelWidth = 100;
			this.valuePanelBusAddressController.LinkedVar = null;
			this.valuePanelBusAddressController.Location = new System.Drawing.Point(6, 19);
			this.valuePanelBusAddressController.MaxValue = 0D;
			this.valuePanelBusAddressController.MinValue = 0D;
			this.valuePanelBusAddressController.Name = "valuePanelBusAddressController";
			this.valuePanelBusAddressController.Size = new System.Drawing.Size(236, 24);
			this.valuePanelBusAddressController.TabIndex = 3;
			this.valuePanelBusAddressController.TabStop = false;
			this.valuePanelBusAddressController.UnitWidth = 36;
			this.valuePanelBusAddressController.ValueBackColor = System.Drawing.SystemColors.Control;
			this.valuePanelBusAddressController.ValueMaxLength = 30;
			this.valuePanelBusAddressController.ValueText = "";
			// 
			// valuePanelBaudRate
			// 
			this.valuePanelBaudRate.Command = null;
			this.valuePanelBaudRate.DisplayFormat.ReadOnly = false;
			this.valuePanelBaudRate.Editable = false;
			this.valuePanelBaudRate.EditFormat.ReadOnly = false;
			this.valuePanelBaudRate.LabelText = "valuePanelBaudRate";
			this.valuePanelBaudRate.LabelWidth = 100;
			this.valuePanelBaudRate.LinkedVar = null;
			this.valuePanelBaudRate.Location = new System.Drawing.Point(6, 43);
			this.valuePanelBaudRate.MaxValue = 0D;
			this.valuePanelBaudRate.MinValue = 0D;
			this.valuePanelBaudRate.Name = "valuePanelBaudRate";
			this.valuePanelBaudRate.Size = new System.Drawing.Size(236, 24);
			this.valuePanelBaudRate.TabIndex = 2;
			this.valuePanelBaudRate.TabStop = false;
			this.valuePanelBaudRate.UnitWidth = 36;
			this.valuePanelBaudRate.ValueBackColor = System.Drawing.SystemColors.Control;
			this.valuePanelBaudRate.ValueText = "";
			// 
			// RS485OperationParametersPanel
			// 
			this.Controls.Add(this.groupBoxControllerSettings);
			this.Controls.Add(this.labelBustype);
			this.Controls.Add(this.labelCtrlInterface);
			this.Controls.Add(this.warningControl);
			this.Controls.Add(this.groupBoxParameter);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = null;
			this.Name = "RS485OperationParametersPanel";
			this.Size = new System.Drawing.Size(903, 875);
			this.groupBoxParameter.ResumeLayout(false);
			this.groupBoxControllerSettings.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
