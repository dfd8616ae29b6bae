/*
 * Shows one firmware version row: a bold caption label, a value label bound to a text variable, an
 * applicability state indicator and an "Info" link. The caption and value properties pass straight
 * through to their inner labels, so this class keeps no copy of them. The Info text is stored
 * here, set as the indicator's tooltip, and shown in a message box when the link is clicked. The
 * link appears only while Info is non-empty and the indicator is visible, and it is re-evaluated
 * whenever either of those is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    /// <summary>
    /// Usercontrol which displays an summary item.
    /// </summary>
    public class FirmwareCompatibilityItem : CMAXBaseUserControl
    {
        #region Proterties
        /// <summary>
        /// Gets or sets the ApplicabilityState.
        /// </summary>
        /// <value>The ApplicabilityState.</value>
        public ApplicabilityState ApplicabilityState
        {
            // Delegates to the indicator control, so reads always reflect its current state.
            get { return applicabilityState.State; }
            set { applicabilityState.State = value; }
        }

        /// <summary>
        /// Gets or sets the Version translation key.
        /// </summary>
        /// <value>The Version translation key.</value>
        public String VersionTranslationKey
        {
            get { return labelVersion.TranslationKey; }
            set { labelVersion.TranslationKey = value; }
        }

        /// <summary>
        /// Gets or sets the Version value.
        /// </summary>
        /// <value>The Version value.</value>
        public String VersionValue
        {
            // The bound label has Translate set to false, so the linked value is displayed as is,
            // not looked up as a translation key.
            get { return labelVersionValue.TextVar; }
            set { labelVersionValue.TextVar = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is ApplicabilityStateVisible or not.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if ApplicabilityStateVisible; otherwise, <c>false</c>.
        /// </value>
        public bool ApplicabilityStateVisible
        {
            get { return applicabilityState.Visible; }
            set
            {
                applicabilityState.Visible = value;
                // Link visibility depends on the indicator's visibility, so it must be recomputed
                // here.
                UpdateInfoVisibility();
            }
        }

        /// <summary>
        /// Verbose information relating this item.
        /// </summary>
        public string Info
        {
            get
            {
                return m_info;
            }
            set
            {
                // Stored before the tooltip and visibility updates so that both, and the click
                // handler, use the new text.
                m_info = value;
                // The tooltip is attached to the state indicator, not to the link.
                toolTip.SetToolTip(this.applicabilityState, m_info);
                UpdateInfoVisibility();
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="FirmwareCompatibilityItem"/> class.
        /// </summary>
        public FirmwareCompatibilityItem()
        {
            InitializeComponent();
        }
        #endregion

        #region Windows.Forms Component Designer generated code
        private Zallevia.EditorSDK.Forms.Label labelVersionValue;
        private Zallevia.EditorSDK.Forms.Label labelVersion;
        private ApplicabilityStateUserControl applicabilityState;
        private System.Windows.Forms.ToolTip toolTip;
        /// <summary>
        /// Owns the tooltip, which is created with this container, so disposing it also disposes
        /// the tooltip.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.LinkLabel linkLabelInfo;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The link starts visible with the literal caption "Info" until Info or
        /// ApplicabilityStateVisible is first set.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelVersionValue = new Zallevia.EditorSDK.Forms.Label();
            this.labelVersion = new Zallevia.EditorSDK.Forms.Label();
            this.applicabilityState = new ApplicabilityStateUserControl();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.linkLabelInfo = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // labelVersionValue
            // 
            this.labelVersionValue.Location = new System.Drawing.Point(144, 0);
            this.labelVersionValue.Name = "labelVersionValue";
            this.labelVersionValue.TabIndex = 13;
            this.labelVersionValue.Text = "labelVersionValue";
            this.labelVersionValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelVersionValue.TextVarLink = null;
            this.labelVersionValue.Translate = false;
            // 
            // labelVersion
            // 
            this.labelVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVersion.Location = new System.Drawing.Point(0, 0);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(136, 24);
            this.labelVersion.TabIndex = 12;
            this.labelVersion.Text = "labelVersion";
            this.labelVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelVersion.TextVarLink = null;
            // 
            // applicabilityState
            // 
            this.applicabilityState.Command = null;
            this.applicabilityState.LinkedVar = null;
            this.applicabilityState.Location = new System.Drawing.Point(248, 0);
            this.applicabilityState.Name = "applicabilityState";
            this.applicabilityState.Size = new System.Drawing.Size(120, 24);
            this.applicabilityState.TabIndex = 14;
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 1000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.ReshowDelay = 100;
            this.toolTip.ShowAlways = true;
            // 
            // linkLabelInfo
            // 
            this.linkLabelInfo.Location = new System.Drawing.Point(368, 0);
            this.linkLabelInfo.Name = "linkLabelInfo";
            this.linkLabelInfo.Size = new System.Drawing.Size(40, 23);
            this.linkLabelInfo.TabIndex = 15;
            this.linkLabelInfo.TabStop = true;
            this.linkLabelInfo.Text = "Info";
            this.linkLabelInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLabelInfo.Click += new System.EventHandler(this.linkLabelInfo_Click);
            // 
            // FirmwareCompatibilityItem
            // 
            this.Controls.Add(this.linkLabelInfo);
            this.Controls.Add(this.applicabilityState);
            this.Controls.Add(this.labelVersionValue);
            this.Controls.Add(this.labelVersion);
            this.Name = "FirmwareCompatibilityItem";
            this.Size = new System.Drawing.Size(408, 24);
            this.ResumeLayout(false);

        }
        #endregion

        #region Member functions
        /// <summary>
        /// Initialize the SP.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();
            // Replaces the designer caption with translated text; the same message becomes the
            // message box title.
            this.linkLabelInfo.Text = Translations.FirmwareDownloadInfo.TranslatedMsg;
        }

        /// <summary>
        /// Updates the info.
        /// </summary>
        private void UpdateInfoVisibility()
        {
            // For example, Info "x" with the indicator visible shows the link, while Info null or
            // "" hides it.
            this.linkLabelInfo.Visible = !string.IsNullOrEmpty(m_info) && this.applicabilityState.Visible;
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// Handles the Click event of the linkLabelInfo control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void linkLabelInfo_Click(object sender, EventArgs e)
        {
            // Modal and owned by this control; shows whatever Info currently holds.
            MessageBox.Show(this, Info, Translations.FirmwareDownloadInfo.TranslatedMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

        #region Private data members
        /// <summary>
        /// Backing field for Info; it stays null until Info is set.
        /// </summary>
        private string m_info;
        #endregion
    }
}
