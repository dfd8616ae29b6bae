/*
 * Shows the release data of a firmware archive picked in the base open-file dialog and accepts the
 * archive only when its description is valid. Each time the chosen file changes, OnFileNameChanged
 * resets FileName and the text boxes, extracts FirmwareDescription.xml into the temp folder, then
 * reads it through FirmwareDescriptionWrapper and fills the read-only boxes. FileName is set back
 * to the chosen file only at the end of that path, so a failed extraction or an invalid
 * description leaves it empty.
 */
using System;
using System.IO;
using Zallevia.EditorSDK;
using Zallevia.Scan.Utils;
using Zallevia.Scan.Forms;
using Zallevia.Scan.TaltetoMulticast.Firmware;

namespace Zallevia.Scan.TaltetoMulticast.Forms
{
    /// <summary>
    /// This class implements the open file options dialog.
    /// </summary>
    public partial class OpenFirmwareDialog : OpenFirmwareDialogBase
    {
        /// <summary>
        /// Container for designer-created components; it is released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Zallevia.EditorSDK.Forms.Label releaseDateLabel;
        private Zallevia.EditorSDK.Forms.Label firmwareInformationLabel;
        private Zallevia.EditorSDK.Forms.TextBox releaseDate;
        private Zallevia.EditorSDK.Forms.Label releaseVersionLabel;
        private Zallevia.EditorSDK.Forms.TextBox releaseVersion;
        private Zallevia.EditorSDK.Forms.Label releaseDescriptionLabel;
        private Zallevia.EditorSDK.Forms.TextBox releaseDescription;
        private Zallevia.EditorSDK.Forms.Label supportedTypesLabel;
        private Zallevia.EditorSDK.Forms.TextBox supportedTypes;
        private Zallevia.EditorSDK.Forms.TextBox unsupportedTypes;
        private Zallevia.EditorSDK.Forms.Label unsupportedTypesLabel;

        /// <summary>
        /// Initializes a new instance of the <see cref="OpenFirmwareDialog"/> class.
        /// </summary>
        /// <param name="serviceProvider">The service provider.</param>
        public OpenFirmwareDialog(IEditorServiceProvider serviceProvider)
            : base()
        {
            InitializeComponent();

            Zallevia.EditorSDK.Forms.UserControl.SetServiceProvider(this, serviceProvider);

            // Starts with empty boxes so no firmware data is shown before a file is picked.
            ClearTextBoxes();            
        }

        /// <summary>
        /// Called when the file name has changed.
        /// </summary>
        /// <param name="sender">The delegate.</param>
        /// <param name="fileName">The new file name</param>
        protected override void OnFileNameChanged(System.Windows.Forms.IWin32Window sender, string fileName)
        {
            // Clearing FileName first means every early exit below leaves the dialog without an
            // accepted file.
            FileName = ""; //don't allow firmware being blinked
            // The type lists are built by appending, so the boxes must be emptied before the new
            // text is added.
            ClearTextBoxes();

            //use the temp directory as target
            string sourceTmpDir = Path.GetTempPath();
            string zipInName = @"FirmwareDescription.xml";

            // Overwrite lets a description left in the temp folder by an earlier pick be replaced
            // by the new one.
            ZipWrapper.Option option = new ZipWrapper.Option();
            option.Quiet = true;
            option.Recursive = false;
            option.Overwrite = true;

            //Extraxt the firmware description into our temp directory
            if (ZipWrapper.Extract(fileName, sourceTmpDir, zipInName, option) == string.Empty)
            {
                //Create a firmware description wrapper which is linked to the extracted firmware description
                FirmwareDescriptionWrapper description = new FirmwareDescriptionWrapper(FirmwareHandler.FirmwareDescriptionPath);

                // An invalid description leaves all fields empty and FileName unset.
                if (description.IsValid)
                {
                    this.releaseDate.Text = description.Date.ToString();
                    this.releaseVersion.Text = description.Version;
                    this.releaseDescription.Text = description.Description;
                    foreach (string item in description.SupportedTypes)
                    {
                        // Each type goes on its own line, e.g. the types A and B give
                        // "A\r\nB\r\n".
                        this.supportedTypes.Text += item + "\r\n";
                    }

                    foreach (string item in description.UnsupportedTypes)
                    {
                        this.unsupportedTypes.Text += item + "\r\n";
                    }

                    // Only this point sets FileName again, after all fields are filled.
                    FileName = fileName; //accept firmware being blinked
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only when disposing is true, i.e. when called from Dispose()
            // rather than from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// This method is used to initialize the component.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.releaseDateLabel = new Zallevia.EditorSDK.Forms.Label();
            this.firmwareInformationLabel = new Zallevia.EditorSDK.Forms.Label();
            this.releaseDate = new Zallevia.EditorSDK.Forms.TextBox();
            this.releaseVersionLabel = new Zallevia.EditorSDK.Forms.Label();
            this.releaseVersion = new Zallevia.EditorSDK.Forms.TextBox();
            this.releaseDescriptionLabel = new Zallevia.EditorSDK.Forms.Label();
            this.releaseDescription = new Zallevia.EditorSDK.Forms.TextBox();
            this.supportedTypesLabel = new Zallevia.EditorSDK.Forms.Label();
            this.supportedTypes = new Zallevia.EditorSDK.Forms.TextBox();
            this.unsupportedTypes = new Zallevia.EditorSDK.Forms.TextBox();
            this.unsupportedTypesLabel = new Zallevia.EditorSDK.Forms.Label();
            this.SuspendLayout();
            // 
            // releaseDateLabel
            // 
            this.releaseDateLabel.Location = new System.Drawing.Point(3, 65);
            this.releaseDateLabel.Name = "releaseDateLabel";
            this.releaseDateLabel.Size = new System.Drawing.Size(50, 13);
            this.releaseDateLabel.TabIndex = 0;
            this.releaseDateLabel.Text = "Date";
            this.releaseDateLabel.TextVarLink = null;
            this.releaseDateLabel.TranslationKey = "Release date";
            // 
            // firmwareInformationLabel
            // 
            this.firmwareInformationLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.firmwareInformationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.firmwareInformationLabel.Location = new System.Drawing.Point(3, 40);
            this.firmwareInformationLabel.Name = "firmwareInformationLabel";
            this.firmwareInformationLabel.Size = new System.Drawing.Size(178, 13);
            this.firmwareInformationLabel.TabIndex = 1;
            this.firmwareInformationLabel.Text = "Firmware information";
            this.firmwareInformationLabel.TextVarLink = null;
            this.firmwareInformationLabel.TranslationKey = "FirmwareInformation";
            // 
            // releaseDate
            // 
            this.releaseDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.releaseDate.BackColor = System.Drawing.SystemColors.Control;
            this.releaseDate.Location = new System.Drawing.Point(59, 62);
            this.releaseDate.Name = "releaseDate";
            this.releaseDate.ReadOnly = true;
            this.releaseDate.Size = new System.Drawing.Size(122, 20);
            this.releaseDate.TabIndex = 2;
            this.releaseDate.TabStop = false;
            this.releaseDate.ValueVarLink = null;
            // 
            // releaseVersionLabel
            // 
            this.releaseVersionLabel.Location = new System.Drawing.Point(3, 90);
            this.releaseVersionLabel.Name = "releaseVersionLabel";
            this.releaseVersionLabel.Size = new System.Drawing.Size(50, 13);
            this.releaseVersionLabel.TabIndex = 3;
            this.releaseVersionLabel.Text = "Version";
            this.releaseVersionLabel.TextVarLink = null;
            this.releaseVersionLabel.TranslationKey = "Release version";
            // 
            // releaseVersion
            // 
            this.releaseVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.releaseVersion.BackColor = System.Drawing.SystemColors.Control;
            this.releaseVersion.Location = new System.Drawing.Point(59, 87);
            this.releaseVersion.Name = "releaseVersion";
            this.releaseVersion.ReadOnly = true;
            this.releaseVersion.Size = new System.Drawing.Size(122, 20);
            this.releaseVersion.TabIndex = 4;
            this.releaseVersion.TabStop = false;
            this.releaseVersion.ValueVarLink = null;
            // 
            // releaseDescriptionLabel
            // 
            this.releaseDescriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.releaseDescriptionLabel.Location = new System.Drawing.Point(3, 115);
            this.releaseDescriptionLabel.Name = "releaseDescriptionLabel";
            this.releaseDescriptionLabel.Size = new System.Drawing.Size(178, 13);
            this.releaseDescriptionLabel.TabIndex = 5;
            this.releaseDescriptionLabel.Text = "Release description";
            this.releaseDescriptionLabel.TextVarLink = null;
            this.releaseDescriptionLabel.TranslationKey = "Release description";
            // 
            // releaseDescription
            // 
            this.releaseDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.releaseDescription.BackColor = System.Drawing.SystemColors.Control;
            this.releaseDescription.Location = new System.Drawing.Point(6, 131);
            this.releaseDescription.Multiline = true;
            this.releaseDescription.Name = "releaseDescription";
            this.releaseDescription.ReadOnly = true;
            this.releaseDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.releaseDescription.Size = new System.Drawing.Size(175, 40);
            this.releaseDescription.TabIndex = 7;
            this.releaseDescription.TabStop = false;
            this.releaseDescription.ValueVarLink = null;
            // 
            // supportedTypesLabel
            // 
            this.supportedTypesLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.supportedTypesLabel.Location = new System.Drawing.Point(3, 180);
            this.supportedTypesLabel.Name = "supportedTypesLabel";
            this.supportedTypesLabel.Size = new System.Drawing.Size(178, 13);
            this.supportedTypesLabel.TabIndex = 8;
            this.supportedTypesLabel.Text = "Supported types";
            this.supportedTypesLabel.TextVarLink = null;
            this.supportedTypesLabel.TranslationKey = "Supported types";
            // 
            // supportedTypes
            // 
            this.supportedTypes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.supportedTypes.BackColor = System.Drawing.SystemColors.Control;
            this.supportedTypes.Location = new System.Drawing.Point(6, 196);
            this.supportedTypes.Multiline = true;
            this.supportedTypes.Name = "supportedTypes";
            this.supportedTypes.ReadOnly = true;
            this.supportedTypes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.supportedTypes.Size = new System.Drawing.Size(175, 40);
            this.supportedTypes.TabIndex = 9;
            this.supportedTypes.TabStop = false;
            this.supportedTypes.ValueVarLink = null;
            // 
            // unsupportedTypes
            // 
            this.unsupportedTypes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.unsupportedTypes.BackColor = System.Drawing.SystemColors.Control;
            this.unsupportedTypes.Location = new System.Drawing.Point(6, 261);
            this.unsupportedTypes.Multiline = true;
            this.unsupportedTypes.Name = "unsupportedTypes";
            this.unsupportedTypes.ReadOnly = true;
            this.unsupportedTypes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.unsupportedTypes.Size = new System.Drawing.Size(175, 40);
            this.unsupportedTypes.TabIndex = 11;
            this.unsupportedTypes.TabStop = false;
            this.unsupportedTypes.ValueVarLink = null;
            // 
            // unsupportedTypesLabel
            // 
            this.unsupportedTypesLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.unsupportedTypesLabel.Location = new System.Drawing.Point(3, 245);
            this.unsupportedTypesLabel.Name = "unsupportedTypesLabel";
            this.unsupportedTypesLabel.Size = new System.Drawing.Size(178, 13);
            this.unsupportedTypesLabel.TabIndex = 10;
            this.unsupportedTypesLabel.Text = "Unsupported types";
            this.unsupportedTypesLabel.TextVarLink = null;
            this.unsupportedTypesLabel.TranslationKey = "Unsupported types";
            // 
            // OpenFirmwareDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.unsupportedTypes);
            this.Controls.Add(this.unsupportedTypesLabel);
            this.Controls.Add(this.supportedTypes);
            this.Controls.Add(this.supportedTypesLabel);
            this.Controls.Add(this.releaseDescription);
            this.Controls.Add(this.releaseDescriptionLabel);
            this.Controls.Add(this.releaseVersion);
            this.Controls.Add(this.releaseVersionLabel);
            this.Controls.Add(this.releaseDate);
            this.Controls.Add(this.firmwareInformationLabel);
            this.Controls.Add(this.releaseDateLabel);
            this.Name = "OpenFirmwareDialog";
            this.Size = new System.Drawing.Size(184, 384);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
