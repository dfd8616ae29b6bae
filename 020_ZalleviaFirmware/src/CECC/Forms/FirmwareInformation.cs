/*
 * Shows the details of one firmware item in a read-only panel: supported device types, CPU and IO
 * hardware revisions, application types, release date and release text. A caller passes an item to
 * SetFirmwareItem, which clears every field, has FirmwareItemHelper fill lists of strings, splits
 * the first hardware version string into CPU and IO parts, and writes each into its text box. The
 * last item loaded is kept so that assigning a new ServiceProvider can run the same load again
 * with the new translation table. ClearFields can also be called alone to empty the panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK;
using Zallevia.Firmware.Base;
using Zallevia.Firmware.Base.Forms;
using Zallevia.FirmwareInterfaces;
using Zallevia.EditorSDK.Data;

using TextBox = Zallevia.EditorSDK.Forms.TextBox;
using Label = Zallevia.EditorSDK.Forms.Label;

namespace Zallevia.Firmware.CECC.Forms
{
    public class FirmwareInformation : Zallevia.EditorSDK.Forms.UserControl, IFirmwareItemInformation
    {
        /// <summary>
        /// Last item whose load finished without throwing; null before any load and after
        /// SetFirmwareItem(null).
        /// </summary>
        private IFirmwareItem firmwareItem;
        private TextBox hardwareCPUVersions;
        private Label hardwareVersionsLabel;
        private TextBox release;
        private Label releaseLabel;
        private TextBox firmwareInfo;
        private Label informationLabel;
        private TextBox softwareVersions;
        private TextBox hardwareTypes;
        private Label sofwareVersionsLabel;
        private Label hardwareTypesLabel;
        private System.ComponentModel.IContainer components = null;
        private TextBox hardwareIOVersions;
        private Label hardwareIOVersionsLabel;

        public FirmwareInformation()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the boxes this method reads.
            InitializeHelpInfo();
        }

        /// <summary>
        /// Points four boxes at bookmarks in one help file. The file name is set once on
        /// hardwareTypes and copied to the others, so changing it there changes it for all. The CPU
        /// and IO revision boxes get no help entry here.
        /// </summary>
        private void InitializeHelpInfo()
        {
            hardwareTypes.HelpInfo.HelpFile = "Dialog_FirmwareDownloader";
            hardwareTypes.HelpInfo.Bookmark = "hardwareVersions";

            softwareVersions.HelpInfo.HelpFile = hardwareTypes.HelpInfo.HelpFile;
            softwareVersions.HelpInfo.Bookmark = "softwareVersions";

            release.HelpInfo.HelpFile = hardwareTypes.HelpInfo.HelpFile;
            release.HelpInfo.Bookmark = "release";

            firmwareInfo.HelpInfo.HelpFile = hardwareTypes.HelpInfo.HelpFile;
            firmwareInfo.HelpInfo.Bookmark = "firmwareInformation";
        }

        #region IBaseControl Interface implementation

        /// <summary>
        /// Returns the control itself for callers that need it as a plain WinForms UserControl.
        /// </summary>
        public System.Windows.Forms.UserControl UserControl
        {
            get
            {
                return this;
            }
        }

        #endregion

        #region IFirmwareItemInformation Interface implementation

        /// <summary>
        /// Empties the six value boxes; the labels keep their text.
        /// </summary>
        public void ClearFields()
        {
            Helper.SetText(hardwareTypes, "");
            Helper.SetText(hardwareCPUVersions, "");
            Helper.SetText(hardwareIOVersions, "");
            Helper.SetText(softwareVersions, "");
            Helper.SetText(release, "");
            Helper.SetText(firmwareInfo, "");
        }

        public void SetFirmwareItem(IFirmwareItem firmwareItem)
        {
            ClearFields();

            // A null item clears the panel and drops the stored item, so a later ServiceProvider
            // change reloads nothing.
            if (firmwareItem == null)
            {
                this.firmwareItem = null;
                return;
            }


            ArrayList HardwareTypesStrings = new ArrayList();
            ArrayList HardwareVersionsStrings = new ArrayList();
            ArrayList SoftwareVersionsStrings = new ArrayList();

            // The helper fills the three lists from the item; the translation table is passed only
            // when a service provider is set, otherwise null.
            FirmwareItemHelper.GetFirmwareItemInformation(firmwareItem, HardwareTypesStrings, HardwareVersionsStrings, SoftwareVersionsStrings, ServiceProvider != null ? ServiceProvider.TransTable : null);
            String[] HardWareCPUVersions;
            String[] HardWareIOVersions;

            // Only the first hardware version string is split, and further entries are not shown.
            // Each part becomes a one-element array so it fits the list form SetTextBoxText takes.
            FirmwareItemHelper.ExtractVersions((string)HardwareVersionsStrings[0], out string hardWareCPUVersions, out string hardWareIOVersions);
            HardWareCPUVersions = new[] { hardWareCPUVersions };
            HardWareIOVersions = new[] { hardWareIOVersions };


            
            // ToArray(typeof(string)) copies the ArrayList into a string array and throws an
            // InvalidCastException if any entry is not a string.
            Helper.SetTextBoxText(
                new List<string>((string[])HardwareTypesStrings.ToArray(typeof(string))),
                hardwareTypes);
            Helper.SetTextBoxText(
                new List<string>(HardWareCPUVersions),
                hardwareCPUVersions);

            Helper.SetTextBoxText(
               new List<string>(HardWareIOVersions),
                hardwareIOVersions);

            Helper.SetTextBoxText(
                new List<string>((string[])SoftwareVersionsStrings.ToArray(typeof(string))),
                softwareVersions);

            // The invariant culture keeps the date text the same whatever the user's locale.
            Helper.SetText(release, firmwareItem.ReleaseDate.ToString(CultureInfo.InvariantCulture));
            // Only the English long text is shown, whatever translation table is set.
            Helper.SetText(firmwareInfo, firmwareItem.LongInfoTextEN);

            // The item is stored last, so a call that throws keeps the previous item for the next
            // reload.
            this.firmwareItem = firmwareItem;
        }
        #endregion

        #region IBaseControl Interface implementation

        public override IEditorServiceProvider ServiceProvider
        {
            get
            {
                return base.ServiceProvider;
            }
            set
            {
                base.ServiceProvider = value;

                // Setting the provider reloads the stored item so the labels pick up the new
                // translation table. The item is only stored after a successful load and reset by
                // a null item, so otherwise this call passes null and just clears the fields.
                if (ServiceProvider != null)
                    SetFirmwareItem(firmwareItem);
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// The designer container is disposed only on an explicit Dispose and only if it was
        /// created; the base class then releases the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            this.hardwareCPUVersions = new Zallevia.EditorSDK.Forms.TextBox();
            this.hardwareVersionsLabel = new Zallevia.EditorSDK.Forms.Label();
            this.release = new Zallevia.EditorSDK.Forms.TextBox();
            this.releaseLabel = new Zallevia.EditorSDK.Forms.Label();
            this.firmwareInfo = new Zallevia.EditorSDK.Forms.TextBox();
            this.informationLabel = new Zallevia.EditorSDK.Forms.Label();
            this.softwareVersions = new Zallevia.EditorSDK.Forms.TextBox();
            this.hardwareTypes = new Zallevia.EditorSDK.Forms.TextBox();
            this.sofwareVersionsLabel = new Zallevia.EditorSDK.Forms.Label();
            this.hardwareTypesLabel = new Zallevia.EditorSDK.Forms.Label();
            this.hardwareIOVersions = new Zallevia.EditorSDK.Forms.TextBox();
            this.hardwareIOVersionsLabel = new Zallevia.EditorSDK.Forms.Label();
            this.SuspendLayout();
            // 
            // hardwareCPUVersions
            // 
            this.hardwareCPUVersions.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.hardwareCPUVersions.BackColor = System.Drawing.SystemColors.Control;
            this.hardwareCPUVersions.DisplayFormat.ReadOnly = false;
            this.hardwareCPUVersions.EditFormat.ReadOnly = false;
            this.hardwareCPUVersions.Location = new System.Drawing.Point(230, 0);
            this.hardwareCPUVersions.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.hardwareCPUVersions.Multiline = true;
            this.hardwareCPUVersions.Name = "hardwareCPUVersions";
            this.hardwareCPUVersions.ReadOnly = true;
            this.hardwareCPUVersions.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.hardwareCPUVersions.Size = new System.Drawing.Size(75, 100);
            this.hardwareCPUVersions.TabIndex = 54;
            this.hardwareCPUVersions.TabStop = false;
            this.hardwareCPUVersions.ToolTipText = "The unique hardware identifiers the current selected firmware file supports.";
            this.hardwareCPUVersions.Translate = true;
            this.hardwareCPUVersions.ValueVarLink = null;
            // 
            // hardwareVersionsLabel
            // 
            this.hardwareVersionsLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.hardwareVersionsLabel.DisplayFormat.ReadOnly = false;
            this.hardwareVersionsLabel.Location = new System.Drawing.Point(155, 0);
            this.hardwareVersionsLabel.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.hardwareVersionsLabel.Name = "hardwareVersionsLabel";
            this.hardwareVersionsLabel.Size = new System.Drawing.Size(75, 100);
            this.hardwareVersionsLabel.TabIndex = 53;
            this.hardwareVersionsLabel.Text = "Unterstützte HW-CPU Revisionen:";
            this.hardwareVersionsLabel.TextVarLink = null;
            this.hardwareVersionsLabel.TextWrap = true;
            this.hardwareVersionsLabel.TranslationKey = "HW-CPU-Revs:";
            // 
            // release
            // 
            this.release.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.release.BackColor = System.Drawing.SystemColors.Control;
            this.release.DisplayFormat.ReadOnly = false;
            this.release.EditFormat.ReadOnly = false;
            this.release.Location = new System.Drawing.Point(695, 0);
            this.release.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.release.Name = "release";
            this.release.ReadOnly = true;
            this.release.Size = new System.Drawing.Size(105, 20);
            this.release.TabIndex = 52;
            this.release.TabStop = false;
            this.release.ToolTipText = "The production date of the firmware.";
            this.release.Translate = true;
            this.release.ValueVarLink = null;
            // 
            // releaseLabel
            // 
            this.releaseLabel.DisplayFormat.ReadOnly = false;
            this.releaseLabel.Location = new System.Drawing.Point(620, 0);
            this.releaseLabel.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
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
            this.firmwareInfo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.firmwareInfo.BackColor = System.Drawing.SystemColors.Control;
            this.firmwareInfo.DisplayFormat.ReadOnly = false;
            this.firmwareInfo.EditFormat.ReadOnly = false;
            this.firmwareInfo.Location = new System.Drawing.Point(695, 25);
            this.firmwareInfo.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.firmwareInfo.Multiline = true;
            this.firmwareInfo.Name = "firmwareInfo";
            this.firmwareInfo.ReadOnly = true;
            this.firmwareInfo.Size = new System.Drawing.Size(105, 75);
            this.firmwareInfo.TabIndex = 50;
            this.firmwareInfo.TabStop = false;
            this.firmwareInfo.ToolTipText = "The release information about the current selected firmware.";
            this.firmwareInfo.Translate = true;
            this.firmwareInfo.ValueVarLink = null;
            // 
            // informationLabel
            // 
            this.informationLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.informationLabel.DisplayFormat.ReadOnly = false;
            this.informationLabel.Location = new System.Drawing.Point(620, 25);
            this.informationLabel.Margin = new System.Windows.Forms.Padding(5, 5, 0, 0);
            this.informationLabel.Name = "informationLabel";
            this.informationLabel.Size = new System.Drawing.Size(75, 75);
            this.informationLabel.TabIndex = 49;
            this.informationLabel.Text = "Release- Information:";
            this.informationLabel.TextVarLink = null;
            this.informationLabel.TextWrap = true;
            this.informationLabel.TranslationKey = "Release-Information:";
            // 
            // softwareVersions
            // 
            this.softwareVersions.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.softwareVersions.BackColor = System.Drawing.SystemColors.Control;
            this.softwareVersions.DisplayFormat.ReadOnly = false;
            this.softwareVersions.EditFormat.ReadOnly = false;
            this.softwareVersions.Location = new System.Drawing.Point(540, 0);
            this.softwareVersions.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.softwareVersions.Multiline = true;
            this.softwareVersions.Name = "softwareVersions";
            this.softwareVersions.ReadOnly = true;
            this.softwareVersions.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.softwareVersions.Size = new System.Drawing.Size(75, 100);
            this.softwareVersions.TabIndex = 48;
            this.softwareVersions.TabStop = false;
            this.softwareVersions.ToolTipText = "The application types the current firmware file supports.";
            this.softwareVersions.Translate = true;
            this.softwareVersions.ValueVarLink = null;
            // 
            // hardwareTypes
            // 
            this.hardwareTypes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.hardwareTypes.BackColor = System.Drawing.SystemColors.Control;
            this.hardwareTypes.DisplayFormat.ReadOnly = false;
            this.hardwareTypes.EditFormat.ReadOnly = false;
            this.hardwareTypes.Location = new System.Drawing.Point(75, 0);
            this.hardwareTypes.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.hardwareTypes.Multiline = true;
            this.hardwareTypes.Name = "hardwareTypes";
            this.hardwareTypes.ReadOnly = true;
            this.hardwareTypes.Size = new System.Drawing.Size(75, 100);
            this.hardwareTypes.TabIndex = 47;
            this.hardwareTypes.TabStop = false;
            this.hardwareTypes.ToolTipText = "The hardwares types the current firmware file supports.";
            this.hardwareTypes.Translate = true;
            this.hardwareTypes.ValueVarLink = null;
            // 
            // sofwareVersionsLabel
            // 
            this.sofwareVersionsLabel.DisplayFormat.ReadOnly = false;
            this.sofwareVersionsLabel.Location = new System.Drawing.Point(465, 0);
            this.sofwareVersionsLabel.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.sofwareVersionsLabel.Name = "sofwareVersionsLabel";
            this.sofwareVersionsLabel.Size = new System.Drawing.Size(75, 100);
            this.sofwareVersionsLabel.TabIndex = 46;
            this.sofwareVersionsLabel.Text = "Unterstützte Applikations- Typen:";
            this.sofwareVersionsLabel.TextVarLink = null;
            this.sofwareVersionsLabel.TextWrap = true;
            this.sofwareVersionsLabel.TranslationKey = "App-Types:";
            // 
            // hardwareTypesLabel
            // 
            this.hardwareTypesLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.hardwareTypesLabel.DisplayFormat.ReadOnly = false;
            this.hardwareTypesLabel.Location = new System.Drawing.Point(0, 0);
            this.hardwareTypesLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.hardwareTypesLabel.Name = "hardwareTypesLabel";
            this.hardwareTypesLabel.Size = new System.Drawing.Size(75, 100);
            this.hardwareTypesLabel.TabIndex = 45;
            this.hardwareTypesLabel.Text = "Unterstützte Gerätetypen:";
            this.hardwareTypesLabel.TextVarLink = null;
            this.hardwareTypesLabel.TextWrap = true;
            this.hardwareTypesLabel.TranslationKey = "Device-Types:";
            // 
            // hardwareIOVersions
            // 
            this.hardwareIOVersions.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.hardwareIOVersions.BackColor = System.Drawing.SystemColors.Control;
            this.hardwareIOVersions.DisplayFormat.ReadOnly = false;
            this.hardwareIOVersions.EditFormat.ReadOnly = false;
            this.hardwareIOVersions.Location = new System.Drawing.Point(385, 0);
            this.hardwareIOVersions.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.hardwareIOVersions.Multiline = true;
            this.hardwareIOVersions.Name = "hardwareIOVersions";
            this.hardwareIOVersions.ReadOnly = true;
            this.hardwareIOVersions.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.hardwareIOVersions.Size = new System.Drawing.Size(75, 100);
            this.hardwareIOVersions.TabIndex = 55;
            this.hardwareIOVersions.TabStop = false;
            this.hardwareIOVersions.ToolTipText = "The unique hardware identifiers the current selected firmware file supports.";
            this.hardwareIOVersions.Translate = true;
            this.hardwareIOVersions.ValueVarLink = null;
            // 
            // hardwareIOVersionsLabel
            // 
            this.hardwareIOVersionsLabel.DisplayFormat.ReadOnly = false;
            this.hardwareIOVersionsLabel.Location = new System.Drawing.Point(310, 0);
            this.hardwareIOVersionsLabel.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.hardwareIOVersionsLabel.Name = "hardwareIOVersionsLabel";
            this.hardwareIOVersionsLabel.Size = new System.Drawing.Size(75, 100);
            this.hardwareIOVersionsLabel.TabIndex = 56;
            this.hardwareIOVersionsLabel.Text = "Unterstützte HW-IO Revisionen:";
            this.hardwareIOVersionsLabel.TextVarLink = null;
            this.hardwareIOVersionsLabel.TextWrap = true;
            this.hardwareIOVersionsLabel.TranslationKey = "HW-IO-Revs:";
            // 
            // FirmwareInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hardwareIOVersionsLabel);
            this.Controls.Add(this.hardwareIOVersions);
            this.Controls.Add(this.hardwareCPUVersions);
            this.Controls.Add(this.hardwareVersionsLabel);
            this.Controls.Add(this.release);
            this.Controls.Add(this.releaseLabel);
            this.Controls.Add(this.firmwareInfo);
            this.Controls.Add(this.informationLabel);
            this.Controls.Add(this.softwareVersions);
            this.Controls.Add(this.hardwareTypes);
            this.Controls.Add(this.sofwareVersionsLabel);
            this.Controls.Add(this.hardwareTypesLabel);
            this.Name = "FirmwareInformation";
            this.Size = new System.Drawing.Size(800, 100);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #endregion
    }
}
