/*
 * Shows a labelled status LED whose picture box takes a chosen colour while a boolean global
 * variable is true, and gray while it is false. Label settings (text, translation, width) are
 * forwarded to an inner label. LED shape and colour are forwarded to a CmmxLedPictureBox. The
 * variable handler is attached only while both a service provider and a variable name are set, and
 * is detached before either changes and on dispose. Every layout pass places the LED after the
 * label, or puts it on the left when LEDLeftSide is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK.Parser;
using Zallevia.EditorSDK.Variables;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.HelpSupport;


namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls
{
	/// <summary>
	/// Summary for CmmxLEDStateControl.
	/// </summary>
	public class CmmxLEDStateControl : Zallevia.EditorSDK.Forms.UserControl
	{
		#region Member

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Designer positions captured in the constructor: the label starts at (0,0) and the LED at
		/// (60,0).
		/// </summary>
		private Point ledOrigPos;
		private Point labelOrigPos;

		/// <summary>
		/// Positions used when LEDLeftSide is true: the LED takes the label's X and the label moves
		/// right by the LED's width.
		/// </summary>
		private Point ledAlternatePos;
		private Point labelAlternatePos;

		private CmmxLedPictureBox ledIndexedPictureBox;
		private Zallevia.EditorSDK.Forms.Label ledLabel;

		private bool ledleft = false;

		/// <summary>
		/// Colour shown while the on/off variable is true; false always shows GRAY instead.
		/// </summary>
		private CmmxLedPictureBox.LED_STATI ledColor = CmmxLedPictureBox.LED_STATI.GREEN;

		private string onoffVarName = null;

		#endregion

		#region VisualC#/CodeWizard Generated Members
		public CmmxLEDStateControl()
		{
			/// <summary>
			/// Required for Windows.Forms Class Composition Designer support
			/// </summary>
			InitializeComponent();

			//
			// save current position
			//
			ledOrigPos = ledIndexedPictureBox.Location;
			labelOrigPos = ledLabel.Location;

			//
			// calculate the other position
			//
			ledAlternatePos = ledOrigPos;
			labelAlternatePos = labelOrigPos;

			// With the designer values the LED goes to X 0 and the label to X 16, the LED's width,
			// so the two swap sides and keep their Y.
			ledAlternatePos.X = ledLabel.Location.X;
			labelAlternatePos.X = ledIndexedPictureBox.Size.Width;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Detaching from the global variable stops it from calling into this disposed
				// control.
				UnLinkVar();
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Properties

		[Category("PlugIn")]
		[DefaultValue((string)null)]
		public string UnitType
		{
			set
			{
				ledLabel.UnitType = value;
			}
			get
			{
				return ledLabel.UnitType;
			}
		} // UnitType

		[Category("PlugIn")]
		[DefaultValue("ledlabel")]
		public string LabelText
		{
			set
			{
				ledLabel.Text = value;
			}
			get
			{
				return ledLabel.Text;
			}
		} // LabelText
		
		[Category("PlugIn")]
		[DefaultValue("")]
		public string LabelTranslationKey
		{
			set
			{
				ledLabel.TranslationKey = value;
			}
			get
			{
				return ledLabel.TranslationKey;
			}
		} // LabelTranslationKey

		[Category("PlugIn - Variable Link")]
		[DefaultValue((string)null)]
		public string TextVar
		{
			set
			{
				ledLabel.TextVar = value;
			}
			get
			{
				return ledLabel.TextVar;
			}
		} // TextVar

		[Category("PlugIn")]
		[DefaultValue(true)]
		public bool Translate
		{
			set
			{
				ledLabel.Translate = value;
			}
			get
			{
				return ledLabel.Translate;
			}
		} // Translate

		[Category("PlugIn")]
		[DefaultValue(50)]
		public int LabelWidth
		{
			get
			{
				return ledLabel.Width;
			}
			set
			{
				ledLabel.Width = value;
			}
		} // LabelWidth

		[Category("PlugIn")]
		[DefaultValue(false)]
		public bool LEDLeftSide
		{
			set
			{
				ledleft = value;
				// Repositions at once instead of waiting for the next layout pass.
				UpdateLayout();
			}
			get
			{
				return ledleft;
			}
		} // LEDLeftSide

		[Category("PlugIn")]
		private CmmxLedPictureBox LED
		{
			get
			{
				return ledIndexedPictureBox;
			}
		}

		[Category("PlugIn")]
		[DefaultValue(CmmxLedPictureBox.LED_TYPES.ROUND)]
		public CmmxLedPictureBox.LED_TYPES LEDType
		{
			set
			{
				LED.LedType = value;
			}
			get
			{
				return LED.LedType;
			}
		} // LEDType

		[Category("PlugIn")]
		[DefaultValue(CmmxLedPictureBox.LED_STATI.GREEN)]
		public CmmxLedPictureBox.LED_STATI LEDColor
		{
			set
			{
				this.ledColor = value;

				// Shown immediately; the next on/off change replaces it with GRAY if the variable
				// is false.
				LED.LedStatus = this.ledColor;
			}
			get
			{
				return this.ledColor;
			}
		} // LEDColor

		[Category("PlugIn")]
		[DefaultValue((string)null)]
		public string LEDOnOffVarName
		{
			set
			{
				// The handler must come off the old variable before the name changes, or the old
				// variable would keep driving this LED.
				UnLinkVar();
				onoffVarName = value;
				LinkVar();

			}
			get
			{
				return onoffVarName;
			}
		} // LEDOnOffVarName

		
		public override Zallevia.EditorSDK.IEditorServiceProvider ServiceProvider
		{
			get
			{
				return base.ServiceProvider;
			}
			set
			{
				// Unlink through the old provider before it is replaced, because LinkVar and
				// UnLinkVar look the variable up through whichever provider is current.
				if (ServiceProvider != null)
				{
					UnLinkVar();
				}

				base.ServiceProvider = value;

				// Help settings are copied before the picture box gets its provider, since its
				// ServiceProvider setter adds help support only when a non-empty bookmark already
				// exists; reading its HelpInfo here also creates that object.
				this.ledIndexedPictureBox.HelpInfo.Bookmark = base.HelpInfo.Bookmark;
				this.ledIndexedPictureBox.HelpInfo.Events.MouseDownEvent = base.HelpInfo.Events.MouseDownEvent;

				this.ledIndexedPictureBox.ServiceProvider = value;

				if(ServiceProvider != null)
				{
					LinkVar();
				}
			}
		} // ServiceProvider

		#endregion

		#region Private Methods
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CmmxLEDStateControl));
			this.ledLabel = new Zallevia.EditorSDK.Forms.Label();
			this.ledIndexedPictureBox = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.CmmxLedPictureBox();
			this.SuspendLayout();
			// 
			// ledLabel
			// 
			this.ledLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.ledLabel.Location = new System.Drawing.Point(0, 0);
			this.ledLabel.Name = "ledLabel";
			this.ledLabel.Size = new System.Drawing.Size(50, 20);
			this.ledLabel.TabIndex = 0;
			this.ledLabel.Text = "ledlabel";
			this.ledLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ledLabel.TextVarLink = null;
			// 
			// ledIndexedPictureBox
			// 
			this.ledIndexedPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.ledIndexedPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("ledIndexedPictureBox.Image")));
			this.ledIndexedPictureBox.LedStatus = Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.CmmxLedPictureBox.LED_STATI.GRAY;
			this.ledIndexedPictureBox.LedType = Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.CmmxLedPictureBox.LED_TYPES.ROUND;
			this.ledIndexedPictureBox.Location = new System.Drawing.Point(60, 0);
			this.ledIndexedPictureBox.Name = "ledIndexedPictureBox";
			this.ledIndexedPictureBox.PictureIndex = 8;
			this.ledIndexedPictureBox.Size = new System.Drawing.Size(16, 20);
			this.ledIndexedPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.ledIndexedPictureBox.TabIndex = 1;
			this.ledIndexedPictureBox.TabStop = false;
			// 
			// CmmxLEDStateControl
			// 
			this.Controls.Add(this.ledIndexedPictureBox);
			this.Controls.Add(this.ledLabel);
			this.Name = "CmmxLEDStateControl";
			this.Size = new System.Drawing.Size(88, 20);
			this.ResumeLayout(false);
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			// Running on every layout pass keeps the LED beside the label when LabelWidth or the
			// control size changes.
			UpdateLayout();
			base.OnLayout (levent);
		}

		void UpdateLayout()
		{
			// Does nothing while either child is still null.
			if ((this.ledIndexedPictureBox != null) && (this.ledLabel != null))
			{
				this.SuspendLayout();
				// Left side uses the precomputed alternate positions; otherwise both children
				// return to their originals and the LED moves to the label's right edge plus 10,
				// e.g. a label at X 0 with width 50 puts the LED at X 60.
				if (ledleft)
				{
					this.ledIndexedPictureBox.Location = ledAlternatePos;
					this.ledLabel.Location = labelAlternatePos;
				}
				else
				{
					// restore original position
					this.ledIndexedPictureBox.Location = ledOrigPos;
					this.ledLabel.Location = labelOrigPos;

					// move LED behind label
					this.ledIndexedPictureBox.Location = new Point(this.ledLabel.Left+this.ledLabel.Width+10,this.ledIndexedPictureBox.Location.Y);
				}
				this.ResumeLayout();
			}
		}

		private void UnLinkVar()
		{
			// Nothing is detached unless both a provider and a variable name exist, so calls with
			// either unset do nothing.
			if ((ServiceProvider != null) && (LEDOnOffVarName != null))
				ServiceProvider.GlobalVariables[LEDOnOffVarName].AsyncValueChanged -= new EventHandler(this.LEDOnOff_ValueChanged);
		} // UnLinkVar

		private void LinkVar()
		{
			if ((ServiceProvider != null) && (LEDOnOffVarName != null))
				ServiceProvider.GlobalVariables[LEDOnOffVarName].AsyncValueChanged += new EventHandler(this.LEDOnOff_ValueChanged);
		} // LinkVar

		private void LEDOnOff_ValueChanged(object sender, EventArgs e)
		{
			// When raised on a thread other than the control's, the call is re-posted to the
			// control's thread with BeginInvoke and this invocation returns without touching the
			// LED.
			if (InvokeRequired)
			{
				BeginInvoke(new EventHandler(LEDOnOff_ValueChanged), sender, e);
				return;
			}
			Variable var = sender as Variable;
			// True shows the configured LEDColor and false forces GRAY; the stored colour itself
			// stays unchanged.
			if(var.Value.BoolValue)
			{
				LED.LedStatus = this.LEDColor;
			}
			else
			{
				LED.LedStatus = CmmxLedPictureBox.LED_STATI.GRAY;
			}
		}
		#endregion
	}
}
