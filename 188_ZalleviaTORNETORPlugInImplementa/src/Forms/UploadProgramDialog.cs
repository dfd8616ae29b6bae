/*
 * Shows a modal checklist of program names and returns the names the user checked. Show moves the
 * call onto the owner's UI thread with Invoke when needed, then ShowInternal builds the dialog,
 * fills the list, shows it modally and copies the checked items when the result is OK. It returns
 * null for any other result. The OK button is enabled only while at least one item is checked,
 * which the ItemCheck handler keeps up to date.
 */
using System;
using System.Windows.Forms;

using Zallevia.Common;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms
{
	public class UploadProgramDialog : CmxrBaseDialog
	{
        /// <summary>
        /// Has the same signature as Show, so Invoke can call Show again on the owner's thread.
        /// </summary>
        private delegate string[] ShowDelegate(Control owner, IEditorServiceProvider serviceProvider, string title, string[] programs);

	    private System.Windows.Forms.CheckedListBox listBoxPrograms;
		private Zallevia.EditorSDK.Forms.Button buttonCancel;
		private Zallevia.EditorSDK.Forms.Button buttonOk;

		public static string[] Show(Control owner, IEditorServiceProvider serviceProvider, string title, string[] programs) {
			if (owner.InvokeRequired) {
				// Invoke blocks until Show has run on the owner's thread, and its object result is
				// cast back to the array.
				return (string[])owner.Invoke(new ShowDelegate(Show), new object[] { owner, serviceProvider, title, programs });
			}
			else {
				return ShowInternal(owner, serviceProvider, title, programs);
			}
		}

		private static string[] ShowInternal(IWin32Window owner, IEditorServiceProvider serviceProvider, string title, string[] programs) {

			if (serviceProvider == null) {
				throw new ArgumentNullException("serviceProvider");
			}

			UploadProgramDialog dialog = new UploadProgramDialog();
			dialog.ServiceProvider = serviceProvider;
			dialog.Text = title;
			dialog.listBoxPrograms.Items.AddRange(programs);

			DialogResult result = dialog.ShowDialog(owner);
			// Stays null unless the dialog closed with OK, so callers can tell a cancel apart from
			// a selection.
			string[] programsResult = null;
			if (result == DialogResult.OK) {
				programsResult = new string[dialog.listBoxPrograms.CheckedItems.Count];
				dialog.listBoxPrograms.CheckedItems.CopyTo(programsResult, 0);
			}

			// The service provider is detached before Dispose, so the disposed dialog no longer
			// refers to it.
			dialog.ServiceProvider = null;
			dialog.Dispose();

			return programsResult;
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private UploadProgramDialog() {

			InitializeComponent();
		}

		override protected void InitSP() {
			base.InitSP();

			// Both buttons use the project creation form's OK and Cancel translation entries.
			buttonOk.TranslationKey = Translations.ProjectCreationFormButtonOk.ID;
			buttonCancel.TranslationKey = Translations.ProjectCreationFormButtonCancel.ID;
		}

		private void buttonOk_Click(object sender, System.EventArgs e) {
			DialogResult = DialogResult.OK;
		}

		private void buttonCancel_Click(object sender, System.EventArgs e) {
			DialogResult = DialogResult.Cancel;
		}

		private void listBoxPrograms_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e) {
			// ItemCheck fires before CheckedItems changes, so the count still includes the item
			// being toggled. With one item checked and being unchecked, the count is 1 and
			// NewValue is Unchecked, so OK is disabled. With two checked, the count is 2, so OK
			// stays enabled.
			buttonOk.Enabled = (e.NewValue == CheckState.Checked) || (listBoxPrograms.CheckedItems.Count > 1);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {

			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.listBoxPrograms = new System.Windows.Forms.CheckedListBox();
            this.buttonCancel = new Zallevia.EditorSDK.Forms.Button();
            this.buttonOk = new Zallevia.EditorSDK.Forms.Button();
            this.SuspendLayout();
            // 
            // listBoxPrograms
            // 
            this.listBoxPrograms.CheckOnClick = true;
            this.listBoxPrograms.Location = new System.Drawing.Point(8, 8);
            this.listBoxPrograms.Name = "listBoxPrograms";
            this.listBoxPrograms.Size = new System.Drawing.Size(272, 259);
            this.listBoxPrograms.TabIndex = 0;
            this.listBoxPrograms.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.listBoxPrograms_ItemCheck);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Command = null;
            this.buttonCancel.Location = new System.Drawing.Point(192, 272);
            this.buttonCancel.MouseDownCommand = null;
            this.buttonCancel.MouseUpCommand = null;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(88, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "buttonCancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Command = null;
            this.buttonOk.Enabled = false;
            this.buttonOk.Location = new System.Drawing.Point(96, 272);
            this.buttonOk.MouseDownCommand = null;
            this.buttonOk.MouseUpCommand = null;
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(88, 23);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "buttonOk";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // UploadProgramDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(288, 301);
            this.ControlBox = false;
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.listBoxPrograms);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "UploadProgramDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "UploadProgram";
            this.ResumeLayout(false);

        }
		#endregion
	}
}
