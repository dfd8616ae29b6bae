using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor
{
	/// <summary>
	/// This <code>UserControl</code> is used to edit a variable by selecting it's value from
	/// a <code>CustomComboBox</code>. The <code>CustomComboBox</code> is added by 
	/// subclasses of this class.
	/// </summary>

	public abstract class ComboboxTreeCustomControl : System.Windows.Forms.UserControl, ITreeCustomControl
	{
		
		/// <summary>
		/// Each subclass fixes which value format it can show.
		/// </summary>
		public abstract ValueFormat Format
		{
			get;
			set;
		}

		protected System.Windows.Forms.Panel whiteBackPanel;
		/// <summary>
		/// This is left null here and must be created by the subclass's InitializeComponent before
		/// any Var* or painting member is used.
		/// </summary>
		protected CustomComboBox customValueBox;
		private System.Windows.Forms.Label lblVarName;
		private System.Windows.Forms.Label lblColon;
		private System.Windows.Forms.Label lblVarType;

		/// <summary>
		/// Starts false, so the labels stay visible until EnablePainting is first set.
		/// </summary>
		private bool enablePainting; // switch painting of the custom control on / off
		public event System.EventHandler ValueChanged;
		private bool scaled = false;// only scale once

		protected SizeF scale = new SizeF(1,1);
		private System.ComponentModel.Container components = null;

		public ComboboxTreeCustomControl()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		public ComboboxTreeCustomControl(string varName, string varType) : this()
		{
			this.lblVarName.Text = varName;
			this.lblVarType.Text = varType;
		}

		public string VarName
		{
			get{return this.lblVarName.Text;}
			set{this.lblVarName.Text = value;}
		}

		public string VarType
		{
			get{return this.lblVarType.Text;}
			set{this.lblVarType.Text = value;}
		}

		public virtual string VarValue
		{
			get{return this.customValueBox.GetValue();}
			set{this.customValueBox.SetValue(value);}
		}

		public bool VarValueReadOnly
		{
			// Read-only is the inverse of the combo box's Enabled flag.
			get{ return !customValueBox.Enabled;}
			set{ customValueBox.Enabled = !value;}
		}

		public bool Valid
		{
			get{ return customValueBox.ValueMatched;}
		}

		public bool ForceInvalid
		{
			get{ return false;}
			set{value = false;}
		}

		/// <summary>
		/// Needed for the SyncFusion EditControl. Switches 'disable' / 'enable' painting on this
		/// control.
		/// </summary>
		
		public bool EnablePainting
		{
			get{ return enablePainting;}
			// Hiding the labels and stopping the combo box's paint messages together keeps the
			// whole row from being drawn at a wrong place in the editor.
			set
			{
				enablePainting = value;
				lblVarName.Visible = value;
				lblColon.Visible = value;
				lblVarType.Visible = value;
				
				customValueBox.EnablePainting = value;
			}
		}

		public bool IsScaled
		{
			get { return scaled; }
		}
		/// <summary>
		/// Source of misplaced labels in the Syncfusion.EditControl. It needs to be called
		/// at every occation when size of the variable tree nodes change.
		/// </summary>
		/// <param name="scale">Factors, by which control will be resized.</param>
		public void scaleControl(SizeF scale)
		{
			// The factor is stored on every call, but the control itself is resized only once.
			// This avoids multiplying earlier scaling.
			this.scale = scale;
			if (!scaled)
			{		
				this.Scale(scale.Width, scale.Height);
				scaled = true;
			}
		}

		protected void fireValueChanged()
		{
			// The null check avoids a NullReferenceException when nobody has subscribed.
			if (ValueChanged != null)
			{
				ValueChanged(this, new EventArgs());
			}
		}
		protected void CustomValue_SelectedIndexChanged(object sender, EventArgs e)
		{
			fireValueChanged();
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

		private void InitializeComponent()
		{
			this.whiteBackPanel = new System.Windows.Forms.Panel();
			this.lblVarType = new System.Windows.Forms.Label();
			this.lblColon = new System.Windows.Forms.Label();
			this.lblVarName = new System.Windows.Forms.Label();
			this.whiteBackPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// whiteBackPanel
			// 
			this.whiteBackPanel.BackColor = System.Drawing.SystemColors.Window;
			this.whiteBackPanel.Controls.Add(this.lblVarType);
			this.whiteBackPanel.Controls.Add(this.lblColon);
			this.whiteBackPanel.Controls.Add(this.lblVarName);
			this.whiteBackPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.whiteBackPanel.Location = new System.Drawing.Point(0, 0);
			this.whiteBackPanel.Name = "whiteBackPanel";
			this.whiteBackPanel.Size = new System.Drawing.Size(435, 23);
			this.whiteBackPanel.TabIndex = 0;
			// 
			// lblVarType
			// 
			this.lblVarType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblVarType.Location = new System.Drawing.Point(151, 3);
			this.lblVarType.Name = "lblVarType";
			this.lblVarType.Size = new System.Drawing.Size(135, 14);
			this.lblVarType.TabIndex = 1;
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
			this.lblVarName.TabIndex = 3;
			this.lblVarName.Text = "VarName";
			// 
			// ComboboxTreeCustomControl
			// 
			this.Controls.Add(this.whiteBackPanel);
			this.Name = "ComboboxTreeCustomControl";
			this.Size = new System.Drawing.Size(435, 23);
			this.whiteBackPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
