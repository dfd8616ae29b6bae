using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace Zallevia.Libraries.TeachLanguageEditor.Editor
{
	/// <summary>
	/// Summary description for ValueTreeCustomControl.
	/// </summary>
	public class ValueTreeCustomControl : System.Windows.Forms.UserControl, ITreeCustomControl
	{

        /// <summary>
        /// The white back panel
        /// </summary>
        private System.Windows.Forms.Panel whiteBackPanel;
        /// <summary>
        /// The TXT box value
        /// </summary>
        private ValueTextBox txtBoxValue;
        /// <summary>
        /// The LBL var name
        /// </summary>
        private System.Windows.Forms.Label lblVarName;
        /// <summary>
        /// The LBL colon
        /// </summary>
        private System.Windows.Forms.Label lblColon;
        /// <summary>
        /// The LBL var type
        /// </summary>
        private System.Windows.Forms.Label lblVarType;

        /// <summary>
        /// The enable painting
        /// </summary>
        private bool enablePainting;
        /// <summary>
        /// The scaled
        /// </summary>
        private bool scaled;

        /// <summary>
        /// Occurs when [value changed].
        /// </summary>
        public event EventHandler ValueChanged;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="ValueTreeCustomControl"/> class.
        /// </summary>
		public ValueTreeCustomControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            this.txtBoxValue.TextChanged += new EventHandler(txtBoxValue_TextChanged);

            this.enablePainting = false;
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="ValueTreeCustomControl"/> class.
        /// </summary>
        /// <param name="varName">Name of the var.</param>
        /// <param name="varType">Type of the var.</param>
        /// <param name="varValue">The var value.</param>
        public ValueTreeCustomControl(String varName, String varType, String varValue) : this()
        {
            this.lblVarName.Text = varName;
            this.lblVarType.Text = varType;
            this.txtBoxValue.Text = varValue;
        }

        /// <summary>
        /// Gets or sets the name of the var.
        /// </summary>
        /// <value>The name of the var.</value>
        public String VarName
        {
            get { return this.lblVarName.Text; }
            set { this.lblVarName.Text = value; }
        }

        /// <summary>
        /// Gets or sets the type of the var.
        /// </summary>
        /// <value>The type of the var.</value>
        public String VarType
        {
            get { return this.lblVarType.Text; }
            set { this.lblVarType.Text = value; }
        }

        /// <summary>
        /// Gets or sets the var value.
        /// </summary>
        /// <value>The var value.</value>
        public String VarValue
        {
            get { return this.txtBoxValue.Text; }
            set { this.txtBoxValue.Text = value; }
        }

        /// <summary>
        /// Gets or sets the minimum value.
        /// </summary>
        /// <value>The minimum value.</value>
        public Int32 MinimumValue
        {
            get { return this.txtBoxValue.Minimum; }
            set { this.txtBoxValue.Minimum = value; }
        }

        /// <summary>
        /// Gets or sets the maximum value.
        /// </summary>
        /// <value>The maximum value.</value>
        public Int32 MaximumValue
        {
            get { return this.txtBoxValue.Maximum; }
            set { this.txtBoxValue.Maximum = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [check min max].
        /// </summary>
        /// <value><c>true</c> if [check min max]; otherwise, <c>false</c>.</value>
        public Boolean CheckMinMax
        {
            get { return this.txtBoxValue.CheckMinMax; }
            set { this.txtBoxValue.CheckMinMax = value; }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="ValueTreeCustomControl"/> is valid.
        /// </summary>
        /// <value><c>true</c> if valid; otherwise, <c>false</c>.</value>
        public bool Valid
        {
            get { return this.txtBoxValue.ValueMatched; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [var value read only].
        /// </summary>
        /// <value><c>true</c> if [var value read only]; otherwise, <c>false</c>.</value>
        public bool VarValueReadOnly
        {
            get { return this.txtBoxValue.ReadOnly; }
            set
            {
                this.txtBoxValue.ReadOnly = value;

                if (value)
                {
                    this.txtBoxValue.BackColor = SystemColors.Control;
                }
                else
                {
                    //Can't take color of enclosing panel because the color is not updated if it is in a scrollable panel
                    this.txtBoxValue.BackColor = SystemColors.Window;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [force invalid].
        /// </summary>
        /// <value><c>true</c> if [force invalid]; otherwise, <c>false</c>.</value>
        public bool ForceInvalid
        {
            get { return this.txtBoxValue.ForceInvalid; }
            set { this.txtBoxValue.ForceInvalid = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="ValueTreeCustomControl"/> is enable painting.
        /// </summary>
        /// <value><c>true</c> if enable painting; otherwise, <c>false</c>.</value>
        public bool EnablePainting
        {
            get { return this.enablePainting; }
            set 
            {
                this.enablePainting = value;
                this.lblVarName.Visible = value;
                this.lblColon.Visible = value;
                this.lblVarType.Visible = value;
                this.txtBoxValue.EnablePainting = value;
            }
        }

        /// <summary>
        /// Gets or sets the format.
        /// </summary>
        /// <value>The format.</value>
        public ValueFormat Format
        {
            get { return this.txtBoxValue.Format; }
            set { this.txtBoxValue.Format = value; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is scaled.
        /// </summary>
        /// <value><c>true</c> if this instance is scaled; otherwise, <c>false</c>.</value>
        public bool IsScaled
        {
            get { return this.scaled; }
        }

        /// <summary>
        /// Scales the control.
        /// </summary>
        /// <param name="scale">The scale.</param>
        public void scaleControl(SizeF scale)
        {
            if (!this.scaled)
            {
                this.Scale(scale.Width, scale.Height);
                this.scaled = true;
            }
        }

        /// <summary>
        /// Handles the TextChanged event of the txtBoxValue control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void txtBoxValue_TextChanged(object sender, EventArgs e)
        {
            if (this.ValueChanged != null)
                this.ValueChanged(this, new EventArgs());
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">if is disposing</param>
		protected override void Dispose( bool disposing )
		{
            if (disposing)
            {
                if (components != null)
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
            this.whiteBackPanel = new System.Windows.Forms.Panel();
            this.txtBoxValue = new ValueTextBox();
            this.lblVarType = new System.Windows.Forms.Label();
            this.lblColon = new System.Windows.Forms.Label();
            this.lblVarName = new System.Windows.Forms.Label();
            this.whiteBackPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // whiteBackPanel
            // 
            this.whiteBackPanel.BackColor = System.Drawing.SystemColors.Window;
            this.whiteBackPanel.Controls.Add(this.txtBoxValue);
            this.whiteBackPanel.Controls.Add(this.lblVarType);
            this.whiteBackPanel.Controls.Add(this.lblColon);
            this.whiteBackPanel.Controls.Add(this.lblVarName);
            this.whiteBackPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.whiteBackPanel.Location = new System.Drawing.Point(0, 0);
            this.whiteBackPanel.Name = "whiteBackPanel";
            this.whiteBackPanel.Size = new System.Drawing.Size(435, 23);
            this.whiteBackPanel.TabIndex = 0;
            // 
            // txtBoxValue
            // 
            this.txtBoxValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBoxValue.AutoSize = false;
            this.txtBoxValue.BackColor = System.Drawing.SystemColors.Window;
            this.txtBoxValue.CheckMinMax = false;
            this.txtBoxValue.EnablePainting = false;
            this.txtBoxValue.ForceInvalid = false;
            this.txtBoxValue.ForeColor = System.Drawing.Color.Red;
            this.txtBoxValue.Format = Zallevia.Libraries.TeachLanguageEditor.Editor.ValueFormat.REAL_INTEGER_HEXA_BINARY;
            this.txtBoxValue.Location = new System.Drawing.Point(275, 0);
            this.txtBoxValue.Maximum = 0;
            this.txtBoxValue.Minimum = 0;
            this.txtBoxValue.Name = "txtBoxValue";
            this.txtBoxValue.Size = new System.Drawing.Size(160, 23);
            this.txtBoxValue.TabIndex = 0;
            this.txtBoxValue.Text = "";
            // 
            // lblVarType
            // 
            this.lblVarType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVarType.Location = new System.Drawing.Point(151, 3);
            this.lblVarType.Name = "lblVarType";
            this.lblVarType.Size = new System.Drawing.Size(135, 14);
            this.lblVarType.TabIndex = 3;
            this.lblVarType.Text = "VarType";
            // 
            // lblColon
            // 
            this.lblColon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblColon.Location = new System.Drawing.Point(141, 3);
            this.lblColon.Name = "lblColon";
            this.lblColon.Size = new System.Drawing.Size(10, 16);
            this.lblColon.TabIndex = 2;
            this.lblColon.Text = ":";
            // 
            // lblVarName
            // 
            this.lblVarName.Location = new System.Drawing.Point(0, 3);
            this.lblVarName.Name = "lblVarName";
            this.lblVarName.Size = new System.Drawing.Size(320, 14);
            this.lblVarName.TabIndex = 1;
            this.lblVarName.Text = "VarName";
            // 
            // ValueTreeCustomControl
            // 
            this.Controls.Add(this.whiteBackPanel);
            this.Name = "ValueTreeCustomControl";
            this.Size = new System.Drawing.Size(435, 23);
            this.whiteBackPanel.ResumeLayout(false);
            this.ResumeLayout(false);

		}
        #endregion
	}
}
