/*
 * A one-row control with three captions and two numeric spinners, one for a base index and one for
 * a field count. The three-string constructor runs the designer setup, then replaces the default
 * caption texts with the given ones. BaseValue and FiledCount convert between the spinners'
 * decimal values and int. scaleControl applies Scale at most once, tracked by scaled and reported
 * by IsScaled.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor
{
	/// <summary>
	/// Specialized <code>UserControl</code> to display variable arrays in a <code>
	/// TeachLanguageEditor</code>.
	/// </summary>

	public class ArrayDimensionCustomControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Panel whiteBackPanel;

		public ArrayDimensionCustomControl()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

        	/// <summary>
        	/// Chaining to this() creates the labels before their Text is assigned.
        	/// </summary>
        	public ArrayDimensionCustomControl(string translatedDimensionNumText, string translatedBaseIndexText, string translatedFieldCountText) : this()
        	{
            		lblBaseIndex.Text = translatedBaseIndexText;
            		lblFieldCount.Text = translatedFieldCountText;
            		lblDimensionX.Text = translatedDimensionNumText;
        	}

        private System.Windows.Forms.Label lblBaseIndex;
        private System.Windows.Forms.Label lblFieldCount;
        private System.Windows.Forms.Label lblDimensionX;
        private System.Windows.Forms.NumericUpDown numUDBase;
        private System.Windows.Forms.NumericUpDown numUDFields;
		private bool scaled = false;		// only scale once
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Umsetzung des "BaseValue"-Werts aus Libary
		/// </summary>
        	public int BaseValue
        	{
            		// Values above the int range are read as int.MaxValue.
            		get
            		{
                		// The clamp keeps the decimal-to-int cast from throwing OverflowException;
                		// no lower clamp is applied because Minimum stays at its default of 0.
                		return (int)System.Math.Min(this.numUDBase.Value, int.MaxValue);
            		}
            		set
            		{
                		// Values outside the spinner's Minimum and Maximum throw
                		// ArgumentOutOfRangeException, so negative input is rejected.
                		this.numUDBase.Value = (decimal)value;
            		}
        	}
		/// <summary>
		/// Umsetzung des "FieldCount"-Werts aus Libary
		/// </summary>
        	public int FiledCount
        	{
            		get
            		{
                		// Same clamp as in BaseValue.
                		return (int)System.Math.Min(this.numUDFields.Value, int.MaxValue);
            		}
            		set
            		{
                		this.numUDFields.Value = (decimal)value;
            		}
        	}

		public bool IsScaled
		{
			get { return scaled; }
		}
        	public void scaleControl(SizeF scale)
        	{
			// Scale multiplies size and position, so repeated calls would compound; later calls
			// are ignored even if they pass other factors.
			if (!scaled)
			{		
		                this.Scale(scale.Width, scale.Height);
				scaled = true;
			}
        	}
		

		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Methode, mit der die Komponenten auf dem UI aktualisiert werden (neues z.B. Feldanzahl)
		/// </summary>
		private void InitializeComponent()
		{
			this.whiteBackPanel = new System.Windows.Forms.Panel();
			this.lblDimensionX = new System.Windows.Forms.Label();
			this.numUDBase = new System.Windows.Forms.NumericUpDown();
			this.lblBaseIndex = new System.Windows.Forms.Label();
			this.numUDFields = new System.Windows.Forms.NumericUpDown();
			this.lblFieldCount = new System.Windows.Forms.Label();
			this.whiteBackPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numUDBase)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUDFields)).BeginInit();
			this.SuspendLayout();
			// 
			// whiteBackPanel
			// 
			this.whiteBackPanel.BackColor = System.Drawing.SystemColors.Window;
			this.whiteBackPanel.Controls.Add(this.lblDimensionX);
			this.whiteBackPanel.Controls.Add(this.numUDBase);
			this.whiteBackPanel.Controls.Add(this.lblBaseIndex);
			this.whiteBackPanel.Controls.Add(this.numUDFields);
			this.whiteBackPanel.Controls.Add(this.lblFieldCount);
			this.whiteBackPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.whiteBackPanel.Location = new System.Drawing.Point(0, 0);
			this.whiteBackPanel.Name = "whiteBackPanel";
			this.whiteBackPanel.Size = new System.Drawing.Size(435, 20);
			this.whiteBackPanel.TabIndex = 0;
			// 
			// lblDimensionX
			// 
			this.lblDimensionX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.lblDimensionX.Location = new System.Drawing.Point(8, 3);
			this.lblDimensionX.Name = "lblDimensionX";
			this.lblDimensionX.Size = new System.Drawing.Size(96, 13);
			this.lblDimensionX.TabIndex = 6;
			this.lblDimensionX.Text = "Dimension x:";
			// 
			// numUDBase
			// 
			this.numUDBase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.numUDBase.Location = new System.Drawing.Point(184, 0);
			this.numUDBase.Maximum = new decimal(new int[] {
																	   1215752192,
																	   23,
																	   0,
																	   0});
			this.numUDBase.Name = "numUDBase";
			this.numUDBase.Size = new System.Drawing.Size(72, 22);
			this.numUDBase.TabIndex = 4;
			// 
			// lblBaseIndex
			// 
			this.lblBaseIndex.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.lblBaseIndex.Location = new System.Drawing.Point(112, 3);
			this.lblBaseIndex.Name = "lblBaseIndex";
			this.lblBaseIndex.Size = new System.Drawing.Size(112, 13);
			this.lblBaseIndex.TabIndex = 1;
			this.lblBaseIndex.Text = "Basisindex";
			// 
			// numUDFields
			// 
			this.numUDFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.numUDFields.Location = new System.Drawing.Point(344, 0);
			this.numUDFields.Maximum = new decimal(new int[] {
																		 1215752192,
																		 23,
																		 0,
																		 0});
			this.numUDFields.Name = "numUDFields";
			this.numUDFields.Size = new System.Drawing.Size(88, 22);
			this.numUDFields.TabIndex = 5;
			this.numUDFields.Value = new decimal(new int[] {
																	  1,
																	  0,
																	  0,
																	  0});
			// 
			// lblFieldCount
			// 
			this.lblFieldCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblFieldCount.Location = new System.Drawing.Point(264, 3);
			this.lblFieldCount.Name = "lblFieldCount";
			this.lblFieldCount.Size = new System.Drawing.Size(144, 13);
			this.lblFieldCount.TabIndex = 3;
			this.lblFieldCount.Text = "Feldanzahl";
			// 
			// ArrayDimensionCustomControl
			// 
			this.Controls.Add(this.whiteBackPanel);
			this.Name = "ArrayDimensionCustomControl";
			this.Size = new System.Drawing.Size(435, 20);
			this.whiteBackPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numUDBase)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numUDFields)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
