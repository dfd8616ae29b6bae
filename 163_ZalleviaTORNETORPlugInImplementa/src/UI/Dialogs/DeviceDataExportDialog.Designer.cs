using System.Windows.Forms;
using Zallevia.EditorSDK.Forms;
using Button = Zallevia.EditorSDK.Forms.Button;
using ComboBox = Zallevia.EditorSDK.Forms.ComboBox;
using Panel = Zallevia.EditorSDK.Forms.Panel;
using ListBox = Zallevia.EditorSDK.Forms.ListBox;
using GroupBox = Zallevia.EditorSDK.Forms.GroupBox;
using TextBox = Zallevia.EditorSDK.Forms.TextBox;
using Label = Zallevia.EditorSDK.Forms.Label;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs
{
    partial class DeviceDataExportDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonExport = new Zallevia.EditorSDK.Forms.Button();
            this.buttonCancel = new Zallevia.EditorSDK.Forms.Button();
            this.listBoxExportFormats = new Zallevia.EditorSDK.Forms.ListBox();
            this.groupBoxFormatDescription = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.textBoxDescription = new Zallevia.EditorSDK.Forms.TextBox();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.textBoxComment = new Zallevia.EditorSDK.Forms.TextBox();
            this.labelComment = new Zallevia.EditorSDK.Forms.Label();
            this.labelChooseFormat = new Zallevia.EditorSDK.Forms.Label();
            this.panelTop = new Zallevia.EditorSDK.Forms.Panel();
            this.labelHeaderDivider = new System.Windows.Forms.Label();
            this.labelComponent = new Zallevia.EditorSDK.Forms.Label();
            this.buttonHelp = new Zallevia.EditorSDK.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxFormatDescription.SuspendLayout();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonExport
            // 
            this.buttonExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonExport.Command = null;
            this.buttonExport.Location = new System.Drawing.Point(268, 366);
            this.buttonExport.MouseDownCommand = null;
            this.buttonExport.MouseUpCommand = null;
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(94, 23);
            this.buttonExport.TabIndex = 5;
            this.buttonExport.Text = "Exportieren";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Command = null;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(368, 366);
            this.buttonCancel.MouseDownCommand = null;
            this.buttonCancel.MouseUpCommand = null;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(94, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Abbrechen";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // listBoxExportFormats
            // 
            this.listBoxExportFormats.FormattingEnabled = true;
            this.listBoxExportFormats.Location = new System.Drawing.Point(12, 88);
            this.listBoxExportFormats.Name = "listBoxExportFormats";
            this.listBoxExportFormats.ServiceProvider = null;
            this.listBoxExportFormats.Size = new System.Drawing.Size(213, 82);
            this.listBoxExportFormats.TabIndex = 6;
            this.listBoxExportFormats.SelectedIndexChanged += new System.EventHandler(this.listBoxExportFormats_SelectedIndexChanged);
            // 
            // groupBoxFormatDescription
            // 
            this.groupBoxFormatDescription.ComponentsEnabled = true;
            this.groupBoxFormatDescription.Controls.Add(this.textBoxDescription);
            this.groupBoxFormatDescription.Location = new System.Drawing.Point(12, 176);
            this.groupBoxFormatDescription.Name = "groupBoxFormatDescription";
            this.groupBoxFormatDescription.Size = new System.Drawing.Size(447, 184);
            this.groupBoxFormatDescription.TabIndex = 7;
            this.groupBoxFormatDescription.TabStop = false;
            this.groupBoxFormatDescription.Text = "Beschreibung";
            this.groupBoxFormatDescription.TranslationKey = null;
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxDescription.DisplayFormat.ReadOnly = false;
            this.textBoxDescription.EditFormat.ReadOnly = false;
            this.textBoxDescription.Location = new System.Drawing.Point(7, 19);
            this.textBoxDescription.Multiline = true;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.ReadOnly = true;
            this.textBoxDescription.Size = new System.Drawing.Size(434, 159);
            this.textBoxDescription.TabIndex = 0;
            this.textBoxDescription.TabStop = false;
            this.textBoxDescription.Translate = true;
            this.textBoxDescription.ValueVarLink = null;
            // 
            // textBoxComment
            // 
            this.textBoxComment.DisplayFormat.ReadOnly = false;
            this.textBoxComment.EditFormat.ReadOnly = false;
            this.textBoxComment.Location = new System.Drawing.Point(232, 88);
            this.textBoxComment.MaxLength = 128;
            this.textBoxComment.Multiline = true;
            this.textBoxComment.Name = "textBoxComment";
            this.textBoxComment.Size = new System.Drawing.Size(227, 82);
            this.textBoxComment.TabIndex = 8;
            this.textBoxComment.ValueVarLink = null;
            this.textBoxComment.TextChanged += new System.EventHandler(this.textBoxComment_TextChanged);
            this.textBoxComment.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxComment_Validating);
            // 
            // labelComment
            // 
            this.labelComment.AutoSize = true;
            this.labelComment.DisplayFormat.ReadOnly = false;
            this.labelComment.Location = new System.Drawing.Point(229, 70);
            this.labelComment.Name = "labelComment";
            this.labelComment.Size = new System.Drawing.Size(157, 13);
            this.labelComment.TabIndex = 9;
            this.labelComment.Text = "Kommentar (max. 128 Zeichen):";
            this.labelComment.TextVarLink = null;
            // 
            // labelChooseFormat
            // 
            this.labelChooseFormat.AutoSize = true;
            this.labelChooseFormat.DisplayFormat.ReadOnly = false;
            this.labelChooseFormat.Location = new System.Drawing.Point(12, 70);
            this.labelChooseFormat.Name = "labelChooseFormat";
            this.labelChooseFormat.Size = new System.Drawing.Size(106, 13);
            this.labelChooseFormat.TabIndex = 10;
            this.labelChooseFormat.Text = "Exportformat wählen:";
            this.labelChooseFormat.TextVarLink = null;
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.White;
            this.panelTop.Controls.Add(this.labelHeaderDivider);
            this.panelTop.Controls.Add(this.labelComponent);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(471, 60);
            this.panelTop.TabIndex = 15;
            // 
            // labelHeaderDivider
            // 
            this.labelHeaderDivider.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelHeaderDivider.Location = new System.Drawing.Point(0, 59);
            this.labelHeaderDivider.Name = "labelHeaderDivider";
            this.labelHeaderDivider.Size = new System.Drawing.Size(472, 2);
            this.labelHeaderDivider.TabIndex = 16;
            // 
            // labelComponent
            // 
            this.labelComponent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelComponent.BackColor = System.Drawing.Color.Transparent;
            this.labelComponent.DisplayFormat.ReadOnly = false;
            this.labelComponent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelComponent.Location = new System.Drawing.Point(12, 9);
            this.labelComponent.Name = "labelComponent";
            this.labelComponent.Size = new System.Drawing.Size(450, 40);
            this.labelComponent.TabIndex = 13;
            this.labelComponent.Text = "ExportDialog";
            this.labelComponent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelComponent.TextVarLink = null;
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonHelp.Command = null;
            this.buttonHelp.Location = new System.Drawing.Point(12, 366);
            this.buttonHelp.MouseDownCommand = null;
            this.buttonHelp.MouseUpCommand = null;
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(75, 23);
            this.buttonHelp.TabIndex = 16;
            this.buttonHelp.Text = "Hilfe";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // DeviceDataExportDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(471, 397);
            this.Controls.Add(this.listBoxExportFormats);
            this.Controls.Add(this.textBoxComment);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.labelChooseFormat);
            this.Controls.Add(this.labelComment);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonExport);
            this.Controls.Add(this.groupBoxFormatDescription);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceDataExportDialog";
            this.ShowIcon = false;
            this.Text = "Gerätedaten exportieren";
            this.groupBoxFormatDescription.ResumeLayout(false);
            this.groupBoxFormatDescription.PerformLayout();
            this.panelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion

        private string deviceName;
        private Button buttonExport;
        private Button buttonCancel;
        private ListBox listBoxExportFormats;
        private GroupBox groupBoxFormatDescription;
        private TextBox textBoxDescription;
        private SaveFileDialog saveFileDialog;
        private TextBox textBoxComment;
        private Label labelComment;
        private Label labelChooseFormat;
        private Panel panelTop;
        private Label labelComponent;
        private System.Windows.Forms.Label labelHeaderDivider;
        private Button buttonHelp;
        private ErrorProvider errorProvider;
    }
}
