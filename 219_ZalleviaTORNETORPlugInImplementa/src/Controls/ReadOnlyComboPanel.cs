/*
 * Combines a label with a drop-down list and a read-only text box placed at the same spot, so
 * ReadOnly only swaps which value control is shown while both stay linked to the same variable.
 * Label, tooltip, translation and selection properties pass straight through to the child
 * controls. On every layout pass, UpdateLayout sizes the children from labelWidth. A pair of bit
 * flags keeps the tab stop the caller asked for separate from the one actually applied while the
 * list is disabled.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls
{
	/// <summary>
	/// Summary description for ReadOnlyComboPanel.
	/// </summary>
	public class ReadOnlyComboPanel : Zallevia.EditorSDK.Forms.UserControl
	{
		/// <summary>
		/// Bit masks into flags; each constant is a distinct single bit, so the BitVector32 indexer
		/// reads and writes one flag per mask.
		/// </summary>
		private const int FLAG_AUTO_HEIGHT = 1;  
		private const int FLAG_INNER_TAB_STOP = 2;
		private const int FLAG_TAB_STOP_LOCK = 4;

		private Zallevia.EditorSDK.Forms.Label textLabel;
		private Zallevia.EditorSDK.Forms.ComboBox comboBox;
		private Zallevia.EditorSDK.Forms.ToolTipProvider toolTipProvider;
		private System.ComponentModel.IContainer components;
		private Zallevia.EditorSDK.Forms.TextBox textBox;

		/// <summary>
		/// Width of the label and left edge of both value controls; it matches the 144 used in
		/// InitializeComponent.
		/// </summary>
		private int labelWidth = 144;
		private BitVector32 flags;

		public ReadOnlyComboPanel()
		{		
			// Seeds the remembered tab stop from the inherited initial value before any child
			// exists, so UpdateTabStop always has a value to restore.
			InnerTabStop = base.TabStop;			
			InitializeComponent();
		}

		#region InitializeComponent()

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.textLabel = new Zallevia.EditorSDK.Forms.Label();
			this.comboBox = new Zallevia.EditorSDK.Forms.ComboBox();
			this.textBox = new Zallevia.EditorSDK.Forms.TextBox();
			this.SuspendLayout();
			// 
			// label
			// 
			this.textLabel.Location = new System.Drawing.Point(0, 4);
			this.textLabel.Name = "textLabel";
			this.textLabel.Size = new System.Drawing.Size(144, 16);
			this.textLabel.TabIndex = 0;
			this.textLabel.Text = "label1";
			this.textLabel.TextVarLink = null;
			// 
			// comboBox
			// 
			this.comboBox.ComboBoxFilter = null;
			this.comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox.Location = new System.Drawing.Point(144, 0);
			this.comboBox.Name = "comboBox";
			this.comboBox.Size = new System.Drawing.Size(240, 21);
			this.comboBox.TabIndex = 1;
			this.comboBox.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
			// 
			// textBox
			// 
			this.textBox.BackColor = System.Drawing.SystemColors.Control;
			this.textBox.EnumBinding = true;
			this.textBox.Location = new System.Drawing.Point(144, 0);
			this.textBox.Name = "textBox";
			this.textBox.ReadOnly = true;
			this.textBox.Size = new System.Drawing.Size(240, 20);
			this.textBox.TabIndex = 2;
            this.textBox.TabStop = false;
			this.textBox.Translate = true;
			this.textBox.ValueVarLink = null;
			this.textBox.Visible = false;
			// 
			// ReadOnlyComboPanel
			// 
			this.Controls.Add(this.textBox);
			this.Controls.Add(this.comboBox);
			this.Controls.Add(this.textLabel);
			this.Name = "ReadOnlyComboPanel";
			this.Size = new System.Drawing.Size(384, 24);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region IDispose

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				// Runs the overriding ServiceProvider setter below while the child controls still
				// exist, before base.Dispose disposes them.
				this.ServiceProvider = null;			
				// Removing a newly built delegate works because delegate equality compares target
				// and method, so this detaches the handler added in InitializeComponent.
				this.comboBox.SelectedIndexChanged -= new System.EventHandler(this.comboBox_SelectedIndexChanged);
				if (components != null)
				{
					components.Dispose();
				}
				if (this.toolTipProvider != null)
					this.toolTipProvider.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
		
		#region Label/Value ToolTip

		[Category("Editor - ToolTip")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[EditorControl]
		public ToolTipProvider InnerToolTipProvider
		{
			// Created on first access with the components container; Dispose also disposes it
			// explicitly.
			get 
			{
				if (this.toolTipProvider == null)
				{
					this.toolTipProvider = new ToolTipProvider(this.components);
				}
				return this.toolTipProvider;
			}
		}


		[EditorControl]
		[Category("Editor - ToolTip")]
		[DefaultValue(null)]
		public string LabelToolTip
		{
			get {return ToolTipProvider.GetToolTip(this.toolTipProvider, this.textLabel);}
			set 
			{
				// SetToolTip takes the provider field by ref, so this call can assign it; the
				// error icon alignment is applied only if a provider exists afterwards.
				ToolTipProvider.SetToolTip(ref this.toolTipProvider, components, this.textLabel, value);
				if (this.toolTipProvider != null)
					this.toolTipProvider.SetErrorIconAlignment(this.textLabel, ErrorIconAlignment.MiddleRight);
			}
		}

		
		[EditorControl]
		[Category("Editor - ToolTip")]
		[DefaultValue(null)]
		public string ValueToolTip
		{
			get {return ToolTipProvider.GetToolTip(this.toolTipProvider, this.comboBox);}
			set {ToolTipProvider.SetToolTip(ref this.toolTipProvider, components, this.comboBox, value);}
		}


		#endregion

		#region LabelText

		[EditorControl]
		[Category("Editor")]
		[DefaultValue(true)]
		public bool LabelTranslate
		{
			get {return textLabel.Translate;}
			set {textLabel.Translate = value;}
		}
		
		
		[EditorControl]
		[DefaultValue(null)]
		[Category("Editor")]
		public string LabelText
		{
			get {return textLabel.Text;}
			set
			{
				// Empty strings are stored as null, so "" and null behave alike and match the
				// DefaultValue(null) attribute.
				if (value != null && value.Length == 0)
					value = null;
				textLabel.Text = value;
			}
		}	
		
		
		[Category("Editor")]
		[EditorControl]
		[DefaultValue(null)]
		public string LabelTranslationKey
		{
			get {return textLabel.TranslationKey;}
			set 
			{
				if (value != null && value.Length == 0)
					value = null;
				textLabel.TranslationKey = value;
			}
		}
		
		
		[EditorControl]
		[DefaultValue(null)]
		[Category("Editor")]
		public string LabelPrefixKey
		{
			get {return textLabel.PrefixKey;}
			set 
			{
				if (value != null && value.Length == 0)
					value = null;
				textLabel.PrefixKey = value;
			}
		}

		
		[EditorControl]
		[Category("Editor")]
		[DefaultValue(null)]
		public string LabelPostfixKey
		{
			get {return textLabel.PostfixKey;}
			set {
				if (value != null && value.Length == 0)
					value = null;
				textLabel.PostfixKey = value;
			}
		}


		[Category("Editor - Layout")]
		[EditorControl]
		public int LabelWidth
		{
			get {return this.labelWidth;}
			set
			{
				// Lays out again at once; for example, width 100 on a 384-wide client area puts
				// both value controls at x=100 with width 384 - 100 - 16 = 268.
				this.labelWidth = value;
				UpdateLayout();
			}
		}


		[EditorControl]
		[Category("Editor - Variable Link")]
		[DefaultValue(null)]
		public string LabelVar
		{
			get {return textLabel.TextVar;}
			set {textLabel.TextVar = value;}
		}


		[EditorControl]
		[Category("Editor - Variable Link")]
		[DefaultValue(null)]
		public Zallevia.EditorSDK.Data.Variable LabelVarLink
		{
			get {return textLabel.TextVarLink;}
			set {textLabel.TextVarLink = value;}
		}

		#endregion

		#region Value

		[EditorControl]
		[Category("Editor - Variable Link")]
		[DefaultValue(null)]
		public SimpleVar ValueVarLink
		{			
			get {return this.comboBox.ValueVarLink;}			
			set 
			{
				// Both value controls share the link, so whichever one ReadOnly shows displays the
				// same value; the getter reports the combo box's link.
				this.comboBox.ValueVarLink = value;
                this.textBox.ValueVarLink = value;
			}
		}

		public override bool ComponentsEnabled
		{
			get { return this.comboBox.Enabled; }
			set 
			{
				this.comboBox.Enabled = value;
			    this.textBox.Enabled = value;
				// The applied tab stop depends on comboBox.Enabled, so it is recomputed after the
				// change, and layout is redone as well.
				this.UpdateTabStop();
				this.UpdateLayout();
			}
		}

		public bool ReadOnly
		{
			// Reads the text box's Visible; the setter keeps exactly one of the two overlapping
			// value controls visible.
			get { return this.textBox.Visible; }
            set
            {
                this.textBox.Visible = value;
                this.comboBox.Visible = !value;
            }
		}

		#endregion

		#region ValueText

		
		[DefaultValue(true)]
		[EditorControl]
		[Category("Editor")]
		public bool ValueTranslate
		{
			get {return comboBox.Translate;}
			set 
            {
                // Kept in step on both controls, so switching ReadOnly does not change whether the
                // value is translated.
                this.comboBox.Translate = value;
                this.textBox.Translate = value;
		    }
		}

		#endregion

		#region ComboBox

		[Category("Editor - Variable Link")]
		[DefaultValue(false)]
		public bool DynamicallyEnumerated
		{
			get {return this.comboBox.DynamicallyEnumerated;}
			set {this.comboBox.DynamicallyEnumerated = value;}
		} 


		public int SelectedIndex
		{
			get {return this.comboBox.SelectedIndex;}
			set {this.comboBox.SelectedIndex = value;}
		}

		public object SelectedItem
		{
			get {return this.comboBox.SelectedItem;}
			set {this.comboBox.SelectedItem = value;}
		}

		public object SelectedValue
		{
			get {return this.comboBox.SelectedValue;}
			set {this.comboBox.SelectedValue = value;}
		}

		
		public ComboBoxStyle DropDownStyle
		{
			get {return this.comboBox.DropDownStyle;}
			set {this.comboBox.DropDownStyle = value;}
		}   

		
		public event EventHandler SelectedIndexChanged;
		
		private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
		{		
			// Re-raises the combo box event with this panel as sender, so subscribers see the
			// panel rather than the inner control.
			this.OnSelectedIndexChanged(e);
		}
		
		protected virtual void OnSelectedIndexChanged(EventArgs e)
		{
			if (SelectedIndexChanged != null)
			{
				SelectedIndexChanged(this, e);
			}
		}

		#endregion

		#region TabStop

		protected override void OnTabStopChanged(EventArgs e)
		{
			// Only changes made from outside update the remembered value; UpdateTabStop sets
			// TabStopLock so its own writes to base.TabStop do not overwrite it.
			if (!TabStopLock)
				InnerTabStop = base.TabStop;
			base.OnTabStopChanged(e);
		}

		#endregion

		#region ComboBoxFilter

		
		public ComboBoxFilter ComboBoxFilter
		{
			get {return comboBox.ComboBoxFilter;}
			set {comboBox.ComboBoxFilter = value;}
		}

		#endregion

		#region Layout

		private void UpdateLayout()
		{
			// Guards against layout requests that arrive before InitializeComponent has created
			// the children.
			if (this.comboBox != null && this.textLabel != null && this.textBox != null)
			{
				this.SuspendLayout();
				this.textLabel.Width = this.labelWidth;
				this.comboBox.Left = this.labelWidth;
				// Leaves 16 pixels at the right; with the default 384-wide client area and
				// labelWidth 144, each value control gets 384 - 144 - 16 = 224 pixels.
				this.comboBox.Width = this.ClientSize.Width - this.labelWidth - 16;
                this.textBox.Left = this.labelWidth;
                this.textBox.Width = this.ClientSize.Width - this.labelWidth - 16;
                this.ResumeLayout();
			}
		}

		protected override void OnLayout(System.Windows.Forms.LayoutEventArgs levent)
		{
			// Children are repositioned from labelWidth on every layout pass, before the base
			// handling runs.
			this.UpdateLayout();
			base.OnLayout (levent);
		}
		#endregion

		#region ServiceProvider


		
		[DefaultValue(null)]
		[Browsable(false)]
		public override IEditorServiceProvider ServiceProvider
		{
			get
			{
				return base.ServiceProvider;
			}
			set
			{
				// The panel's help bookmark is copied to both value controls before the base
				// setter receives the provider.
				this.comboBox.HelpInfo.Bookmark = base.HelpInfo.Bookmark;
				this.textBox.HelpInfo.Bookmark = base.HelpInfo.Bookmark;
				base.ServiceProvider = value;
			}
		}

		#endregion

		#region Active/Deactive

		
		[DefaultValue(false)]
		[Category("Behavior")]
		public bool Deactivated
		{
			get {return this.comboBox.Deactivated;}
			set 
			{
				// The label is disabled while the panel is deactivated; the tab stop is
				// recomputed, though UpdateTabStop looks only at comboBox.Enabled.
				this.textLabel.Enabled = !value;
				this.comboBox.Deactivated = value;
                this.textBox.Deactivated = value;
				UpdateTabStop();
			}
		}

		#endregion

		#region TabStop Handling

		private bool TabStopLock
		{
			get {return this.flags[FLAG_TAB_STOP_LOCK];}
			set {this.flags[FLAG_TAB_STOP_LOCK] = value;}
		}
		private bool InnerTabStop
		{
			get {return this.flags[FLAG_INNER_TAB_STOP];}
			set {this.flags[FLAG_INNER_TAB_STOP] = value;}
		}

		/// <summary>
		/// Applies the remembered tab stop when the combo box is enabled and false otherwise; for
		/// example, TabStop set to true and then ComponentsEnabled set to false gives base.TabStop
		/// false with InnerTabStop still true, and enabling again restores true.
		/// </summary>
		private void UpdateTabStop()
		{
			this.TabStopLock = true;
			if (this.comboBox.Enabled)
				base.TabStop = this.InnerTabStop;
			else
				base.TabStop = false;
			this.TabStopLock = false;
		}

		#endregion
	}
}
