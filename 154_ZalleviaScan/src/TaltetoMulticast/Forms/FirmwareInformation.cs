/*
 * Shows the details of one firmware in read-only fields: its supported and unsupported device
 * types one per line, its release date and its description. SetFirmware clears every field first,
 * so passing null leaves them all empty. Every write goes through SetText, which moves the update
 * onto the control's UI thread when it is called from another thread.
 */
using System.Windows.Forms;
using Zallevia.Scan.TaltetoMulticast.Firmware;
using UserControl = Zallevia.EditorSDK.Forms.UserControl;
using TextBox = Zallevia.EditorSDK.Forms.TextBox;
using Label = Zallevia.EditorSDK.Forms.Label;

namespace Zallevia.Scan.TaltetoMulticast.Forms
{
    public class FirmwareInformation : UserControl
    {
        private System.ComponentModel.IContainer components;
        private TextBox unsupportedHardwareTypes;
        private Label unsupportedHardwareTypesLabel;
        private TextBox release;
        private Label releaseLabel;
        private TextBox firmwareInfo;
        private Label informationLabel;
        private TextBox supportedHardwareTypes;
        private Label hardwareTypesLabel;

        public FirmwareInformation()
        {
            InitializeComponent();

            InitializeHelpInfo();
        }

        /// <summary>
        /// All three help entries reuse the help file of the supported-types box, so changing that
        /// one value changes the others as well.
        /// </summary>
        private void InitializeHelpInfo()
        {
            supportedHardwareTypes.HelpInfo.HelpFile = "Dialog_FirmwareDownloader";
            supportedHardwareTypes.HelpInfo.Bookmark = "hardwareVersions";

            release.HelpInfo.HelpFile = supportedHardwareTypes.HelpInfo.HelpFile;
            release.HelpInfo.Bookmark = "release";

            firmwareInfo.HelpInfo.HelpFile = supportedHardwareTypes.HelpInfo.HelpFile;
            firmwareInfo.HelpInfo.Bookmark = "firmwareInformation";
        }

        private static void SetText(Control control, string text)
        {
            // From a worker thread the update is posted with BeginInvoke and returns before the
            // text changes, so code must not read Text straight after this call.
            if (control.InvokeRequired)
                control.BeginInvoke((MethodInvoker)delegate
                {
                    control.Text = text;
                });
            else
                control.Text = text;
        }

        private static void SetTextBoxText(string[] items, TextBox textBox)
        {
            string itemLines = "";

            SetText(textBox, "");

            // Each item gets CRLF after it, so ["A","B"] gives "A\r\nB\r\n" with a trailing line
            // break, and an empty array leaves the box empty.
            foreach (string item in items)
                itemLines += item + "\r\n";

            SetText(textBox, itemLines);
        }

        public void ClearFields()
        {
            SetText(supportedHardwareTypes, "");
            SetText(unsupportedHardwareTypes, "");
            SetText(release, "");
            SetText(firmwareInfo, "");
        }

        public void SetFirmware(FirmwareDescriptionWrapper firmware)
        {
            ClearFields();

            if (firmware == null)
                return;

            SetTextBoxText(firmware.SupportedTypes, supportedHardwareTypes);
            SetTextBoxText(firmware.UnsupportedTypes, unsupportedHardwareTypes);

            // Invariant culture keeps the date text the same whatever locale the machine uses.
            SetText(release, firmware.Date.ToString(System.Globalization.CultureInfo.InvariantCulture));
            SetText(firmwareInfo, firmware.Description);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.unsupportedHardwareTypes = new TextBox();
            this.unsupportedHardwareTypesLabel = new Label();
            this.release = new TextBox();
            this.releaseLabel = new Label();
            this.firmwareInfo = new TextBox();
            this.informationLabel = new Label();
            this.supportedHardwareTypes = new TextBox();
            this.hardwareTypesLabel = new Label();
            this.SuspendLayout();
            // 
            // unsupportedHardwareTypes
            // 
            this.unsupportedHardwareTypes.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this.unsupportedHardwareTypes.BackColor = System.Drawing.SystemColors.Control;
            this.unsupportedHardwareTypes.DisplayFormat.ReadOnly = false;
            this.unsupportedHardwareTypes.EditFormat.ReadOnly = false;
            this.unsupportedHardwareTypes.Location = new System.Drawing.Point(245, 0);
            this.unsupportedHardwareTypes.Margin = new Padding(0, 0, 0, 0);
            this.unsupportedHardwareTypes.Multiline = true;
            this.unsupportedHardwareTypes.Name = "unsupportedHardwareTypes";
            this.unsupportedHardwareTypes.ReadOnly = true;
            this.unsupportedHardwareTypes.ScrollBars = ScrollBars.Vertical;
            this.unsupportedHardwareTypes.Size = new System.Drawing.Size(90, 100);
            this.unsupportedHardwareTypes.TabIndex = 54;
            this.unsupportedHardwareTypes.TabStop = false;
            this.unsupportedHardwareTypes.ValueVarLink = null;
            // 
            // unsupportedHardwareTypesLabel
            // 
            this.unsupportedHardwareTypesLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this.unsupportedHardwareTypesLabel.DisplayFormat.ReadOnly = false;
            this.unsupportedHardwareTypesLabel.Location = new System.Drawing.Point(170, 0);
            this.unsupportedHardwareTypesLabel.Margin = new Padding(5, 0, 0, 0);
            this.unsupportedHardwareTypesLabel.Name = "unsupportedHardwareTypesLabel";
            this.unsupportedHardwareTypesLabel.Size = new System.Drawing.Size(75, 100);
            this.unsupportedHardwareTypesLabel.TabIndex = 53;
            this.unsupportedHardwareTypesLabel.Text = "Nicht unterstützte Gerätetypen:";
            this.unsupportedHardwareTypesLabel.TextVarLink = null;
            this.unsupportedHardwareTypesLabel.TextWrap = true;
            this.unsupportedHardwareTypesLabel.TranslationKey = "UnsupportedHardwareTypes:";
            // 
            // release
            // 
            this.release.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.release.BackColor = System.Drawing.SystemColors.Control;
            this.release.DisplayFormat.ReadOnly = false;
            this.release.EditFormat.ReadOnly = false;
            this.release.Location = new System.Drawing.Point(415, 0);
            this.release.Margin = new Padding(0);
            this.release.Name = "release";
            this.release.ReadOnly = true;
            this.release.Size = new System.Drawing.Size(385, 20);
            this.release.TabIndex = 52;
            this.release.TabStop = false;
            this.release.ToolTipText = "The production date of the firmware.";
            this.release.Translate = true;
            this.release.ValueVarLink = null;
            // 
            // releaseLabel
            // 
            this.releaseLabel.DisplayFormat.ReadOnly = false;
            this.releaseLabel.Location = new System.Drawing.Point(340, 0);
            this.releaseLabel.Margin = new Padding(5, 0, 0, 0);
            this.releaseLabel.Name = "releaseLabel";
            this.releaseLabel.Size = new System.Drawing.Size(75, 20);
            this.releaseLabel.TabIndex = 51;
            this.releaseLabel.Text = "Datum:";
            this.releaseLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.releaseLabel.TextVarLink = null;
            this.releaseLabel.TranslationKey = "Date:";
            // 
            // firmwareInfo
            // 
            this.firmwareInfo.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.firmwareInfo.BackColor = System.Drawing.SystemColors.Control;
            this.firmwareInfo.DisplayFormat.ReadOnly = false;
            this.firmwareInfo.EditFormat.ReadOnly = false;
            this.firmwareInfo.Location = new System.Drawing.Point(415, 25);
            this.firmwareInfo.Margin = new Padding(0, 5, 0, 0);
            this.firmwareInfo.Multiline = true;
            this.firmwareInfo.Name = "firmwareInfo";
            this.firmwareInfo.ReadOnly = true;
            this.firmwareInfo.Size = new System.Drawing.Size(385, 75);
            this.firmwareInfo.TabIndex = 50;
            this.firmwareInfo.TabStop = false;
            this.firmwareInfo.ToolTipText = "The release information about the current selected firmware.";
            this.firmwareInfo.Translate = true;
            this.firmwareInfo.ValueVarLink = null;
            // 
            // informationLabel
            // 
            this.informationLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this.informationLabel.DisplayFormat.ReadOnly = false;
            this.informationLabel.Location = new System.Drawing.Point(340, 24);
            this.informationLabel.Margin = new Padding(5, 5, 0, 0);
            this.informationLabel.Name = "informationLabel";
            this.informationLabel.Size = new System.Drawing.Size(75, 76);
            this.informationLabel.TabIndex = 49;
            this.informationLabel.Text = "Release- Information:";
            this.informationLabel.TextVarLink = null;
            this.informationLabel.TextWrap = true;
            this.informationLabel.TranslationKey = "Release-Information:";
            // 
            // supportedHardwareTypes
            // 
            this.supportedHardwareTypes.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this.supportedHardwareTypes.BackColor = System.Drawing.SystemColors.Control;
            this.supportedHardwareTypes.DisplayFormat.ReadOnly = false;
            this.supportedHardwareTypes.EditFormat.ReadOnly = false;
            this.supportedHardwareTypes.Location = new System.Drawing.Point(75, 0);
            this.supportedHardwareTypes.Margin = new Padding(0, 0, 0, 0);
            this.supportedHardwareTypes.Multiline = true;
            this.supportedHardwareTypes.Name = "supportedHardwareTypes";
            this.supportedHardwareTypes.ReadOnly = true;
            this.supportedHardwareTypes.ScrollBars = ScrollBars.Vertical;
            this.supportedHardwareTypes.Size = new System.Drawing.Size(90, 100);
            this.supportedHardwareTypes.TabIndex = 47;
            this.supportedHardwareTypes.TabStop = false;
            this.supportedHardwareTypes.ValueVarLink = null;
            // 
            // hardwareTypesLabel
            // 
            this.hardwareTypesLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this.hardwareTypesLabel.DisplayFormat.ReadOnly = false;
            this.hardwareTypesLabel.Location = new System.Drawing.Point(0, 0);
            this.hardwareTypesLabel.Margin = new Padding(0, 0, 0, 0);
            this.hardwareTypesLabel.Name = "hardwareTypesLabel";
            this.hardwareTypesLabel.Size = new System.Drawing.Size(75, 100);
            this.hardwareTypesLabel.TabIndex = 45;
            this.hardwareTypesLabel.Text = "Unterstützte Gerätetypen:";
            this.hardwareTypesLabel.TextVarLink = null;
            this.hardwareTypesLabel.TextWrap = true;
            this.hardwareTypesLabel.TranslationKey = "Device-Types:";
            // 
            // FirmwareInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.unsupportedHardwareTypes);
            this.Controls.Add(this.unsupportedHardwareTypesLabel);
            this.Controls.Add(this.release);
            this.Controls.Add(this.releaseLabel);
            this.Controls.Add(this.firmwareInfo);
            this.Controls.Add(this.informationLabel);
            this.Controls.Add(this.supportedHardwareTypes);
            this.Controls.Add(this.hardwareTypesLabel);
            this.Name = "FirmwareInformation";
            this.Size = new System.Drawing.Size(800, 100);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
