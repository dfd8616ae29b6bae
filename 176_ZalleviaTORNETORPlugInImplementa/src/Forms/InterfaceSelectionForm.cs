/*
 * Modal dialog for editing the connection address, user name and password. The static ShowDialog
 * creates the form, hands it the service provider and shows it modally. InitSP copies the stored
 * settings into the Runtime.Gui.InterfaceSettings working variables, which the three input
 * controls are bound to, and subscribes to their validity changes. The OK button is enabled only
 * while the address and user are both valid. Only buttonOk_Click writes the working values back to
 * the stored settings, so closing through Cancel leaves them unchanged.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Forms;
using System.Diagnostics.CodeAnalysis;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;

using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms {
	/// <summary>
	/// This is a configuration dialog, in order to select the communication 
	/// interface and set default IP/user/password
	/// </summary>
	public class InterfaceSelectionForm : BaseDialog {
		private Zallevia.EditorSDK.Forms.GroupBox groupBox;
		private Zallevia.EditorSDK.Forms.Button buttonOk;
		private Zallevia.EditorSDK.Forms.Button buttonCancel;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelAddress;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelUser;
		private Zallevia.EditorSDK.Forms.TextBox textBoxPassword;
		private Zallevia.EditorSDK.Forms.Label labelPassword;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Constructor(s)/Destructor
		///<summary>Constructor</summary>
		private InterfaceSelectionForm() {
			// Must run first: every control field is null until InitializeComponent creates it.
			InitializeComponent();

			// Translation

			// label and description of dialog
			groupBox.TransKey = "ConnectionSettings_ConnectionTitle";
			buttonOk.TranslationKey = "ProjectCreationForm_ButtonOk";
			buttonCancel.TranslationKey = "ProjectCreationForm_ButtonCancel";

			valuePanelAddress.LabelTranslationKey = "Configuration_IpAddress";
			valuePanelUser.LabelTranslationKey = "Configuration_UserName";
			labelPassword.TranslationKey = "Configuration_Password";

			// variables

			valuePanelAddress.ValueVar = "Runtime.Gui.InterfaceSettings.IpAddress";
			valuePanelUser.ValueVar = "Runtime.Gui.InterfaceSettings.User";
			// The controls edit only these Runtime working copies, never the stored settings
			// directly.
			textBoxPassword.ValueVar = "Runtime.Gui.InterfaceSettings.Password";

			buttonOk.HelpInfo.Bookmark = "ProjectCreationForm_ButtonOk";
			buttonCancel.HelpInfo.Bookmark = "ProjectCreationForm_ButtonCancel";
			valuePanelAddress.HelpInfo.Bookmark = "Configuration_IpAddress";
			valuePanelUser.HelpInfo.Bookmark = "Configuration_UserName";
			textBoxPassword.HelpInfo.Bookmark = "Configuration_Password";
			// The help file is named after the runtime type's name, so a subclass would look up a
			// different help file.
			HelpInfo.HelpFile = this.GetType().Name;

			// password
			this.textBoxPassword.PasswordChar = '*';
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.buttonOk = new Zallevia.EditorSDK.Forms.Button();
			this.buttonCancel = new Zallevia.EditorSDK.Forms.Button();
			this.groupBox = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.labelPassword = new Zallevia.EditorSDK.Forms.Label();
			this.textBoxPassword = new Zallevia.EditorSDK.Forms.TextBox();
			this.valuePanelUser = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelAddress = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.groupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOk
			// 
			this.buttonOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.buttonOk.Command = null;
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Location = new System.Drawing.Point(102, 114);
			this.buttonOk.MouseDownCommand = null;
			this.buttonOk.MouseUpCommand = null;
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(70, 20);
			this.buttonOk.TabIndex = 1;
			this.buttonOk.Text = "buttonOk";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.buttonCancel.Command = null;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(179, 114);
			this.buttonCancel.MouseDownCommand = null;
			this.buttonCancel.MouseUpCommand = null;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(71, 20);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "buttonCancel";
			// 
			// groupBox
			// 
			this.groupBox.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.groupBox.ComponentsEnabled = true;
			this.groupBox.Controls.Add(this.labelPassword);
			this.groupBox.Controls.Add(this.textBoxPassword);
			this.groupBox.Controls.Add(this.valuePanelUser);
			this.groupBox.Controls.Add(this.valuePanelAddress);
			this.groupBox.Location = new System.Drawing.Point(7, 3);
			this.groupBox.Name = "groupBox";
			this.groupBox.Size = new System.Drawing.Size(245, 101);
			this.groupBox.TabIndex = 0;
			this.groupBox.TabStop = false;
			this.groupBox.Text = "groupBox";
			this.groupBox.TransKey = null;
			// 
			// labelPassword
			// 
			this.labelPassword.Location = new System.Drawing.Point(16, 70);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Size = new System.Drawing.Size(96, 24);
			this.labelPassword.TabIndex = 3;
			this.labelPassword.Text = "labelPassword";
			this.labelPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelPassword.TextVarLink = null;
			// 
			// textBoxPassword
			// 
			this.textBoxPassword.Location = new System.Drawing.Point(112, 72);
			this.textBoxPassword.Name = "textBoxPassword";
			this.textBoxPassword.Size = new System.Drawing.Size(112, 20);
			this.textBoxPassword.TabIndex = 2;
			this.textBoxPassword.Text = "";
			this.textBoxPassword.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBoxPassword.ValueVarLink = null;
			// 
			// valuePanelUser
			// 
			this.valuePanelUser.Command = null;
			this.valuePanelUser.LabelText = "valuePanelUser";
			this.valuePanelUser.LabelWidth = 96;
			this.valuePanelUser.LinkedVar = null;
			this.valuePanelUser.Location = new System.Drawing.Point(16, 48);
			this.valuePanelUser.MaxValue = 0;
			this.valuePanelUser.MinValue = 0;
			this.valuePanelUser.Name = "valuePanelUser";
			this.valuePanelUser.Size = new System.Drawing.Size(224, 24);
			this.valuePanelUser.TabIndex = 1;
			this.valuePanelUser.UnitTranslate = false;
			this.valuePanelUser.UnitWidth = 12;
			this.valuePanelUser.ValueText = "";
			this.valuePanelUser.ValueTranslate = false;
			// 
			// valuePanelAddress
			// 
			this.valuePanelAddress.Command = null;
			this.valuePanelAddress.DisplayFormat.FormatString = "IP";
			this.valuePanelAddress.EditFormat.FormatString = "IP";
			this.valuePanelAddress.LabelText = "valuePanelAddress";
			this.valuePanelAddress.LabelWidth = 96;
			this.valuePanelAddress.LinkedVar = null;
			this.valuePanelAddress.Location = new System.Drawing.Point(16, 24);
			this.valuePanelAddress.MaxValue = 0;
			this.valuePanelAddress.MinValue = 0;
			this.valuePanelAddress.Name = "valuePanelAddress";
			this.valuePanelAddress.Size = new System.Drawing.Size(224, 24);
			this.valuePanelAddress.TabIndex = 0;
			this.valuePanelAddress.UnitTranslate = false;
			this.valuePanelAddress.UnitWidth = 12;
			this.valuePanelAddress.ValueText = "";
			this.valuePanelAddress.ValueTranslate = false;
			// 
			// InterfaceSelectionForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(258, 142);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "InterfaceSelectionForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Settings";
			this.groupBox.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) { 
				if(components != null)
					components.Dispose(); 
			}
			base.Dispose(disposing);
		}

		#region Overrides
		/// <summary>
		/// Called when the editor code is initialized
		/// </summary>
		protected override void InitSP() {
			base.InitSP();

			// These handlers are removed again in CleanupSP; adding one without the other would
			// leave the global variables holding references to a disposed dialog.
			ServiceProvider.GlobalVariables["Runtime.Gui.InterfaceSettings.IpAddress"].ValidChanged += new EventHandler(this.IpAddress_ValidChanged);
			ServiceProvider.GlobalVariables["Runtime.Gui.InterfaceSettings.User"].ValidChanged += new EventHandler(this.UserName_ValidChanged);

			// get current values from IN/OUT params into runtime variables
			VariableAccess.GetVariables(ServiceProvider).Runtime.Gui.InterfaceSettings.IpAddress.Value = VariableAccess.GetVariables(ServiceProvider).InterfaceSettings.IpAddress.Value;
			// The user and password come from SmbSettings, while the address comes from
			// InterfaceSettings; buttonOk_Click writes them back to the same sources.
			VariableAccess.GetVariables(ServiceProvider).Runtime.Gui.InterfaceSettings.User.Value = VariableAccess.GetVariables(ServiceProvider).SmbSettings.User.Value;
			VariableAccess.GetVariables(ServiceProvider).Runtime.Gui.InterfaceSettings.Password.Value = VariableAccess.GetVariables(ServiceProvider).SmbSettings.Password.Value;

			// window title
			Text = ServiceProvider.TransTable.Translate("DialogInterfaceSettings_Title");

			// set focus to the password text box while it is empty
			if (textBoxPassword.Text.Length == 0)
			{
				// Focus alone may have no effect before the form is visible; setting ActiveControl
				// makes the form focus the password box when it is shown.
				textBoxPassword.Focus();
				ActiveControl = textBoxPassword;
			}

			// set enable state of OK button
			UpdateOkButton();
		}

		/// <summary>
		/// Called when the editor is 'Reset()'
		/// <para>Reset means "When editor is closed to show next editor"</para>
		/// </summary>
		protected override void CleanupSP() {
			// Removing a freshly created delegate works because delegates compare equal when their
			// target and method are the same.
			ServiceProvider.GlobalVariables["Runtime.Gui.InterfaceSettings.IpAddress"].ValidChanged -= new EventHandler(this.IpAddress_ValidChanged);
			ServiceProvider.GlobalVariables["Runtime.Gui.InterfaceSettings.User"].ValidChanged -= new EventHandler(this.UserName_ValidChanged);

			base.CleanupSP();
		}
		#endregion

		/// <summary>
		/// DialogResult.OK is set on this button, so the form closes after this handler finishes
		/// copying the working values back.
		/// </summary>
		private void buttonOk_Click(object sender, EventArgs e) {
			VariableAccess.GetVariables(ServiceProvider).InterfaceSettings.IpAddress.Value = VariableAccess.GetVariables(ServiceProvider).Runtime.Gui.InterfaceSettings.IpAddress.Value;
			VariableAccess.GetVariables(ServiceProvider).SmbSettings.User.Value = VariableAccess.GetVariables(ServiceProvider).Runtime.Gui.InterfaceSettings.User.Value;
			VariableAccess.GetVariables(ServiceProvider).SmbSettings.Password.Value = VariableAccess.GetVariables(ServiceProvider).Runtime.Gui.InterfaceSettings.Password.Value;
		}
		
		#region Modal Dialog Selection
		///<summary>Shows the dialog modally</summary>
		public static DialogResult ShowDialog(IWin32Window owner, IEditorServiceProvider serviceProvider) {
			// A form shown with ShowDialog is not disposed when it closes, so the using block
			// disposes it once the result is read.
			using (InterfaceSelectionForm dialog = new InterfaceSelectionForm()) {
				dialog.ServiceProvider = serviceProvider;
				DialogResult result = dialog.ShowDialog(owner);
				return result;
			}
		}
		#endregion

		private void UpdateOkButton() {
			// The password's validity is not checked, so an empty password still allows OK.
			bool okEnable = (ServiceProvider.GlobalVariables["Runtime.Gui.InterfaceSettings.IpAddress"].Valid &&
				ServiceProvider.GlobalVariables["Runtime.Gui.InterfaceSettings.User"].Valid);
			
			// ok button
			buttonOk.Enabled = okEnable;
		}

		/// <summary>
		/// Fires whenever the address variable's Valid flag flips, for example from a typed value
		/// that fails the IP format, so the OK button follows each change.
		/// </summary>
		private void IpAddress_ValidChanged(object sender, EventArgs e) {
			UpdateOkButton();
		}

		/// <summary>
		/// Same as for the address: keeps the OK button in step with the user name's validity.
		/// </summary>
		private void UserName_ValidChanged(object sender, EventArgs e) {
			UpdateOkButton();
		}
	}
}
