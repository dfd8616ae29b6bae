/*
 * Shows a modal choice between uploading, downloading, synchronising or cancelling, and hands the
 * choice back as a SynchronizationDialogResult. Each button's Click handler writes its value into
 * Result and closes the form. The static ShowDialog builds the dialog, assigns the service
 * provider, runs it modally and reads Result before the using block disposes it. Result starts as
 * Cancel in the constructor, so closing the window any other way reports Cancel. Captions and help
 * bookmarks are assigned in the SetupTranslations and SetupHelp overrides.
 */
using System;
using System.Windows.Forms;

using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs
{
	public class SynchronizationDialog : CmmoBaseDialog
  {
    private System.ComponentModel.IContainer components;
    private Zallevia.EditorSDK.Forms.Label labelSeparatorTop;
    private Zallevia.EditorSDK.Forms.Label labelComponent;
    private Zallevia.EditorSDK.Forms.Panel panelTop;
    private Zallevia.EditorSDK.Forms.Button buttonCancel;
    private Zallevia.EditorSDK.Forms.Button buttonUpload;
    private Zallevia.EditorSDK.Forms.Button buttonDownload;
    private Zallevia.EditorSDK.Forms.Button buttonSync;
    private Zallevia.EditorSDK.Forms.Label labelInformation;
    private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.IconboxUserControl iconBox;

    #region Constructors

    public SynchronizationDialog()
    {
      // Set before the form exists, so closing through the title bar or any path that skips the
      // four Click handlers still yields Cancel.
      Result = SynchronizationDialogResult.Cancel;
      InitializeComponent();
      // Must follow InitializeComponent, which creates iconBox and loads its icon from resources;
      // this line then replaces that icon with the system warning icon.
      iconBox.Icon = System.Drawing.SystemIcons.Warning;
    }

    #endregion

    #region Properties

    public SynchronizationDialogResult Result { get; set; }

    #endregion Properties

    protected override void SetupDataBinding()
    {
    }

    /// <summary>
    /// Override in derived classes to setup user interface translations.
    /// </summary>
    protected override void SetupTranslations()
    {
      // The window title is set to the translated message at once, while the labels and buttons
      // below receive only translation IDs.
      Text = Translations.DialogSynchronizationDialogTitle.TranslatedMsg;
      labelComponent.TranslationKey = Translations.DialogSynchronizationDialogHeader.ID;
      labelInformation.TranslationKey = Translations.DialogSynchronizationDialogInformation.ID;
      buttonUpload.TranslationKey = Translations.DialogSynchronizationDialogUpload.ID;
      buttonDownload.TranslationKey = Translations.DialogSynchronizationDialogDownload.ID;
      buttonSync.TranslationKey = Translations.DialogSynchronizationDialogSync.ID;
      buttonCancel.TranslationKey = Translations.DialogSynchronizationDialogCancel.ID;
    }

    /// <summary>
    /// Override in derived classes to setup online help for user interface items.
    /// </summary>
    protected override void SetupHelp()
    {
      HelpInfo.HelpFile = "Synchronization";
      iconBox.HelpInfo.Bookmark = "Upload";
      buttonUpload.HelpInfo.Bookmark = "Upload";
      buttonDownload.HelpInfo.Bookmark = "Download";
      buttonSync.HelpInfo.Bookmark = "Sync";
      buttonCancel.HelpInfo.Bookmark = "Cancel";
    }

    #region Static functions

    /// <summary>
    /// Creates and shows dialog.
    /// </summary>
    /// <param name="owner">Pointer to parenting windows.</param>
    /// <param name="provider">Service provider.</param>
    /// <returns>dialog return.</returns>
    public static SynchronizationDialogResult ShowDialog(IWin32Window owner, Zallevia.EditorSDK.IEditorServiceProvider provider)
    {
      using (SynchronizationDialog dialog = new SynchronizationDialog())
      {
        dialog.ServiceProvider = provider;
        dialog.ShowDialog(owner);
        // Result is an auto-property, so it is still readable here, before the using block
        // disposes the dialog.
        return dialog.Result;
      }
    }

    #endregion Static functions

    /// <summary>
    /// Cancel Button Click handler; 
    /// sets dialog result to Cancel.
    /// </summary>
    private void buttonCancel_Click(object sender, System.EventArgs e)
    {
      // The designer also gives this button DialogResult.Cancel and makes it the form's
      // CancelButton, so pressing Escape leads here too.
      Result = SynchronizationDialogResult.Cancel;
      Close();
    }

    private void buttonUpload_Click(object sender, System.EventArgs e)
    {
      Result = SynchronizationDialogResult.Upload;
      Close();
    }

    private void buttonDownload_Click(object sender, System.EventArgs e)
    {
      Result = SynchronizationDialogResult.Download;
      Close();
    }

    private void buttonSync_Click(object sender, System.EventArgs e)
    {
      Result = SynchronizationDialogResult.Sync;
      Close();
    }

    /// <summary>
    /// Releases resource used by this instance.
    /// </summary>
    /// <param name="disposing">Dispose flag.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// Initializes components of this instance.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SynchronizationDialog));
      this.labelSeparatorTop = new Zallevia.EditorSDK.Forms.Label();
      this.labelComponent = new Zallevia.EditorSDK.Forms.Label();
      this.panelTop = new Zallevia.EditorSDK.Forms.Panel();
      this.iconBox = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.IconboxUserControl();
      this.buttonCancel = new Zallevia.EditorSDK.Forms.Button();
      this.buttonUpload = new Zallevia.EditorSDK.Forms.Button();
      this.buttonDownload = new Zallevia.EditorSDK.Forms.Button();
      this.buttonSync = new Zallevia.EditorSDK.Forms.Button();
      this.labelInformation = new Zallevia.EditorSDK.Forms.Label();
      this.panelTop.SuspendLayout();
      this.SuspendLayout();
      // 
      // labelSeparatorTop
      // 
      this.labelSeparatorTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.labelSeparatorTop.BackColor = System.Drawing.Color.Gray;
      this.labelSeparatorTop.BorderStyle = BorderStyle.Fixed3D;
      this.labelSeparatorTop.DisplayFormat.ReadOnly = false;
      this.labelSeparatorTop.Location = new System.Drawing.Point(0, 60);
      this.labelSeparatorTop.Name = "labelSeparatorTop";
      this.labelSeparatorTop.Size = new System.Drawing.Size(359, 2);
      this.labelSeparatorTop.TabIndex = 2;
      this.labelSeparatorTop.TextVarLink = null;
      // 
      // labelComponent
      // 
      this.labelComponent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.labelComponent.BackColor = System.Drawing.Color.Transparent;
      this.labelComponent.DisplayFormat.ReadOnly = false;
      this.labelComponent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelComponent.Location = new System.Drawing.Point(53, 9);
      this.labelComponent.Name = "labelComponent";
      this.labelComponent.Size = new System.Drawing.Size(296, 40);
      this.labelComponent.TabIndex = 1;
      this.labelComponent.Text = "Projekt mit Gerät synchronisieren";
      this.labelComponent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.labelComponent.TextVarLink = null;
      // 
      // panelTop
      // 
      this.panelTop.BackColor = System.Drawing.Color.White;
      this.panelTop.Controls.Add(this.iconBox);
      this.panelTop.Controls.Add(this.labelComponent);
      this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelTop.Location = new System.Drawing.Point(0, 0);
      this.panelTop.Name = "panelTop";
      this.panelTop.Size = new System.Drawing.Size(358, 60);
      this.panelTop.TabIndex = 0;
      // 
      // iconBox
      //
      this.iconBox.Command = null;
      this.iconBox.Icon = ((System.Drawing.Icon)(resources.GetObject("iconBox.Icon")));
      this.iconBox.LinkedVar = null;
      this.iconBox.Location = new System.Drawing.Point(12, 12);
      this.iconBox.Name = "iconBox";
      this.iconBox.Size = new System.Drawing.Size(32, 32);
      this.iconBox.TabIndex = 1;
      // 
      // buttonCancel
      // 
      this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonCancel.Command = null;
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.Location = new System.Drawing.Point(271, 354);
      this.buttonCancel.MouseDownCommand = null;
      this.buttonCancel.MouseUpCommand = null;
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(75, 23);
      this.buttonCancel.TabIndex = 4;
      this.buttonCancel.Text = "Abbrechen";
      this.buttonCancel.UseVisualStyleBackColor = true;
      this.buttonCancel.Click += new EventHandler(buttonCancel_Click);
      // 
      // buttonUpload
      // 
      this.buttonUpload.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonUpload.Command = null;
      this.buttonUpload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonUpload.Image = Resources.Icon_Upload;
      this.buttonUpload.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.buttonUpload.Location = new System.Drawing.Point(12, 111);
      this.buttonUpload.MouseDownCommand = null;
      this.buttonUpload.MouseUpCommand = null;
      this.buttonUpload.Name = "buttonUpload";
      this.buttonUpload.Size = new System.Drawing.Size(334, 75);
      this.buttonUpload.TabIndex = 1;
      this.buttonUpload.Text = "Upload";
      this.buttonUpload.UseVisualStyleBackColor = true;
      this.buttonUpload.Click += new EventHandler(buttonUpload_Click);
      // 
      // buttonDownload
      // 
      this.buttonDownload.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonDownload.Command = null;
      this.buttonDownload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonDownload.Image = Resources.Icon_Download;
      this.buttonDownload.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.buttonDownload.Location = new System.Drawing.Point(12, 192);
      this.buttonDownload.MouseDownCommand = null;
      this.buttonDownload.MouseUpCommand = null;
      this.buttonDownload.Name = "buttonDownload";
      this.buttonDownload.Size = new System.Drawing.Size(334, 75);
      this.buttonDownload.TabIndex = 2;
      this.buttonDownload.Text = "Download";
      this.buttonDownload.UseVisualStyleBackColor = true;
      this.buttonDownload.Click += new EventHandler(buttonDownload_Click);
      // 
      // buttonSync
      // 
      this.buttonSync.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonSync.Command = null;
      this.buttonSync.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonSync.Image = Resources.Icon_Sync;
      this.buttonSync.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.buttonSync.Location = new System.Drawing.Point(12, 273);
      this.buttonSync.MouseDownCommand = null;
      this.buttonSync.MouseUpCommand = null;
      this.buttonSync.Name = "buttonSync";
      this.buttonSync.Size = new System.Drawing.Size(334, 75);
      this.buttonSync.TabIndex = 3;
      this.buttonSync.Text = "Sync";
      this.buttonSync.UseVisualStyleBackColor = true;
      this.buttonSync.Click += new EventHandler(buttonSync_Click);
      // 
      // labelInformation
      // 
      this.labelInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.labelInformation.DisplayFormat.ReadOnly = false;
      this.labelInformation.Location = new System.Drawing.Point(12, 63);
      this.labelInformation.Name = "labelInformation";
      this.labelInformation.Size = new System.Drawing.Size(334, 45);
      this.labelInformation.TabIndex = 3;
      this.labelInformation.Text = "Bevor das TORNETOR die Gerätesteuerung übernehmen kann, ist eine Synchronisation zwisc" +
          "hen Gerät und Projekt durchzuführen.";
      this.labelInformation.TextVarLink = null;
      this.labelInformation.TextWrap = true;
      // 
      // SynchronizationDialog
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.CancelButton = this.buttonCancel;
      this.ClientSize = new System.Drawing.Size(358, 389);
      this.Controls.Add(this.labelInformation);
      this.Controls.Add(this.buttonSync);
      this.Controls.Add(this.buttonDownload);
      this.Controls.Add(this.buttonUpload);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.labelSeparatorTop);
      this.Controls.Add(this.panelTop);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "SynchronizationDialog";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Projekt mit Gerät synchronisieren";
      this.panelTop.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
