/*
 * Provides a small WinForms row for editing one index value in a tree: a caption label, a position
 * label and a NumericUpDown on a white panel. It implements ITreeCustomControl with fixed answers
 * for type, format, read-only and force-invalid, maps VarName to the position label and VarValue
 * to the up-down value. It re-raises the up-down's ValueChanged as its own event. Range validity
 * is judged by MinimumValue and MaximumValue, which are kept separate from the up-down's own
 * limits.
 */
namespace Zallevia.Libraries.TeachLanguageEditor.Editor
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// This class implements an index tree custom control 
	/// </summary>
	public class IndexTreeCustomControl : System.Windows.Forms.UserControl, ITreeCustomControl
	{
		private System.Windows.Forms.Panel whiteBackPanel;
		private System.Windows.Forms.NumericUpDown numUDIndexValue;
		private System.Windows.Forms.Label lblIndexText;
		private System.Windows.Forms.Label lblIndexPos;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private readonly System.ComponentModel.Container components = null;
		
		public IndexTreeCustomControl()
		{
			InitializeComponent();

			this.numUDIndexValue.ValueChanged += new EventHandler(this.numUDIndexValue_ValueChanged);

			// Assigns the field directly, so the child controls keep their visibility; only
			// setting EnablePainting hides or shows them.
			enablePainting = false;
		}

		public IndexTreeCustomControl(string indexText, string indexPos, decimal indexValue, decimal minimum, decimal maximum) : this()
		{
			// An inverted range is replaced by 0 to indexValue; for minimum 5, maximum 2 and value
			// 3 the range becomes 0 to 3.
			if (minimum > maximum)
			{
				minimum = 0;
				maximum = indexValue;
			}

			// The limits are set before Value because NumericUpDown rejects a value outside its
			// current range, and the designer leaves both limits at 0.
			numUDIndexValue.Minimum = minimum;
			numUDIndexValue.Maximum = maximum;			
			numUDIndexValue.Value = indexValue;

			lblIndexText.Text = indexText;
			lblIndexPos.Text = indexPos;
		}

		#region ITreeCustomControl Members 

		public string VarName
        {
			get{return lblIndexPos.Text;}
			set{lblIndexPos.Text = value;}
		}

		public string VarType
		{
			get{return "DINT";}
			set{}
		}

		public string VarValue
		{
			get{return this.numUDIndexValue.Value.ToString();}
			// Decimal.Parse throws FormatException for non-numeric text, and the up-down throws
			// ArgumentOutOfRangeException for a value outside its Minimum to Maximum range.
			set{this.numUDIndexValue.Value = Decimal.Parse(value);}
		}

		private int minValue;
		public int MinimumValue
		{
			get{return minValue;}
			set{minValue = value;}
		}

		private int maxValue;
		public int MaximumValue
		{
			get{return maxValue;}
			set{maxValue = value;}
		}

		public bool CheckMinMax
		{
			get
			{
				// Both limits default to 0, so until they are assigned only the value 0 counts as
				// in range.
				return (this.minValue <= this.numUDIndexValue.Value) &&
					(this.maxValue >= this.numUDIndexValue.Value);
			}
			set{}
		}

		public bool Valid
		{
			get{return (this.CheckMinMax);}
		}

		public bool VarValueReadOnly
		{
			get{return false;}
			set{}
		}

		public bool ForceInvalid
		{
			get{return false;}
			set{}
		}

		private bool enablePainting;
		public bool EnablePainting
		{
			get
			{
				return enablePainting;
			}
			set
			{
				enablePainting = value;
				
				lblIndexText.Visible = value;
				lblIndexPos.Visible = value;
				numUDIndexValue.Visible = value;
			}
		}

		public ValueFormat Format
		{
			get{return ValueFormat.INTEGER;}
			set{}
		}

		private bool scaled;		
		public bool IsScaled
		{
			get{return scaled;}
		}

		/// <summary>
		/// Scales only on the first call; later calls are ignored, even with other factors.
		/// </summary>
		public void scaleControl(SizeF scale)
		{
			if (!scaled)
			{
				this.Scale(scale.Width, scale.Height);
				scaled = true;
			}
		}

		#endregion

		public event System.EventHandler ValueChanged;
		private void numUDIndexValue_ValueChanged(object sender, System.EventArgs e)
		{
			// The sender is this control rather than the inner NumericUpDown.
			if (ValueChanged != null)
				ValueChanged(this, new System.EventArgs());
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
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
			this.numUDIndexValue = new System.Windows.Forms.NumericUpDown();
			this.lblIndexText = new System.Windows.Forms.Label();
			this.lblIndexPos = new System.Windows.Forms.Label();
			this.whiteBackPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// whiteBackPanel
			// 
			this.whiteBackPanel.BackColor = System.Drawing.SystemColors.Window;
			this.whiteBackPanel.Controls.Add(this.lblIndexText);
			this.whiteBackPanel.Controls.Add(this.lblIndexPos);
			this.whiteBackPanel.Controls.Add(this.numUDIndexValue);
			this.whiteBackPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.whiteBackPanel.Location = new System.Drawing.Point(0, 0);
			this.whiteBackPanel.Name = "whiteBackPanel";
			this.whiteBackPanel.Size = new System.Drawing.Size(435, 23);
			this.whiteBackPanel.TabIndex = 0;
			// 
			// numUDIndexValue
			// 
			this.numUDIndexValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numUDIndexValue.BackColor = System.Drawing.SystemColors.Window;
			this.numUDIndexValue.Location = new System.Drawing.Point(360, 0);
			this.numUDIndexValue.Maximum = new System.Decimal(new int[] {
																			0,
																			0,
																			0,
																			0});
			this.numUDIndexValue.Minimum = new System.Decimal(new int[] {
																			0,
																			0,
																			0,
																			0});
			this.numUDIndexValue.Name = "numUDIndexValue";
			this.numUDIndexValue.Size = new System.Drawing.Size(75, 23);
			this.numUDIndexValue.TabIndex = 0;
			// 
			// lblIndexText
			// 
			this.lblIndexText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblIndexText.Location = new System.Drawing.Point(280, 3);
			this.lblIndexText.Name = "lblIndexText";
			this.lblIndexText.Size = new System.Drawing.Size(45, 14);
			this.lblIndexText.TabIndex = 3;
			this.lblIndexText.Text = "Index";
			// 
			// lblIndexPos
			// 
			this.lblIndexPos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblIndexPos.Location = new System.Drawing.Point(325, 3);
			this.lblIndexPos.Name = "lblIndexPos";
			this.lblIndexPos.Size = new System.Drawing.Size(35, 14);
			this.lblIndexPos.TabIndex = 2;
			this.lblIndexPos.Text = "1";
			// 
			// IndexTreeCustomControl
			// 
			this.Controls.Add(this.whiteBackPanel);
			this.Name = "IndexTreeCustomControl";
			this.Size = new System.Drawing.Size(435, 23);
			this.whiteBackPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
