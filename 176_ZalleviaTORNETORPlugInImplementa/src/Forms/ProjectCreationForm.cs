/*
 * Shows a modal dialog where the user enters or edits a lower-case project or program name and a
 * description, then returns them as a CreationInfo. The static ShowDialog builds the form, picks
 * the title and the error-message translation keys from the mode, and stores the names already in
 * use plus the original name. It fills the fields and then shows the dialog. Every edit of the
 * name runs ValidateName, which sets the error icon and enables OK only while the name passes. OK
 * copies the fields into the result, and any other way of closing returns null.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Calculators;

using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms
{
	public partial class ProjectCreationForm : BaseDialog
    {
		/// <summary>
		/// Add/Edit only changes the title text; Project versus Program also picks the error keys
		/// and the encryption flag passed to AddEncryptionCheckBox.
		/// </summary>
		public enum DialogMode { AddProject, EditProject, AddProgram, EditProgram }

		private Zallevia.EditorSDK.Forms.Label labelName;
		private Zallevia.EditorSDK.Forms.TextBox textBoxName;
		private Zallevia.EditorSDK.Forms.Label labelDescription;
		private Zallevia.EditorSDK.Forms.TextBox textBoxDescription;
        private Zallevia.EditorSDK.Forms.Label labelSeparator;
        private Zallevia.EditorSDK.Forms.Button buttonOk;
        private Zallevia.EditorSDK.Forms.Button buttonCancel;
		private System.Windows.Forms.ErrorProvider nameErrorProvider;

		/// <summary>
		/// Names must match this whole pattern before the duplicate and reserved-word checks run.
		/// </summary>
		private System.Text.RegularExpressions.Regex nameValidator = new System.Text.RegularExpressions.Regex(IsValidTaltetoName.ValidationRegexString);
		private string nameEmptyErrorTranslationKey;
		private string nameExistsErrorTranslationKey;
		private string nameInvalidErrorTranslationKey;

		/// <summary>
		/// Names already taken; originalName is exempt so an edited entry can keep its own name.
		/// </summary>
		private ArrayList existingNames;
		private string originalName;

		/// <summary>
		/// Set only when OK is clicked, and read by ShowDialog after the modal loop ends.
		/// </summary>
		private string enteredName;
		private string enteredDescription;

        private System.ComponentModel.Container components = null;

		private ProjectCreationForm()
		{
			//
			// Required for Windows Forms Designer support
			//
			InitializeComponent();

			this.labelName.TranslationKey = "ProjectCreationForm_LabelName";
			this.labelDescription.TranslationKey = "ProjectCreationForm_LabelDescription";
			this.buttonOk.TranslationKey = "ProjectCreationForm_ButtonOk";
			this.buttonCancel.TranslationKey = "ProjectCreationForm_ButtonCancel";

			// The provider is disposed explicitly in Dispose below.
			this.nameErrorProvider = new System.Windows.Forms.ErrorProvider(this);
			this.nameErrorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
				if(nameErrorProvider != null)
				{
					nameErrorProvider.Dispose();
				}
			}
			base.Dispose(disposing);
		}

        #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelName = new Zallevia.EditorSDK.Forms.Label();
			this.labelDescription = new Zallevia.EditorSDK.Forms.Label();
			this.textBoxDescription = new Zallevia.EditorSDK.Forms.TextBox();
			this.textBoxName = new Zallevia.EditorSDK.Forms.TextBox();
			this.labelSeparator = new Zallevia.EditorSDK.Forms.Label();
			this.buttonCancel = new Zallevia.EditorSDK.Forms.Button();
			this.buttonOk = new Zallevia.EditorSDK.Forms.Button();
			this.SuspendLayout();
			// 
			// labelName
			// 
			this.labelName.Location = new System.Drawing.Point(8, 8);
			this.labelName.Name = "labelName";
			this.labelName.TabIndex = 0;
			this.labelName.Text = "labelName";
			this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelDescription
			// 
			this.labelDescription.Location = new System.Drawing.Point(8, 32);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.TabIndex = 1;
			this.labelDescription.Text = "labelDescription";
			this.labelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxDescription
			// 
			this.textBoxDescription.Location = new System.Drawing.Point(112, 32);
			this.textBoxDescription.MaxLength = 1000;
			this.textBoxDescription.Multiline = true;
			this.textBoxDescription.Name = "textBoxDescription";
			this.textBoxDescription.Size = new System.Drawing.Size(320, 96);
			this.textBoxDescription.TabIndex = 1;
			// 
			// textBoxName
			// 
			this.textBoxName.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
			this.textBoxName.Location = new System.Drawing.Point(112, 8);
			this.textBoxName.MaxLength = 32;
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(320, 20);
			this.textBoxName.TabIndex = 0;
			this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
			// 
			// labelSeparator
			// 
			this.labelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelSeparator.Location = new System.Drawing.Point(0, 136);
			this.labelSeparator.Name = "labelSeparator";
			this.labelSeparator.Size = new System.Drawing.Size(456, 2);
			this.labelSeparator.TabIndex = 6;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(368, 144);
			this.buttonCancel.MouseDownCommand = null;
			this.buttonCancel.MouseUpCommand = null;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "buttonCancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonOk
			// 
			this.buttonOk.Enabled = false;
			this.buttonOk.Location = new System.Drawing.Point(288, 144);
			this.buttonOk.MouseDownCommand = null;
			this.buttonOk.MouseUpCommand = null;
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.TabIndex = 2;
			this.buttonOk.Text = "buttonOk";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// ProjectCreationForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(450, 171);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.labelSeparator);
			this.Controls.Add(this.textBoxDescription);
			this.Controls.Add(this.textBoxName);
			this.Controls.Add(this.labelDescription);
			this.Controls.Add(this.labelName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProjectCreationForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);

		}
		#endregion

		#region Form event handler
		/// <summary>
		/// OK starts disabled in the designer and is re-enabled only here, so it tracks the result
		/// of the latest edit.
		/// </summary>
		private void textBoxName_TextChanged(object sender, System.EventArgs e) {
			bool isValid = this.ValidateName(textBoxName.Text);

			this.buttonOk.Enabled = isValid;
		}

		private void buttonOk_Click(object sender, System.EventArgs e) {
			// The box already forces lower case while typing; this lower-cases the stored result
			// again.
			this.enteredName = this.textBoxName.Text.ToLower(System.Globalization.CultureInfo.CurrentCulture);
			this.enteredDescription = this.textBoxDescription.Text;
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e) {
			// Abort is not OK, so ShowDialog returns null, just as when the window is closed.
			this.DialogResult = System.Windows.Forms.DialogResult.Abort;
			this.Close();
		}
		#endregion

		/// <summary>
		/// With an empty name the initial validation shows the empty-name error, and OK stays
		/// disabled.
		/// </summary>
		public static CreationInfo ShowDialog(IEditorServiceProvider serviceProvider, DialogMode dialogMode, ArrayList existingNames) {
			return ProjectCreationForm.ShowDialog(serviceProvider, dialogMode, existingNames, string.Empty, string.Empty);
		}

		public static CreationInfo ShowDialog(IEditorServiceProvider serviceProvider, DialogMode dialogMode, ArrayList existingNames, string name, string description, bool encrypt = false) {
			ProjectCreationForm dialog = new ProjectCreationForm();
			dialog.ServiceProvider = serviceProvider;
			dialog.CenterToScreen();

			switch(dialogMode) {
				case DialogMode.AddProject:
					dialog.Text = serviceProvider.TransTable.Translate("ProjectCreationForm_TitleAddProject");
					break;
				case DialogMode.EditProject:
					dialog.Text = serviceProvider.TransTable.Translate("ProjectCreationForm_TitleEditProject");
					break;
				case DialogMode.AddProgram:
					dialog.Text = serviceProvider.TransTable.Translate("ProjectCreationForm_TitleAddProgram");
					break;
				case DialogMode.EditProgram:
					dialog.Text = serviceProvider.TransTable.Translate("ProjectCreationForm_TitleEditProgram");
					break;
			}

			switch(dialogMode) {
				case DialogMode.AddProject:
				case DialogMode.EditProject:
					dialog.nameEmptyErrorTranslationKey = "ProjectCreationForm_ProjectNameEmptyError";
					dialog.nameInvalidErrorTranslationKey = "ProjectCreationForm_ProjectNameInvalidError";
					dialog.nameExistsErrorTranslationKey = "ProjectCreationForm_ProjectNameExistsError";
					break;
				case DialogMode.AddProgram:
				case DialogMode.EditProgram:
					dialog.nameEmptyErrorTranslationKey = "ProjectCreationForm_ProgramNameEmptyError";
					dialog.nameInvalidErrorTranslationKey = "ProjectCreationForm_ProgramNameInvalidError";
					dialog.nameExistsErrorTranslationKey = "ProjectCreationForm_ProgramNameExistsError";
					break;
			}

			// These fields, the error keys and ServiceProvider must be set before Text is assigned
			// below, because that assignment can raise TextChanged and run ValidateName.
			dialog.existingNames = existingNames;
			dialog.originalName = name;

			dialog.textBoxName.Text = name;
			dialog.textBoxDescription.Text = description;
			// Covers the empty-name case, where assigning the same empty Text raises no
			// TextChanged, so the error icon still appears.
			dialog.ValidateName(name);
			dialog.AddEncryptionCheckBox(encrypt, dialogMode == DialogMode.AddProject || dialogMode == DialogMode.EditProject);

			DialogResult result = dialog.ShowDialog();
			CreationInfo info = null;
			if(result == System.Windows.Forms.DialogResult.OK)
				info = new CreationInfo(dialog.enteredName, dialog.enteredDescription, dialog.checkBoxEncrypt.Checked);
			dialog.Dispose();
			return info;
		}

		/// <summary>
		/// Checks run in order and the first failure wins: empty, pattern mismatch, taken name,
		/// reserved identifier. For example, when adding with "main" in existingNames and
		/// originalName empty, "main" fails as taken; when editing "main", it passes that check.
		/// </summary>
		private bool ValidateName(string newName) {
			string errorMessage = string.Empty;

			if(newName == null || newName.Length == 0) {
				errorMessage = this.ServiceProvider.TransTable.Translate(this.nameEmptyErrorTranslationKey);
			} else if(!this.nameValidator.IsMatch(newName)) {
				errorMessage = this.ServiceProvider.TransTable.Translate(this.nameInvalidErrorTranslationKey);
			} else if(newName != this.originalName && this.existingNames.Contains(newName)) {
				errorMessage = this.ServiceProvider.TransTable.Translate(this.nameExistsErrorTranslationKey);
			} else if(IsReservedIdentifier.IsArrayContainingName(VariableAccess.GetVariables(this.ServiceProvider).Runtime.ReservedIdentifiers.GetVar(), newName, true)) {
				errorMessage = this.ServiceProvider.TransTable.Translate("ValidationMessage_NameIsReservedIdentifier");
			}

			// An empty message clears the icon.
			this.nameErrorProvider.SetError(this.textBoxName, errorMessage);

			return errorMessage == null || errorMessage.Length == 0;
		}

		/// <summary>
		/// Immutable result, returned only when the dialog ended with OK.
		/// </summary>
		public class CreationInfo {
			public readonly string Name;
			public readonly string Description;
			public readonly bool Encrypt;

			public CreationInfo(string name, string description, bool encrypt = false) {
				this.Name = name;
				this.Description = description;
				this.Encrypt = encrypt;
			}
		}
    }
}
