/*
 * Shows a message as a system icon next to wrapped text on a panel that fills the control. Setting
 * MessageType or MessageTextFontSize stores the value and calls UpdateControl, which picks the
 * icon and builds a regular or bold font from the stored size and current type. The control keeps
 * the font the label last received in messageFont so the next update can dispose the font that is
 * no longer shown. Text, colour, translation and enabled state pass straight through to the child
 * controls.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
	using System;
	using System.Drawing;
	using Zallevia.EditorSDK.Forms;

	/// <summary>
	/// Informing User control
	/// </summary>
	public class MessageUserControl : CMAXBaseUserControl
	{
        #region Embedded

        /// <summary>
        /// Type of the message
        /// </summary>
        public enum MessageTypes
        {
            Information,

            Warning,

            CriticalWarning,

            Error,

            CriticalError,

            Question
        }


        #endregion

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Anchored on all four sides with TextWrap on, so the text rewraps as the control is
        /// resized.
        /// </summary>
        private Zallevia.EditorSDK.Forms.Label labelMessage;
        private Iconbox iconbox;
        private Panel panelContent;	
        private MessageTypes messageType;
        /// <summary>
        /// Read only by UpdateControl, so a new size takes effect only through the property setter,
        /// which rebuilds the font.
        /// </summary>
        private float messageTextFontSize;
        /// <summary>
        /// Holds the font last assigned to the label, kept so UpdateControl can dispose it once a
        /// newer font replaces it.
        /// </summary>
        private Font messageFont;

        /// <summary>
        /// Construct a MessageUserControl.
        /// </summary>
        public MessageUserControl()
        {
            // This must come first, because both setters below call UpdateControl, which
            // dereferences iconbox and labelMessage.
            InitializeComponent();
            // messageType still holds its default, Information, here, so this builds an 8.25-point
            // regular font with the information icon, and no earlier font exists to dispose.
            this.MessageTextFontSize = 8.25f;
            // Replaces that font with an 8.25-point bold one and the warning icon. The regular
            // font from the previous line is then the unused one and gets disposed.
            this.MessageType = MessageTypes.CriticalWarning;
        }

        /// <summary>
        /// Initializes the components of this user control.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageUserControl));
            this.labelMessage = new Zallevia.EditorSDK.Forms.Label();
            this.iconbox = new Iconbox();
            this.panelContent = new Panel();
            this.panelContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMessage.DisplayFormat.ReadOnly = false;
            this.labelMessage.ForeColor = SystemColors.ControlText;
            this.labelMessage.Location = new System.Drawing.Point(50, 8);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(146, 50);
            this.labelMessage.TabIndex = 1;
            this.labelMessage.Text = "Messagetext";
            this.labelMessage.TextVarLink = null;
            this.labelMessage.TextWrap = true;
            // 
            // iconbox
            // 
            this.iconbox.Command = null;
            this.iconbox.Icon = ((Icon)(resources.GetObject("iconbox.Icon")));
            this.iconbox.LinkedVar = null;
            this.iconbox.Location = new System.Drawing.Point(6, 8);
            this.iconbox.Name = "iconbox";
            this.iconbox.Size = new System.Drawing.Size(32, 32);
            this.iconbox.TabIndex = 0;
            // 
            // panelContent
            // 
            this.panelContent.BackColor = SystemColors.Window;
            this.panelContent.Controls.Add(this.iconbox);
            this.panelContent.Controls.Add(this.labelMessage);
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(0, 0);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(200, 64);
            this.panelContent.TabIndex = 1;
            // 
            // MessageUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.panelContent);
            this.Name = "MessageUserControl";
            this.Size = new System.Drawing.Size(200, 64);
            this.panelContent.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Updates the controls
        /// </summary>
        private void UpdateControl()
        {
            Font font = null;
            // With no default branch, a value outside the enum leaves font null and the icon
            // unchanged, and the label keeps its current font.
            switch (messageType)
            {
                case MessageTypes.Information:
                    this.iconbox.Icon = SystemIcons.Information;
                    font = new Font("Microsoft Sans Serif", this.messageTextFontSize, FontStyle.Regular);
                    break;

                case MessageTypes.Warning:
                    this.iconbox.Icon = SystemIcons.Warning;
                    font = new Font("Microsoft Sans Serif", this.messageTextFontSize, FontStyle.Regular);
                    break;

                case MessageTypes.CriticalWarning:
                    this.iconbox.Icon = SystemIcons.Warning;
                    font = new Font("Microsoft Sans Serif", this.messageTextFontSize, FontStyle.Bold);
                    break;

                case MessageTypes.Error:
                    this.iconbox.Icon = SystemIcons.Error;
                    font = new Font("Microsoft Sans Serif", this.messageTextFontSize, FontStyle.Regular);
                    break;

                case MessageTypes.CriticalError:
                    this.iconbox.Icon = SystemIcons.Error;
                    font = new Font("Microsoft Sans Serif", this.messageTextFontSize, FontStyle.Bold);
                    break;

                case MessageTypes.Question:
                    this.iconbox.Icon = SystemIcons.Question;
                    font = new Font("Microsoft Sans Serif", this.messageTextFontSize, FontStyle.Regular);
                    break;
            }

            if (font != null)
            {
                this.labelMessage.Font = font;
                // A label that already has an equal font keeps it, so the font it no longer
                // shows is disposed: the previous one, or else the new one.
                Font unusedFont = (this.labelMessage.Font == font) ? this.messageFont : font;
                if (unusedFont != null)
                    unusedFont.Dispose();
                // Records whichever font the label now holds, so that font is the one the next
                // call disposes.
                this.messageFont = this.labelMessage.Font;
            }
        }
		/// <summary>
		/// The message type
		/// </summary>
        public MessageTypes MessageType
        {
            get
            {
                return this.messageType;
            }
            set
            {
                this.messageType = value;
                // Each assignment rebuilds the font even when the type is unchanged. Setting
                // Error, for example, gives the error icon and a regular font at the stored size.
                this.UpdateControl();
            }
        }
		/// <summary>
		/// The message text
		/// </summary>
        public string MessageText
        {
            get
            {
                return this.labelMessage.Text;
            }
            set
            {
                this.labelMessage.Text = value;
            }
        }
		/// <summary>
		/// The text message foreground color.
		/// </summary>
        public Color MessageForeColor
        {
            get
            {
                return this.labelMessage.ForeColor;
            }
            set
            {
                this.labelMessage.ForeColor = value;
            }
        }
		/// <summary>
		/// The text font size
		/// </summary>
        public float MessageTextFontSize
        {
            get
            {
                return this.messageTextFontSize;
            }
            set
            {
                this.messageTextFontSize = value;
                // For example, 10f while the type is CriticalError yields a 10-point bold font
                // with the error icon.
                this.UpdateControl();
            }
        }
		/// <summary>
		/// The translation key of the message text
		/// </summary>
        public string MessageTranslationKey
        {
            get
            {
                return this.labelMessage.TranslationKey;
            }
            set
            {
                this.labelMessage.TranslationKey = value;
            }
        }

		/// <summary>
		/// Whether the message text is translated
		/// </summary>
        public bool Translate
        {
            get
            {
                return this.labelMessage.Translate;
            }
            set
            {
                this.labelMessage.Translate = value;
            }
        }
		/// <summary>
		/// Gets or sets the enabled.
		/// </summary>
		/// <value>
		/// The enabled.
		/// </value>
        public new bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
                // Because this property hides the base one with new rather than overriding it, the
                // iconbox follows only when Enabled is set through a MessageUserControl reference.
                this.iconbox.Enabled = value;
            }
        }

        /// <summary>
        /// The default matches the Window colour that InitializeComponent gives panelContent.
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(Color), "Window")]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public override Color BackColor
        {
            // The panel fills the whole control, so its colour is the one that shows, and the
            // control's own base BackColor is never changed.
            get { return this.panelContent.BackColor; }
            set { this.panelContent.BackColor = value; }
        }
	}
}
