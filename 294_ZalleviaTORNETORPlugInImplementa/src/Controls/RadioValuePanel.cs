using System;
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
	/// <summary>
	/// Control with Radiobutton and ValuePanel.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class RadioValuePanel : Zallevia.EditorSDK.Forms.UserControl
	{
		/// <summary>
		/// Tooltip provider.
		/// </summary>
		private ToolTipProvider		m_TooltipProvider = null;
		

		#region Private Fields
		
		/// <summary>
		/// Valuepanel.
		/// </summary>
		private ValuePanel valuePanel1;
		/// <summary>
		/// Radiobutton.
		/// </summary>
		private Zallevia.EditorSDK.Forms.RadioButton radioButton;

		#endregion
		
		#region Konstructor, Dispose

		/// <summary>
		/// Standard Konstructor.
		/// </summary>
		public RadioValuePanel( )
		{
			InitializeComponent();
		}

		/// <summary>
		/// Tidy up any resources being used.
		/// </summary>
		/// <param name="disposing">Parameter for Dispose</param>
		protected override void Dispose(bool disposing)
		{
			ServiceProvider = null;
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}

				m_TooltipProvider?.Dispose();
			}
			base.Dispose(disposing);
		}
        
		#endregion

		#region Properties

		/// <summary>
		/// Link of Variable to the ValuePanel.
		/// </summary>
		[EditorControlAttribute]
		[Category("PlugIn - Variable Link")]
		[DefaultValue(null)]
		public string ValueVar
		{
			get { return valuePanel1.ValueVar ; }
			set { valuePanel1.ValueVar = value; }
		}

		/// <summary>
		/// EditableMode of the ValuePanel.
		/// </summary>
		[EditorControlAttribute]
		[Category("PlugIn - EditableTextField")]
		[DefaultValue(true)]
		public bool Editable
		{
			get { return valuePanel1.Editable; }
			set { valuePanel1.Editable = value; UpdateLayout(); }
		}

		#region Tooltip


		/// <summary>
		/// Returns the internal ToolTip provider for this control.
		/// </summary>
		/// <remarks>
		/// There is an internel ToolTip provider for this control so that the
		/// user can add tooltips for child controls.  In order to properly
		/// get tooltips visible to the user, the main control must pass
		/// 'MouseDown', and 'MouseMove' events on to the internal tooltip
		/// provider.
		/// </remarks>
		[EditorControlAttribute]
		[Category("PlugIn - Tooltip")]
		[Browsable( true )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content)]
		public ToolTipProvider InnerTooltipProvider
		{
			get
			{
				if( m_TooltipProvider == null )
				{
					m_TooltipProvider = new ToolTipProvider(components);
				}
				return m_TooltipProvider;
			}
		}
		
		/// <summary>
		/// Text for CommentTooltip.
		/// </summary>
		[EditorControlAttribute]
		[Category("PlugIn - Tooltip")]
		[DefaultValue(null)]
		public string ValueTooltip
		{
			get
			{
				return ToolTipProvider.GetToolTip( m_TooltipProvider, valuePanel1 );
			}
			set
			{
				ToolTipProvider.SetToolTip(ref m_TooltipProvider, components, valuePanel1, value);
			}
		}
		
		#endregion

		#region Format
		
		/// <summary>
		///  VariantFormat for Edit
		/// </summary>
		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[EditorControlAttribute]
		[Category("PlugIn-Format")]
		public Zallevia.EditorSDK.Data.VariantFormat EditFormat
		{
			get { return valuePanel1.EditFormat; }
			set { valuePanel1.EditFormat = value; }
		}

		/// <summary>
		/// VariantFormat for display
		/// </summary>
		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[EditorControlAttribute]
		[Category("PlugIn-Format")]
		public Zallevia.EditorSDK.Data.VariantFormat DisplayFormat
		{
			get { return valuePanel1.DisplayFormat; }
			set { valuePanel1.DisplayFormat = value; }
		}

		#endregion

		/// <summary>
		/// Overwrite of the OnLayout method to update the Layout.
		/// </summary>
		/// <param name="levent">LayoutEventArgs</param>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			UpdateLayout();

			base.OnLayout (levent);
		}

		#endregion

		#region Properties
		/// <summary>
		/// Enable or disable all children of Control
		/// </summary>
		public override bool ComponentsEnabled
		{
			get { return radioButton.Enabled; }
			set
			{
				radioButton.Enabled = value;
				valuePanel1.Enabled = value;

				UpdateLayout( );
			}
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Update the Layout.
		/// </summary>
		private void UpdateLayout()
		{
			if (this.radioButton != null)
			{
				//update layout
				this.SuspendLayout( );
				this.ResumeLayout( );
			}
		}
		#endregion

		#region EventHandlers
		/// <summary>
		/// Focus ValuePanel
		/// </summary>
		/// <param name="sender">Sender of Event</param>
		/// <param name="e">EventArgs</param>
		private void radioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			this.valuePanel1.Focus();
		}
		/// <summary>
		/// check the Button
		/// </summary>
		/// <param name="sender">Sender of Event</param>
		/// <param name="e">KeyEventArgs</param>
		private void valuePanel1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			this.radioButton.Checked = true;
		}
		#endregion

		#region Component Designer generated code
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// This Method sets the Properties of the Controls in the UserControl.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.valuePanel1 = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.radioButton = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
			this.SuspendLayout();
			// valuePanel1
			this.valuePanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.valuePanel1.Command = null;
			this.valuePanel1.LabelText = "jedes";
			this.valuePanel1.LabelWidth = 40;
			this.valuePanel1.LinkedVar = null;
			this.valuePanel1.Location = new System.Drawing.Point(24, 0);
			this.valuePanel1.MaxValue = 0;
			this.valuePanel1.MinValue = 0;
			this.valuePanel1.Name = "valuePanel1";
			this.valuePanel1.Size = new System.Drawing.Size(112, 20);
			this.valuePanel1.TabIndex = 1;
			this.valuePanel1.UnitText = "-te mal";
			this.valuePanel1.UnitWidth = 50;
			this.valuePanel1.ValueText = "2";
			this.valuePanel1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.valuePanel1_KeyUp);
			// radioButton
			this.radioButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left)));
			this.radioButton.Location = new System.Drawing.Point(0, 0);
			this.radioButton.Name = "radioButton";
			this.radioButton.Size = new System.Drawing.Size(16, 24);
			this.radioButton.TabIndex = 0;
			this.radioButton.TranslationKey = null;
			this.radioButton.CheckedChanged+=new EventHandler(radioButton_CheckedChanged);
			
			// RadioValuePanel
			this.Controls.Add(this.valuePanel1);
			this.Controls.Add(this.radioButton);

			this.Name = "RadioValuePanel";
			this.Size = new System.Drawing.Size(136, 24);
			this.ResumeLayout(false);

		}

#endregion

}
}
