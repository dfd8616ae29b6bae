/*
 * Combines a label with an LEDPictureBox and drives the LED from up to two named global variables.
 * One is a boolean that switches the LED between LEDColor and gray; the other is an integer cast
 * to a colour. LinkVar and UnLinkVar link and unlink both variables together whenever either name
 * or the service provider changes, and each link copies the current value at once. Change events
 * are marshalled onto the control's thread before the LED is updated. LEDLeftSide swaps the
 * positions of label and LED, and those positions are recalculated on every layout pass.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Translation;
using Zallevia.EditorSDK.HelpSupport;

namespace Zallevia.EditorSDK.Forms
{
	/// <summary>
	/// Summary description for LEDStateControl.
	/// </summary>
    public class LEDStateControl : UserControl
	{

        // since there is a member variable in LEDStateControl containing
        // possibly a label with some text, we define LabelText here as a property.
        // In the setter, we just relay the text to our label.
        private Label ledLabel;
        /// <summary>
        /// Created with the components container, so disposing components also disposes the picture
        /// box.
        /// </summary>
        private LEDPictureBox ledIndexedPictureBox;
        
		private System.ComponentModel.IContainer components;
       
        /// <summary>
        /// Designer positions captured in the constructor: label at (0,0), LED at (64,3).
        /// </summary>
        private Point ledOrigPos;
        private Point labelOrigPos;

        /// <summary>
        /// Left-side layout: the LED takes the label's original spot (0,0), and the label moves to
        /// the LED width plus 4, giving (20,0).
        /// </summary>
        private Point ledAlternatePos;
        private Point labelAlternatePos;
        private ToolTipProvider toolTipProvider;
        private bool ledleft = false;
        /// <summary>
        /// Colour shown when the on/off state is true. Changing it does not alter the LED until
        /// LEDOnOff is next set to true.
        /// </summary>
        private LedColorType ledColor = LedColorType.Green;
        private string onoffVarName = null;
        private string colorIndexVarName = null;

        public LEDStateControl()
		{
			InitializeComponent();
            // Read after InitializeComponent, so these are the designer's positions.
            ledOrigPos = ledIndexedPictureBox.Location;
            labelOrigPos = ledLabel.Location;
            ledAlternatePos = ledLabel.Location;
            labelAlternatePos = new Point(ledIndexedPictureBox.Size.Width + 4, 0);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                // Clearing the provider runs UnLinkVar, which detaches both variable handlers
                // before disposal.
                ServiceProvider = null;                
                
                if (components != null) 
                {
                    components.Dispose();
                }

                if (toolTipProvider != null)
                {
                    toolTipProvider.Dispose();
                }
			}
			base.Dispose( disposing );
		}
        #region Properties

        [EditorControl]
        [Category("Editor - ToolTip")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ToolTipProvider InnerToolTipProvider
        {
            get
            {
                return toolTipProvider;
            }
        }

        [EditorControl]
        [Category("Editor - ToolTip")]
        [DefaultValue((string)null)]
        public string LabelToolTip
        {
            get
            {
                return ToolTipProvider.GetToolTip(toolTipProvider, ledLabel);
            }
            set
            {
                // The provider is passed by ref, so it is checked again before use; the label's
                // error icon is then placed to its middle right.
                ToolTipProvider.SetToolTip(ref toolTipProvider, components, ledLabel, value);
                if (toolTipProvider != null)
                {
                    toolTipProvider.SetErrorIconAlignment(ledLabel, ErrorIconAlignment.MiddleRight);
                }
            }
        }

        [EditorControl]
        [Category("Editor - ToolTip")]
        [DefaultValue((string)null)]
        public string LedToolTip
        {
            get
            {
                return ToolTipProvider.GetToolTip(toolTipProvider, ledIndexedPictureBox);
            }
            set
            {
                ToolTipProvider.SetToolTip(ref toolTipProvider, components, ledIndexedPictureBox, value);

            }
        }

        [Category("Editor")]
        [DefaultValue ((string) null)]
        public string UnitType
        {
            get
            {
                return ledLabel.UnitType;
            }
            set
            {
                ledLabel.UnitType = value;
            }
        }

        [Category("Editor")]
        [DefaultValue ("ledlabel")]
        public string LabelText
        {
            get
            {
                return ledLabel.Text;
            }
            set
            {
                ledLabel.Text = value;
            }
        }

        [Category("Editor")]
        [DefaultValue ("")]
        public string LabelTranslationKey
        {
            get
            {
                return ledLabel.TranslationKey;
            }
            set
            {
                ledLabel.TranslationKey = value;
            }
        }

        [Category("Editor - Variable Link")]
        [DefaultValue ((string) null)]
        public string TextVar
        {
            get 
            { 
                return ledLabel.TextVar;
            }
            set
            {
                ledLabel.TextVar = value;
            }
        }

        [Category("Editor")]
        [DefaultValue (true)]
        public bool Translate
        {
            get
            {
                return ledLabel.Translate;
            }
            set
            {
                ledLabel.Translate = value;
            }
        }

        [Category("Editor")]
        [DefaultValue(64)]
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
        }

        [Category("Editor")]
        private LEDPictureBox LED
        {
            get
            {
                return ledIndexedPictureBox;
            }
        }
        
        [Category("Editor")]
        [DefaultValue(false)]
        public bool LEDLeftSide
        {
            get
            {
                return ledleft;
            }
            set
            {
                ledleft = value;
                UpdateLayout();
            }
        }

        [Category("Editor")]
        [DefaultValue (LedColorType.Green)]
        public LedColorType LEDColor
        {
            get
            {
                return ledColor;
            }
            set
            {
                ledColor = value;
            }
        }

        [Category("Editor")]
        [DefaultValue((string)null)]
        public string LEDOnOffVarName
        {
            get
            {
                return onoffVarName;
            }
            set
            {
                // Both variables are unhooked under the old names before the new name is stored,
                // then both are hooked again. The unchanged variable therefore ends up with
                // exactly one handler.
                UnLinkVar();
                onoffVarName = value;
                LinkVar();
            }
        }

        [Category("Editor")]
        [DefaultValue((string)null)]
        public string LEDColorIndexVarName
        {
            get
            {
                return colorIndexVarName;
            }
            set
            {
                UnLinkVar();
                colorIndexVarName = value;
                LinkVar();
            }
        }

        public bool LEDOnOff
        {
            get
            {
                // Any status other than gray counts as on, including colours set through the
                // colour-index variable.
                return (LED.LedStatus != LedColorType.Gray);
            }
            set
            {               
                if (value == true)
                {
                    LED.LedStatus = LEDColor;
                }
                else
                {
                    LED.LedStatus = LedColorType.Gray;
                }
            }
        }

        /// <summary>
        /// ServiceProvider
        /// </summary>
        public override IEditorServiceProvider ServiceProvider
        {
            get 
            {
                return base.ServiceProvider;
            }
            set 
            {
                if (value != base.ServiceProvider)
                {
                    // UnLinkVar reads ServiceProvider, so it must run while the old provider is
                    // still set.
                    if (ServiceProvider != null)
                    {
                        UnLinkVar();
                    }

                    base.ServiceProvider = value;
                    
                    // Help settings are copied to the LED before it receives the provider, because
                    // LEDPictureBox decides on help support inside its own ServiceProvider setter.
                    ledIndexedPictureBox.HelpInfo.Bookmark = HelpInfo.Bookmark;
                    ledIndexedPictureBox.HelpInfo.Events.MouseDownEvent = HelpInfo.Events.MouseDownEvent;
                    ledIndexedPictureBox.ServiceProvider = value;

                    if (ServiceProvider != null)
                    {
                        LinkVar();
                    }
                }
            }
        }


        #endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            this.ledLabel = new Label();
            this.ledIndexedPictureBox = new LEDPictureBox(this.components);
            this.toolTipProvider = new ToolTipProvider(this.components);

            this.SuspendLayout();

			// 
			// ledLabel
			// 
            this.ledLabel.Location = new Point(0, 0);
            this.ledLabel.Name = "ledLabel";
            this.ledLabel.Size = new Size(64, 20);
            this.ledLabel.TabIndex = 0;
            this.ledLabel.Text = "ledlabel";
            this.ledLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
	    this.ledLabel.TextVarLink = null;

			// 
			// ledIndexedPictureBox
			// 
            this.ledIndexedPictureBox.HelpInfo.Events.MouseDownEvent = true;
            this.ledIndexedPictureBox.Location = new Point(64, 3);
            this.ledIndexedPictureBox.Name = "ledIndexedPictureBox";
            this.ledIndexedPictureBox.Size = new Size(16, 16);
            this.ledIndexedPictureBox.TabIndex = 1;
            this.ledIndexedPictureBox.TabStop = false;
            
			// 
			// LEDStateControl
			// 
            this.Controls.Add(this.ledIndexedPictureBox);
            this.Controls.Add(this.ledLabel);
			this.Name = "LEDStateControl";
            this.Size = new Size(88, 20);
			this.ResumeLayout(false);

		}
		#endregion

        protected override void OnLayout(LayoutEventArgs levent)
        {
            UpdateLayout();
            base.OnLayout (levent);
        }

        private void UpdateLayout()
        {
            if( ledIndexedPictureBox != null && ledLabel != null )
            {
                this.SuspendLayout();
                if (ledleft)
                {
                    // In left mode the stored positions are used unchanged, so the label sits at X
                    // 20 whatever LabelWidth is.
                    ledIndexedPictureBox.Location = ledAlternatePos;
                    ledLabel.Location = labelAlternatePos;
                }
                else
                {
                    ledIndexedPictureBox.Location = ledOrigPos;
                    ledLabel.Location = labelOrigPos;
                    // The LED's X follows the label's current width. With the default width 64,
                    // the LED lands at X 74 and keeps Y 3.
                    ledIndexedPictureBox.Location = new System.Drawing.Point(
                        ledLabel.Left + ledLabel.Width + 10, ledIndexedPictureBox.Location.Y);
                }
                this.ResumeLayout();
            }
        }


        #region Variable Link handling

        private void UnLinkVar()
        {
            if (ServiceProvider != null)
            {
                // Handlers are removed from the variables the current names resolve to, so this
                // must run before a name or the provider changes.
                if (LEDOnOffVarName != null)
                    ServiceProvider.GlobalVariables[LEDOnOffVarName].AsyncValueChanged -= 
                        new EventHandler(LEDOnOff_ValueChanged);

                if (LEDColorIndexVarName != null)
                    ServiceProvider.GlobalVariables[LEDColorIndexVarName].AsyncValueChanged -= 
                        new EventHandler(LEDColorIndex_ValueChanged);
            }
        }

        private void LinkVar()
        {
            if (ServiceProvider != null)
            {
                if (LEDOnOffVarName != null)
                {
                    // A variable of the wrong type throws ArgumentException. By then its name is
                    // already stored, and its handler is not attached. A failure on the on/off
                    // variable also stops the colour-index variable from being linked.
                    if (!ServiceProvider.GlobalVariables[LEDOnOffVarName].Value.IsBool)
                        throw new ArgumentException("The variable " + LEDOnOffVarName +
                            " must be a boolean variable in order to work with " +
                            this.GetType().FullName);

                    ServiceProvider.GlobalVariables[LEDOnOffVarName].AsyncValueChanged +=
                        new EventHandler(LEDOnOff_ValueChanged);

                    // Copies the current value immediately, so the LED matches the variable before
                    // any change arrives.
                    UpdateLEDOnOff();
                }

                if (LEDColorIndexVarName != null)
                {
                    if (!ServiceProvider.GlobalVariables[LEDColorIndexVarName].Value.IsInt)
                        throw new ArgumentException("The variable " + LEDColorIndexVarName +
                            " must be an integer variable in order to work with " +
                            this.GetType().FullName);

                    ServiceProvider.GlobalVariables[LEDColorIndexVarName].AsyncValueChanged +=
                        new EventHandler(LEDColorIndex_ValueChanged);

                    UpdateLEDColorIndex();
                }
            }
        }
        
        private void LEDOnOff_ValueChanged(object sender, EventArgs e)
        {
            // When the event arrives on another thread, the handler posts itself to the control's
            // thread with BeginInvoke and returns. The posted call then finds InvokeRequired false
            // and does the update.
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler(LEDOnOff_ValueChanged), sender, e);
                return;
            }
            UpdateLEDOnOff();
        }

        private void LEDColorIndex_ValueChanged(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler(LEDColorIndex_ValueChanged), sender, e);
                return;
            }
            UpdateLEDColorIndex();
        }

        private void UpdateLEDOnOff()
        {
            if (ServiceProvider != null)
            {
                // Routed through LEDOnOff, so true shows the current LEDColor and false shows
                // gray.
                LEDOnOff = ServiceProvider.GlobalVariables[LEDOnOffVarName].Value.BoolValue;
            }
        }

        private void UpdateLEDColorIndex()
        {
            if (ServiceProvider != null)
            {
                // The integer is truncated to a byte before the enum cast, so 258 gives the colour
                // with value 2 and 256 the colour with value 0. Values with no matching colour
                // show gray through LEDPictureBox.UpdateLED.
                LED.LedStatus = (LedColorType)(byte)ServiceProvider.GlobalVariables[LEDColorIndexVarName].Value.IntValue;
            }
        }

        #endregion
    }
}
