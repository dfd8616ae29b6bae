/*
 * Asks the user which network interface's IP address to use after an IP address change: NIC1, NIC2
 * or none. The static ShowIpConfigurationDialog shows the dialog modally, disposes it and returns
 * the enum choice. InitSP fills the texts, inserting each interface's current IP address into its
 * radio button label, and disables NIC2 when that interface is inactive. The OK button records the
 * checked option and closes the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.Common.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms
{
    public class InterfaceIpConfigurationDialog : CmxrBaseDialog
    {
        public enum IpConfigurationDialogResult
        {
            NIC1,
            NIC2,
            NONE
        }

        private Zallevia.EditorSDK.Forms.GroupBox groupBoxIp;
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonNIC1;
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonNIC2;
        private Zallevia.EditorSDK.Forms.Button buttonOK;
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonNone;
        private Zallevia.EditorSDK.Forms.Label labelDescription;

        /// <summary>
        /// The result starts as NIC1 and is only replaced when OK is clicked, so NIC1 is returned
        /// if the dialog closes any other way.
        /// </summary>
        IpConfigurationDialogResult result = IpConfigurationDialogResult.NIC1;

        private System.ComponentModel.IContainer components = null;

        public InterfaceIpConfigurationDialog()
        {
            InitializeComponent();
        }

        public static IpConfigurationDialogResult ShowIpConfigurationDialog(Control owner, IEditorServiceProvider serviceProvider)
        {
            using (InterfaceIpConfigurationDialog dlg = new InterfaceIpConfigurationDialog())
            {
                dlg.ServiceProvider = serviceProvider;
                DialogResult DlgResult = dlg.ShowDialog();

                // The value is read before the using block disposes the dialog; the standard
                // DialogResult is not used.
                return dlg.result;
            }
        }

        /// <summary>
        /// Initializes the dialog.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            this.labelDescription.TranslationKey = this.Translations.IPAddressChangedMessage.ID;
            // The translated text is a format string whose {0} receives NIC1's IP address,
            // rendered with the "IP" format of VariantFormat.DefaultFormat.
            this.radioButtonNIC1.Text = string.Format(this.Translations.DialogCodesysIpConfigRadioButtonNIC1.TranslatedMsg, string.Format(VariantFormat.DefaultFormat, "{0:IP}", Params.Cmxr.Configuration.CpuParameters.NIC1.IpAddress.Value));
            this.radioButtonNIC2.Text = string.Format(this.Translations.DialogCodesysIpConfigRadioButtonNIC2.TranslatedMsg, string.Format(VariantFormat.DefaultFormat, "{0:IP}", Params.Cmxr.Configuration.CpuParameters.NIC2.IpAddress.Value));
            this.groupBoxIp.TranslationKey = this.Translations.DialogCodesysIpConfigGroupBoxIp.ID;
            this.radioButtonNone.TranslationKey = this.Translations.DialogCodesysIpConfigRadioButtonNONE.ID;
            this.buttonOK.TranslationKey = this.Translations.CommunicationSettingsDialogButtonOk.ID;

            this.Text = this.Translations.IPAddressChangedTitle.TranslatedMsg;

            // When NIC2 is inactive, its option stays visible but cannot be chosen.
            if (!Params.Cmxr.Configuration.CpuParameters.NIC2Active.Value)
            {
                radioButtonNIC2.Enabled = false;
            }

        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (radioButtonNIC1.Checked)
            {
                result = IpConfigurationDialogResult.NIC1;
            }
            else if (radioButtonNIC2.Checked)
            {
                result = IpConfigurationDialogResult.NIC2;
            }
            else
            {
                // This branch is taken when the None option is checked, and also when no option is
                // checked at all.
                result = IpConfigurationDialogResult.NONE;
            }

            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxIp = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.radioButtonNone = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.radioButtonNIC2 = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.radioButtonNIC1 = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.buttonOK = new Zallevia.EditorSDK.Forms.Button();
            this.labelDescription = new Zallevia.EditorSDK.Forms.Label();
            this.groupBoxIp.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxIp
            // 
            this.groupBoxIp.ComponentsEnabled = true;
            this.groupBoxIp.Controls.Add(this.radioButtonNone);
            this.groupBoxIp.Controls.Add(this.radioButtonNIC2);
            this.groupBoxIp.Controls.Add(this.radioButtonNIC1);
            this.groupBoxIp.Location = new System.Drawing.Point(15, 88);
            this.groupBoxIp.Name = "groupBoxIp";
            this.groupBoxIp.Size = new System.Drawing.Size(354, 113);
            this.groupBoxIp.TabIndex = 1;
            this.groupBoxIp.TabStop = false;
            this.groupBoxIp.Text = "groupBoxIp";
            this.groupBoxIp.TranslationKey = null;
            // 
            // radioButtonNone
            // 
            this.radioButtonNone.AutoSize = true;
            this.radioButtonNone.Location = new System.Drawing.Point(23, 77);
            this.radioButtonNone.Name = "radioButtonNone";
            this.radioButtonNone.Size = new System.Drawing.Size(105, 17);
            this.radioButtonNone.TabIndex = 2;
            this.radioButtonNone.TabStop = true;
            this.radioButtonNone.Text = "radioButtonNone";
            this.radioButtonNone.TranslationKey = null;
            this.radioButtonNone.UseVisualStyleBackColor = true;
            // 
            // radioButtonNIC2
            // 
            this.radioButtonNIC2.AutoSize = true;
            this.radioButtonNIC2.Location = new System.Drawing.Point(23, 53);
            this.radioButtonNIC2.Name = "radioButtonNIC2";
            this.radioButtonNIC2.Size = new System.Drawing.Size(103, 17);
            this.radioButtonNIC2.TabIndex = 1;
            this.radioButtonNIC2.TabStop = true;
            this.radioButtonNIC2.Text = "radioButtonNIC2";
            this.radioButtonNIC2.TranslationKey = null;
            this.radioButtonNIC2.UseVisualStyleBackColor = true;
            // 
            // radioButtonNIC1
            // 
            this.radioButtonNIC1.AutoSize = true;
            this.radioButtonNIC1.Location = new System.Drawing.Point(23, 29);
            this.radioButtonNIC1.Name = "radioButtonNIC1";
            this.radioButtonNIC1.Size = new System.Drawing.Size(103, 17);
            this.radioButtonNIC1.TabIndex = 0;
            this.radioButtonNIC1.TabStop = true;
            this.radioButtonNIC1.Text = "radioButtonNIC1";
            this.radioButtonNIC1.TranslationKey = null;
            this.radioButtonNIC1.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Command = null;
            this.buttonOK.Location = new System.Drawing.Point(294, 207);
            this.buttonOK.MouseDownCommand = null;
            this.buttonOK.MouseUpCommand = null;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // labelDescription
            // 
            this.labelDescription.DisplayFormat.ReadOnly = false;
            this.labelDescription.Location = new System.Drawing.Point(12, 9);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(357, 76);
            this.labelDescription.TabIndex = 0;
            this.labelDescription.TextVarLink = null;
            this.labelDescription.TextWrap = true;
            // 
            // InterfaceIpConfigurationDialog
            // 
            this.ClientSize = new System.Drawing.Size(381, 243);
            this.ControlBox = false;
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBoxIp);
            this.Controls.Add(this.labelDescription);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "InterfaceIpConfigurationDialog";
            this.Text = "CoDeSys IP Configuration";
            this.groupBoxIp.ResumeLayout(false);
            this.groupBoxIp.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
