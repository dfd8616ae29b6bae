using System;
using System.ComponentModel;
using System.Windows.Forms;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    /// <summary>
    /// Panel showing byte values in hexadecimal text fields.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class EAValuePanel : Zallevia.EditorSDK.Forms.UserControl
    {
        #region Properties
        /// <summary>
        /// Gets or sets the variable to link to.
        /// </summary>
        /// <value>The value var.</value>
        [EditorControl]
        [Category("PlugIn - Variable Link")]
        [DefaultValue((string)null)]
        public String ValueVar
        {
            get { return txtByte1.ValueVar; }
            set { txtByte1.ValueVar = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="EAValuePanel"/> is editable.
        /// </summary>
        /// <value><c>true</c> if editable; otherwise, <c>false</c>.</value>
        [EditorControl]
        [Category("PlugIn - EditableTextField")]
        [DefaultValue(true)]
        public bool Editable
        {
            get { return !txtByte1.ReadOnly; }
            set
            {
                txtByte1.ReadOnly = !value;
                txtByte2.ReadOnly = !value;
                txtByte3.ReadOnly = !value;
                txtByte4.ReadOnly = !value;
                txtByte5_8.ReadOnly = !value;
                UpdateLayout();
            }
        }

        /// <summary>
        /// Gets the inner <see cref="ToolTipProvider"/>.
        /// </summary>
        /// <value>The inner <see cref="ToolTipProvider"/>.</value>
        [EditorControl]
        [Category("PlugIn - Tooltip")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ToolTipProvider InnerTooltipProvider
        {
            get
            {
                if (m_TooltipProvider == null)
                {
                    m_TooltipProvider = new ToolTipProvider(this.components);
                }
                return m_TooltipProvider;
            }
        }

        /// <summary>
        /// Gets or sets the value tooltip.
        /// </summary>
        /// <value>The value tooltip.</value>
        [EditorControl]
        [Category("PlugIn - Tooltip")]
        [DefaultValue(null)]
        public String ValueTooltip
        {
            get { return ToolTipProvider.GetToolTip(m_TooltipProvider, txtByte1); }
            set { ToolTipProvider.SetToolTip(ref m_TooltipProvider, this.components, txtByte1, value); }
        }

        /// <summary>
        /// Gets or sets the format used for the edit mode.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), EditorControl]
        [Category("PlugIn-Format")]
        public VariantFormat EditFormat
        {
            get { return txtByte1.EditFormat; }
            set { txtByte1.EditFormat = value; }
        }

        /// <summary>
        /// Gets or sets the format used for the display mode.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), EditorControl]
        [Category("PlugIn-Format")]
        public VariantFormat DisplayFormat
        {
            get { return txtByte1.DisplayFormat; }
            set { txtByte1.DisplayFormat = value; }
        }
        #endregion

        #region Construction
        /// <summary>
        /// Initializes a new instance of the <see cref="EAValuePanel"/> class.
        /// </summary>
        public EAValuePanel()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }
        #endregion

        #region Private Functions
        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            ServiceProvider = null;
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (m_TooltipProvider != null) m_TooltipProvider.Dispose();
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
            this.txtByte5_8 = new Zallevia.EditorSDK.Forms.TextBox();
            this.txtByte4 = new Zallevia.EditorSDK.Forms.TextBox();
            this.txtByte3 = new Zallevia.EditorSDK.Forms.TextBox();
            this.txtByte2 = new Zallevia.EditorSDK.Forms.TextBox();
            this.txtByte1 = new Zallevia.EditorSDK.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtByte5_8
            // 
            this.txtByte5_8.DisplayFormat.FormatString = "CX";
            this.txtByte5_8.HelpInfo.Bookmark = null;
            this.txtByte5_8.Location = new System.Drawing.Point(160, 0);
            this.txtByte5_8.Name = "txtByte5_8";
            this.txtByte5_8.Size = new System.Drawing.Size(104, 20);
            this.txtByte5_8.TabIndex = 16;
            this.txtByte5_8.Text = "FFFFFFFF";
            this.txtByte5_8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtByte5_8.ValueVarLink = null;
            // 
            // txtByte4
            // 
            this.txtByte4.DisplayFormat.FormatString = "CX";
            this.txtByte4.HelpInfo.Bookmark = null;
            this.txtByte4.Location = new System.Drawing.Point(120, 0);
            this.txtByte4.Name = "txtByte4";
            this.txtByte4.Size = new System.Drawing.Size(40, 20);
            this.txtByte4.TabIndex = 15;
            this.txtByte4.Text = "FF";
            this.txtByte4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtByte4.ValueVarLink = null;
            // 
            // txtByte3
            // 
            this.txtByte3.DisplayFormat.FormatString = "CX";
            this.txtByte3.HelpInfo.Bookmark = null;
            this.txtByte3.Location = new System.Drawing.Point(80, 0);
            this.txtByte3.Name = "txtByte3";
            this.txtByte3.Size = new System.Drawing.Size(40, 20);
            this.txtByte3.TabIndex = 14;
            this.txtByte3.Text = "FF";
            this.txtByte3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtByte3.ValueVarLink = null;
            // 
            // txtByte2
            // 
            this.txtByte2.DisplayFormat.FormatString = "CX";
            this.txtByte2.HelpInfo.Bookmark = null;
            this.txtByte2.Location = new System.Drawing.Point(40, 0);
            this.txtByte2.Name = "txtByte2";
            this.txtByte2.Size = new System.Drawing.Size(40, 20);
            this.txtByte2.TabIndex = 13;
            this.txtByte2.Text = "FF";
            this.txtByte2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtByte2.ValueVarLink = null;
            // 
            // txtByte1
            // 
            this.txtByte1.DisplayFormat.FormatString = "CX";
            this.txtByte1.Location = new System.Drawing.Point(0, 0);
            this.txtByte1.Name = "txtByte1";
            this.txtByte1.Size = new System.Drawing.Size(40, 20);
            this.txtByte1.TabIndex = 12;
            this.txtByte1.Text = "FF";
            this.txtByte1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtByte1.ValueVarLink = null;
            // 
            // EAValuePanel
            // 
            this.Controls.Add(this.txtByte5_8);
            this.Controls.Add(this.txtByte4);
            this.Controls.Add(this.txtByte3);
            this.Controls.Add(this.txtByte2);
            this.Controls.Add(this.txtByte1);
            this.Name = "EAValuePanel";
            this.Size = new System.Drawing.Size(280, 24);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Updates the layout.
        /// </summary>
        private void UpdateLayout()
        {
            if (txtByte1 != null) // Detect that designer need a refresh.
            {
                SuspendLayout();
                ResumeLayout();
            }
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.Layout"/> event.
        /// </summary>
        /// <param name="levent">The <see cref="LayoutEventArgs"/> instance containing the event data.</param>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            UpdateLayout();
            base.OnLayout(levent);
        }
        #endregion

        #region Private Data members
        /// <summary>
        /// Gets or sets a value indicating whether this instance is enabled or disabled.
        /// </summary>
        /// <value></value>
        public override bool ComponentsEnabled
        {
            get { return txtByte1.Enabled; }
            set
            {
                txtByte1.Enabled = value;
                txtByte2.Enabled = value;
                txtByte3.Enabled = value;
                txtByte4.Enabled = value;
                txtByte5_8.Enabled = value;
                UpdateLayout();
            }
        }

        ToolTipProvider m_TooltipProvider = null;
        private Zallevia.EditorSDK.Forms.TextBox txtByte5_8;
        private Zallevia.EditorSDK.Forms.TextBox txtByte4;
        private Zallevia.EditorSDK.Forms.TextBox txtByte3;
        private Zallevia.EditorSDK.Forms.TextBox txtByte2;
        private Zallevia.EditorSDK.Forms.TextBox txtByte1;
        private IContainer components = null;
        #endregion
    }
}
