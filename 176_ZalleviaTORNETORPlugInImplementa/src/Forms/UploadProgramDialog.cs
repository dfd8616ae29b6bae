using System;
using System.Windows.Forms;

using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;

using Zallevia.EditorSDK;


namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms
{
  /// <summary>
  /// Dialog for selecting the programs to upload.
  /// </summary>
  public class UploadProgramDialog : BaseDialog
  {
    #region Static members
    #region show

    /// <summary>
    /// Show for member function
    /// </summary>
    /// <param name="owner">Owner of the dialog.</param>
    /// <param name="serviceProvider">Service provider.</param>
    /// <param name="title">Title for the dialog.</param>
    /// <param name="programs">Programs.</param>
    /// <returns>The checked programs, or <b>null</b> if the dialog was cancelled.</returns>
    public static string[] Show(Control owner, IEditorServiceProvider serviceProvider, string title, string[] programs)
    {
      if (owner.InvokeRequired)
      {
        return (string[])owner.Invoke(new ShowDelegate(Show), new object[] { owner, serviceProvider, title, programs });
      }
      else
      {
        return ShowInternal(owner, serviceProvider, title, programs);
      }
    }


    /// <summary>
    /// Creates a new instance and shows it.
    /// </summary> 
    /// <param name="owner">Owner of this dialog.</param>
    /// <param name="serviceProvider">Service provider.</param>
    /// <exception cref="ArgumentNullException"><b>serviceProvider</b> equals <b>null</b>.</exception>
    /// <param name="title">Title for the dialog.</param>
    /// <param name="programs">Programs.</param>
    /// <returns>The checked programs, or <b>null</b> if the dialog was cancelled.</returns>
    private static string[] ShowInternal(IWin32Window owner, 
      IEditorServiceProvider serviceProvider, string title, string[] programs)
    {
      if (serviceProvider == null)
      {
        throw new ArgumentNullException("serviceProvider");
      }

      UploadProgramDialog dlg = new UploadProgramDialog();
      dlg.ServiceProvider = serviceProvider;
      dlg.Text = title;

      // add item to list
      dlg.listBoxPrograms.Items.AddRange(programs);

      // show dialog
      DialogResult dialogResult = dlg.ShowDialog(owner);

      // prepare result
      string[] checkedPrograms = null;
      if (dialogResult == DialogResult.OK)
      {
        checkedPrograms = new string[dlg.listBoxPrograms.CheckedItems.Count];
        dlg.listBoxPrograms.CheckedItems.CopyTo(checkedPrograms, 0);
      } // else return null

      // clean up
      dlg.ServiceProvider = null;
      dlg.Dispose();

      return checkedPrograms;
    }

    private delegate string[] ShowDelegate(Control owner, IEditorServiceProvider serviceProvider, string title, string[] programs);
    #endregion
    #endregion


    #region Constructor


    /// <summary>
    /// Constructor
    /// </summary>
    private UploadProgramDialog()
    {
      InitializeComponent();

      this.buttonOk.TranslationKey = "ProjectCreationForm_ButtonOk";
      this.buttonCancel.TranslationKey = "ProjectCreationForm_ButtonCancel";

    }

    #endregion
    #region IDisposable member


    /// <summary>
    /// Free, release or reset unmanaged resources.
    /// </summary>
    /// <param name="disposing">True to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    private System.Windows.Forms.CheckedListBox listBoxPrograms;
    private Zallevia.EditorSDK.Forms.Button buttonCancel;
    private Zallevia.EditorSDK.Forms.Button buttonOk;
    #region GUI

    private void InitializeComponent()
    {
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
    #region Event handlers


    /// <summary>
    /// OK button clicked.
    /// </summary>
    /// <param name="sender">Use this control.</param>
    /// <param name="e">Empty parameter.</param>
    private void buttonOk_Click(object sender, EventArgs e)
    {
      // dialog should return ok
      this.DialogResult = DialogResult.OK;
    }


    /// <summary>
    /// Cancel button clicked.
    /// </summary>
    /// <param name="sender">Use this control.</param>
    /// <param name="e">Empty parameter.</param>
    private void buttonCancel_Click(object sender, EventArgs e)
    {
      // dialog should return cancel
      this.DialogResult = DialogResult.Cancel;
    }


    /// <summary>
    /// Item check event.
    /// </summary>
    /// <param name="sender">Sender.</param>
    /// <param name="e">Item check event arguments.</param>
    private void listBoxPrograms_ItemCheck(object sender, ItemCheckEventArgs e)
    {
      // the item is been checked
      // or more than one item in the list is checked already
      // upload programs after checking one item and when more than one item is checked
      this.buttonOk.Enabled = e.NewValue == CheckState.Checked || this.listBoxPrograms.CheckedItems.Count > 1;
    }

    #endregion
  }
}
