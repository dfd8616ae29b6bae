/*
 * A read-only panel that shows a firmware item's device types, bus revisions, app types and
 * release text, and hands itself to a host through IFirmwareItemInformation. The constructor
 * builds the layout once through InitializeComponent; after that SetFirmwareItem fills the boxes
 * and ClearFields empties them.
 */
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.EditorSDK.Forms;
using Zallevia.FirmwareInterfaces;
using TextBox = System.Windows.Forms.TextBox;

namespace Zallevia.Firmware.CECC.Forms
{
	public class FirmwareFileInformation : Zallevia.EditorSDK.Forms.UserControl, IFirmwareItemInformation
	{
        private Zallevia.EditorSDK.Forms.Label firmwareInformationLabel;
        private TextBox releaseInformation;
        private Zallevia.EditorSDK.Forms.Label releaseInformationLabel;
        private TextBox supportedApplicationTypes;
        private TextBox supportedHardwareRevisions;
        private TextBox supportedHardwareTypes;
        private Zallevia.EditorSDK.Forms.Label supportedApplicationsTypeLabel;
        private Zallevia.EditorSDK.Forms.Label supportedHardwareRevisionsLabel;
        private Zallevia.EditorSDK.Forms.Label supportedHardwareTypesLabel;
        private System.ComponentModel.IContainer components = null;
		public FirmwareFileInformation()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Empties only the four value boxes, which the designer starts with their own names as
		/// placeholder text; the labels keep their captions.
		/// </summary>
		public void ClearFields()
		{
			supportedHardwareTypes.Text="";
			supportedHardwareRevisions.Text="";
			supportedApplicationTypes.Text="";
			releaseInformation.Text="";
		}

		public void SetFirmwareItem(IFirmwareItem item)
		{
            // A null item leaves every box as it was, so call ClearFields first to blank them.
            if (item != null)
            {
                ArrayList supportedHardwareTypes = new ArrayList();
                ArrayList supportedHardwareRevisions = new ArrayList();
                ArrayList supportedApplicationTypes = new ArrayList();
                // Each ArrayList is turned into a string array and then a generic List before
                // Helper.SetTextBoxText fills the matching box; ToArray throws if a list holds
                // anything other than strings.
                Zallevia.Firmware.Base.Forms.Helper.SetTextBoxText(new System.Collections.Generic.List<string>((string[])supportedHardwareTypes.ToArray(typeof(string))) ,this.supportedHardwareTypes);
                Zallevia.Firmware.Base.Forms.Helper.SetTextBoxText(new System.Collections.Generic.List<string>((string[])supportedHardwareRevisions.ToArray(typeof(string))) ,this.supportedHardwareRevisions);
                Zallevia.Firmware.Base.Forms.Helper.SetTextBoxText(new System.Collections.Generic.List<string>((string[])supportedApplicationTypes.ToArray(typeof(string))) ,this.supportedApplicationTypes);
                // The release box always shows the English long text.
                releaseInformation.Text = item.LongInfoTextEN;

            }
		}

		#region IFirmwareItemInformation Member

		public System.Windows.Forms.UserControl UserControl
		{
			get
			{
				// Returns the control itself, so the host can place this panel directly.
				return this;
			}
		}

		#endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Designer components are released only when disposing is true; base.Dispose runs
				// either way.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.firmwareInformationLabel = new Zallevia.EditorSDK.Forms.Label();
            this.releaseInformation = new System.Windows.Forms.TextBox();
            this.releaseInformationLabel = new Zallevia.EditorSDK.Forms.Label();
            this.supportedApplicationTypes = new System.Windows.Forms.TextBox();
            this.supportedHardwareRevisions = new System.Windows.Forms.TextBox();
            this.supportedHardwareTypes = new System.Windows.Forms.TextBox();
            this.supportedApplicationsTypeLabel = new Zallevia.EditorSDK.Forms.Label();
            this.supportedHardwareRevisionsLabel = new Zallevia.EditorSDK.Forms.Label();
            this.supportedHardwareTypesLabel = new Zallevia.EditorSDK.Forms.Label();
            this.SuspendLayout();
            // 
            // firmwareInformationLabel
            // 
            this.firmwareInformationLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.firmwareInformationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.firmwareInformationLabel.Location = new System.Drawing.Point(8, 40);
            this.firmwareInformationLabel.Name = "firmwareInformationLabel";
            this.firmwareInformationLabel.Size = new System.Drawing.Size(168, 23);
            this.firmwareInformationLabel.TabIndex = 20;
            this.firmwareInformationLabel.Text = "FirmwareInformation";
            this.firmwareInformationLabel.TextVarLink = null;
            // 
            // releaseInformation
            // 
            this.releaseInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.releaseInformation.Location = new System.Drawing.Point(8, 320);
            this.releaseInformation.Multiline = true;
            this.releaseInformation.Name = "releaseInformation";
            this.releaseInformation.ReadOnly = true;
            this.releaseInformation.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.releaseInformation.Size = new System.Drawing.Size(168, 48);
            this.releaseInformation.TabIndex = 19;
            this.releaseInformation.Text = "releaseInformationLabel";
            // 
            // releaseInformationLabel
            // 
            this.releaseInformationLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.releaseInformationLabel.Location = new System.Drawing.Point(8, 296);
            this.releaseInformationLabel.Name = "releaseInformationLabel";
            this.releaseInformationLabel.Size = new System.Drawing.Size(168, 23);
            this.releaseInformationLabel.TabIndex = 18;
            this.releaseInformationLabel.Text = "Release-Information:";
            this.releaseInformationLabel.TextVarLink = null;
            this.releaseInformationLabel.TranslationKey = "Release-Information:";
            // 
            // supportedApplicationTypes
            // 
            this.supportedApplicationTypes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.supportedApplicationTypes.Location = new System.Drawing.Point(8, 248);
            this.supportedApplicationTypes.Multiline = true;
            this.supportedApplicationTypes.Name = "supportedApplicationTypes";
            this.supportedApplicationTypes.ReadOnly = true;
            this.supportedApplicationTypes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.supportedApplicationTypes.Size = new System.Drawing.Size(168, 40);
            this.supportedApplicationTypes.TabIndex = 17;
            this.supportedApplicationTypes.Text = "supportedApplicationTypes";
            // 
            // supportedHardwareRevisions
            // 
            this.supportedHardwareRevisions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.supportedHardwareRevisions.Location = new System.Drawing.Point(8, 168);
            this.supportedHardwareRevisions.Multiline = true;
            this.supportedHardwareRevisions.Name = "supportedHardwareRevisions";
            this.supportedHardwareRevisions.ReadOnly = true;
            this.supportedHardwareRevisions.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.supportedHardwareRevisions.Size = new System.Drawing.Size(168, 40);
            this.supportedHardwareRevisions.TabIndex = 16;
            this.supportedHardwareRevisions.Text = "supportedHardwareRevisions";
            // 
            // supportedHardwareTypes
            // 
            this.supportedHardwareTypes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.supportedHardwareTypes.Location = new System.Drawing.Point(8, 96);
            this.supportedHardwareTypes.Multiline = true;
            this.supportedHardwareTypes.Name = "supportedHardwareTypes";
            this.supportedHardwareTypes.ReadOnly = true;
            this.supportedHardwareTypes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.supportedHardwareTypes.Size = new System.Drawing.Size(168, 40);
            this.supportedHardwareTypes.TabIndex = 15;
            this.supportedHardwareTypes.Text = "supportedHardwareTypes";
            // 
            // supportedApplicationsTypeLabel
            // 
            this.supportedApplicationsTypeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.supportedApplicationsTypeLabel.Location = new System.Drawing.Point(7, 224);
            this.supportedApplicationsTypeLabel.Name = "supportedApplicationsTypeLabel";
            this.supportedApplicationsTypeLabel.Size = new System.Drawing.Size(169, 23);
            this.supportedApplicationsTypeLabel.TabIndex = 14;
            this.supportedApplicationsTypeLabel.Text = "App-Types:";
            this.supportedApplicationsTypeLabel.TextVarLink = null;
            this.supportedApplicationsTypeLabel.TranslationKey = "App-Types:";
            // 
            // supportedHardwareRevisionsLabel
            // 
            this.supportedHardwareRevisionsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.supportedHardwareRevisionsLabel.Location = new System.Drawing.Point(7, 144);
            this.supportedHardwareRevisionsLabel.Name = "supportedHardwareRevisionsLabel";
            this.supportedHardwareRevisionsLabel.Size = new System.Drawing.Size(169, 23);
            this.supportedHardwareRevisionsLabel.TabIndex = 13;
            this.supportedHardwareRevisionsLabel.Text = "CBUS-Revisions:";
            this.supportedHardwareRevisionsLabel.TextVarLink = null;
            this.supportedHardwareRevisionsLabel.TranslationKey = "CBUS-Revisions:";
            // 
            // supportedHardwareTypesLabel
            // 
            this.supportedHardwareTypesLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.supportedHardwareTypesLabel.Location = new System.Drawing.Point(8, 72);
            this.supportedHardwareTypesLabel.Name = "supportedHardwareTypesLabel";
            this.supportedHardwareTypesLabel.Size = new System.Drawing.Size(168, 23);
            this.supportedHardwareTypesLabel.TabIndex = 12;
            this.supportedHardwareTypesLabel.Text = "Device-Types:";
            this.supportedHardwareTypesLabel.TextVarLink = null;
            this.supportedHardwareTypesLabel.TranslationKey = "Device-Types:";
            // 
            // OpenFirmwareDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.firmwareInformationLabel);
            this.Controls.Add(this.releaseInformation);
            this.Controls.Add(this.releaseInformationLabel);
            this.Controls.Add(this.supportedApplicationTypes);
            this.Controls.Add(this.supportedHardwareRevisions);
            this.Controls.Add(this.supportedHardwareTypes);
            this.Controls.Add(this.supportedApplicationsTypeLabel);
            this.Controls.Add(this.supportedHardwareRevisionsLabel);
            this.Controls.Add(this.supportedHardwareTypesLabel);
            this.Name = "OpenFirmwareDlg";
            this.Size = new System.Drawing.Size(184, 384);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
