/*
 * Shows a modal warning that a change will reset the listed pages to default values, and asks the
 * user to confirm with OK or cancel. Callers use the static ShowDialog, which builds the form,
 * fills the bullet list from translated keys, grows the height to fit, and returns the user's
 * DialogResult. When the service provider is set, InitSP runs in a fixed order: first it sets the
 * help bookmarks, then it runs the base setup, then it sets the translated title and the
 * translation keys. OnPaint draws a warning icon over the finished background.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives.Tools;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Tools;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using System.Text;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using Zallevia.TORNETOR.PlugInBase.Drives.Types;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs
{
    public class AskUserOperationModesDialog: CmmpAsDialog
    {
        private System.ComponentModel.IContainer components;
        private Zallevia.EditorSDK.Forms.Button buttonCancel;
        private Zallevia.EditorSDK.Forms.Button buttonOk;
        private Zallevia.EditorSDK.Forms.Label labelAffectedPages;
        private MessageUserControl warningControl;
        private Zallevia.EditorSDK.Forms.Label labelSeparatorTop;
        private Zallevia.EditorSDK.Forms.Label labelSeparatorBottom;
        private Zallevia.EditorSDK.Forms.Button buttonHelp;

        #region Init
        /// <summary>
        /// Initialisiert Komponenten
        /// </summary>
        public AskUserOperationModesDialog(IEditorServiceProvider serviceProvider)
        {
            InitializeComponent();

            this.ServiceProvider = serviceProvider;
        }
        #endregion Init

        #region Methods

        /// <summary>
        /// Sets the bookmarks before base.InitSP runs; the title and translation keys are assigned
        /// after it.
        /// </summary>
        protected override void InitSP()
        {
            SetBookmarks();

            base.InitSP();

            this.Text = Translations.AskUserDialogText.TranslatedMsg;

            //
            // Übersetzungs-Keys setzen
            //
            SetTranslationKeys();
        }
        #endregion

        #region OnPaint
        /// <summary>
        /// Base painting runs first, so the 32x32 warning icon at (12,12) is drawn on top of the
        /// background. DrawIconUnstretched keeps the icon at its native size.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Grafik "Warnungsicon" zeichnen
            base.OnPaint(e);

            Rectangle iconRect = new Rectangle(12, 12, 32, 32);
            Graphics g = e.Graphics;
            g.DrawIconUnstretched(SystemIcons.Warning, iconRect);
        }
        #endregion OnPaint

        #region Events

        /// <summary>
        /// The designer also gives this button DialogResult.OK; setting it here and closing ends
        /// ShowDialog with OK.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            Close();
        }
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }
        /// <summary>
        /// Opens help for this form; SetBookmarks chose the help file.
        /// </summary>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            ServiceProvider.Help.ShowHelp(this);
        }

        #endregion Events

        #region Dialog

        /// <summary>
        /// Übersetzt die im Dialog gezeigten Zeichenketten, sofern nicht vorab schon explizit erfolgt.
        /// </summary>
        protected void SetTranslationKeys()
        {
            // These keys replace the designer's fixed German warning text and button captions with
            // translated text.
            warningControl.MessageTranslationKey = Translations.AskUserOperationModesDialogTitle.ID;
            buttonOk.TranslationKey = Translations.AskUserDialogOk.ID;
            buttonCancel.TranslationKey = Translations.AskUserDialogCancel.ID;
            buttonHelp.TranslationKey = Translations.DialogButtonHelp.ID;
        }

        /// <summary>
        /// Legt die Bookmarks für kontextsensitive Hilfe fest
        /// </summary>
        protected void SetBookmarks()
        {
            // Uses the runtime type name as the help file, so a derived dialog would look up its
            // own help file.
            this.HelpInfo.HelpFile = this.GetType().Name;
            this.buttonOk.HelpInfo.Bookmark = "OK";
            this.buttonCancel.HelpInfo.Bookmark = "Cancel";
            buttonHelp.HelpInfo.Bookmark = "Help";
        }

        /// <summary>
        /// externe Methode zum Anzeigen des Dialogs
        /// </summary>
        public static DialogResult ShowDialog(IWin32Window owner, IEditorServiceProvider serviceProvider, List<string> affectResetDataTranslationKeys)
        {
            // The using block disposes the form after ShowDialog returns, so callers only receive
            // the DialogResult.
            using (AskUserOperationModesDialog dlg = new AskUserOperationModesDialog(serviceProvider))
            {
                StringBuilder sb = new StringBuilder("");
                // Each key becomes one line: a bullet, the translated text and a newline. For
                // example, keys A and B give "● A\n● B\n".
                for (int i=0; i < affectResetDataTranslationKeys.Count; i++)
                {
                    sb.Append("● ");
                    sb.Append(serviceProvider.TransTable.Translate(affectResetDataTranslationKeys[i]));
                    sb.Append(Environment.NewLine);
                }
                // The label has Translate set to false because this text is already translated
                // here.
                dlg.labelAffectedPages.Text = sb.ToString();

                // Adds 11 pixels per entry beyond the first. Three keys add 22 pixels, one key
                // adds nothing, and an empty list makes the form 11 pixels shorter.
                dlg.Size = new Size(dlg.Size.Width, dlg.Size.Height + (affectResetDataTranslationKeys.Count - 1) * 11);

                return dlg.ShowDialog(owner);
            }
        }

        #endregion

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // Disposes the designer's component container before the base form cleans up.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// AcceptButton and CancelButton map Enter and Escape to OK and Cancel. The warning
        /// control's German default text is later replaced by its translation key.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelAffectedPages = new Zallevia.EditorSDK.Forms.Label();
            this.buttonCancel = new Zallevia.EditorSDK.Forms.Button();
            this.buttonOk = new Zallevia.EditorSDK.Forms.Button();
            this.warningControl = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.MessageUserControl();
            this.labelSeparatorTop = new Zallevia.EditorSDK.Forms.Label();
            this.labelSeparatorBottom = new Zallevia.EditorSDK.Forms.Label();
            this.buttonHelp = new Zallevia.EditorSDK.Forms.Button();
            this.SuspendLayout();
            // 
            // labelAffectedPages
            // 
            this.labelAffectedPages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.labelAffectedPages.AutoSize = true;
            this.labelAffectedPages.DisplayFormat.ReadOnly = false;
            this.labelAffectedPages.Location = new System.Drawing.Point(19, 71);
            this.labelAffectedPages.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelAffectedPages.Name = "labelAffectedPages";
            this.labelAffectedPages.Size = new System.Drawing.Size(87, 13);
            this.labelAffectedPages.TabIndex = 3;
            this.labelAffectedPages.Text = "<Affected Page>";
            this.labelAffectedPages.TextVarLink = null;
            this.labelAffectedPages.TextWrap = true;
            this.labelAffectedPages.Translate = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Command = null;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(245, 102);
            this.buttonCancel.MouseDownCommand = null;
            this.buttonCancel.MouseUpCommand = null;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOk.Command = null;
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(164, 102);
            this.buttonOk.MouseDownCommand = null;
            this.buttonOk.MouseUpCommand = null;
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 3;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // warningControl
            // 
            this.warningControl.Command = null;
            this.warningControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.warningControl.LinkedVar = null;
            this.warningControl.Location = new System.Drawing.Point(0, 0);
            this.warningControl.MessageText = "Nach dieser Änderung werden die Werte der folgenden Seiten auf Standardwerte zurü" +
                "ckgesetzt:";
            this.warningControl.MessageTranslationKey = null;
            this.warningControl.MessageType = Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.MessageUserControl.MessageTypes.Warning;
            this.warningControl.Name = "warningControl";
            this.warningControl.Size = new System.Drawing.Size(332, 58);
            this.warningControl.TabIndex = 27;
            this.warningControl.Translate = true;
            // 
            // labelSeparatorTop
            // 
            this.labelSeparatorTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSeparatorTop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSeparatorTop.DisplayFormat.ReadOnly = false;
            this.labelSeparatorTop.Location = new System.Drawing.Point(0, 58);
            this.labelSeparatorTop.Name = "labelSeparatorTop";
            this.labelSeparatorTop.Size = new System.Drawing.Size(332, 2);
            this.labelSeparatorTop.TabIndex = 28;
            this.labelSeparatorTop.TextVarLink = null;
            // 
            // labelSeparatorBottom
            // 
            this.labelSeparatorBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSeparatorBottom.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSeparatorBottom.DisplayFormat.ReadOnly = false;
            this.labelSeparatorBottom.Location = new System.Drawing.Point(0, 97);
            this.labelSeparatorBottom.Name = "labelSeparatorBottom";
            this.labelSeparatorBottom.Size = new System.Drawing.Size(332, 2);
            this.labelSeparatorBottom.TabIndex = 29;
            this.labelSeparatorBottom.TextVarLink = null;
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonHelp.Command = null;
            this.buttonHelp.Location = new System.Drawing.Point(12, 102);
            this.buttonHelp.MouseDownCommand = null;
            this.buttonHelp.MouseUpCommand = null;
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(75, 23);
            this.buttonHelp.TabIndex = 30;
            this.buttonHelp.Text = "Help...";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // AskUserOperationModesDialog
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(332, 137);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.labelSeparatorBottom);
            this.Controls.Add(this.labelSeparatorTop);
            this.Controls.Add(this.labelAffectedPages);
            this.Controls.Add(this.warningControl);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AskUserOperationModesDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AskUserDialog";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        #endregion
    }
}
