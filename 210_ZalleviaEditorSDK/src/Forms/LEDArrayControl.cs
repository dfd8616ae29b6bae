/*
 * Shows a label and, once a service provider is set, binds to a named global variable and a
 * translated tooltip, reporting failures through an error icon. The ValueVar and ServiceProvider
 * setters run the same sequence: detach from the old variable, look the name up again, attach to
 * the new one, then refresh the error. ToolTipText looks its text up in the provider's translation
 * table, so the ServiceProvider setter reassigns it to repeat that lookup. UpdateError merges the
 * link and tooltip flags into one message, and a link failure takes precedence.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Translation;

namespace Zallevia.EditorSDK.Forms
{
	/// <summary>
	/// Summary description for LEDArrayControl.
	/// </summary>
	public class LEDArrayControl : UserControl
	{
		/// <summary>
		/// Shared by every instance and created only when a control first has a message to show;
		/// after that, each refresh also clears a control's error by passing an empty message.
		/// </summary>
		private static ErrorProvider errorProvider;
		private System.ComponentModel.Container components = null;
		private Label ledArrLabel;

		/// <summary>
		/// The resolved variable whose events this control handles; null while unlinked, when the
		/// name is not found, or when it names a ComplexVar.
		/// </summary>
		private Variable valueVarLink;
		private string valueVar;

		/// <summary>
		/// Set when the name cannot be resolved against the current provider; cleared at the start
		/// of every link attempt.
		/// </summary>
		private bool linkError;
		private bool toolTipError;

		private Zallevia.EditorSDK.Translation.TranslationItem toolTipTransItem;
		private string translatedToolTipText;

		private IEditorServiceProvider serviceProvider;
        private string toolTipText;
        /// <summary>
        /// One ToolTip shared by all instances, created on first use by the ToolTipText setter.
        /// </summary>
        private static System.Windows.Forms.ToolTip toolTip;

        private Point ledLocation;

		public LEDArrayControl()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Clearing the provider detaches the linked variable's handlers before the control
				// is released.
				ServiceProvider = null;

				if (components != null) 
				{
					components.Dispose();
				}
			}

			base.Dispose( disposing );
		}

		#region Properties

		[Category("Editor - Label")]
        [DefaultValue((string)null)]
		public string LabelText
		{
			get
			{
				return ledArrLabel.Text;
			}
			set
			{
                // An empty string is stored as null, so cleared text and no text are treated
                // alike.
                if( value != null && value.Length == 0 )
					value = null;

				ledArrLabel.Text = value;
			}
		}

		[Category("Editor - Label")]
        [DefaultValue((string)null)]
		public string LabelVar
		{
			get
			{
				return ledArrLabel.TextVar;
			}
			set
			{
				ledArrLabel.TextVar = value;
			}
		}

		[Category("Editor - Label")]
        [DefaultValue(true)]
		public bool Translate
		{
			get
			{
				return ledArrLabel.Translate;
			}
			set
			{
				ledArrLabel.Translate = value;
			}
		}

		[Category("Editor - Label")]
        [DefaultValue(52)]
		public int LabelWidth
		{
			get
			{
				return ledArrLabel.Width;
			}
			set
			{
				ledArrLabel.Width = value;
			}
		}

		[Category("Editor - Variable Link")]
        [DefaultValue((string)null)]
		public string ValueVar
		{
			get 
			{ 
				return valueVar;
			}
			set
			{
                if( value != null && value.Length == 0 )
					value = null;

				// The old link is dropped before the name changes. UpdateError also runs here
				// because LinkValueVar refreshes the error only when a provider and a name are
				// both present, so clearing the name still clears a stale link message.
				UnlinkValueVar();
				valueVar = value;
				LinkValueVar();
				UpdateError();
			}
		}

        [Category("Editor")]
        [DefaultValue((string)null)]
        public string ToolTipText
        {
            get
            {
                return toolTipText;
            }
            set
            {
                // The translation lookup uses the untranslated text as its key. Without a provider
                // the raw text is shown and no error is raised. With a provider, non-null text
                // that is missing from the table sets toolTipError, and the raw text is still
                // shown.
                toolTipTransItem = null;

                toolTipText = value;

                if( serviceProvider != null )
                {
                    toolTipTransItem = (TranslationItem)serviceProvider.TransTable[toolTipText];
                }

                if( toolTipTransItem == null )
                {
                    translatedToolTipText = toolTipText;

                    toolTipError = toolTipText != null && serviceProvider != null;
                }
                else
                {
                    translatedToolTipText = toolTipTransItem.TranslatedMsg;
                    toolTipError = false;
                }

                if( toolTip == null )
                    toolTip = new System.Windows.Forms.ToolTip ();

                toolTip.SetToolTip( this, translatedToolTipText );

                UpdateError();
            }
        }

		#endregion

		#region variable link handling
		private void ValueVar_ValueChanged(object sender, EventArgs e)
		{
			UpdateOutputString();
		}

		private void ValueVar_ValidChanged(object sender, EventArgs e)
		{
			UpdateOutputString();
			UpdateError();
		}
		#endregion

		#region Update
		private void UpdateError()
		{
            string message = string.Empty;

			// Example: with both a failed link and an untranslated tooltip, only the variable
			// message is shown.
			if( linkError )
                message = "Unable to link to Variable '" + valueVar + "' !!!";
            else
			if( toolTipError)
                message = "Unable to translate ToolTip message";
			
            if( message.Length > 0 && errorProvider == null )
                errorProvider = new ErrorProvider();
			
            if (errorProvider != null)
                errorProvider.SetError (this, message);
		}

		private void UpdateOutputString()
		{
			if( valueVarLink != null )
            {
            }
		}
		#endregion

		#region link
		private void UnlinkValueVar()
		{
			if( serviceProvider != null && valueVarLink != null )
			{
				valueVarLink.ValidChanged -= new EventHandler(ValueVar_ValidChanged);
				valueVarLink.ValueChanged -= new EventHandler(ValueVar_ValueChanged);
			
				valueVarLink = null;
			}
		}

		private void LinkValueVar()
		{
			linkError = false;

			if( serviceProvider != null && valueVar != null )
			{
				valueVarLink = serviceProvider.GlobalVariables.TryGetVariable(valueVar); 

				// A ComplexVar is rejected as if the name were unknown, which sets linkError.
				if( valueVarLink is ComplexVar )
					valueVarLink = null;

				linkError = valueVarLink == null;
 
				if( !linkError )
				{
					valueVarLink.ValidChanged += new EventHandler(ValueVar_ValidChanged);
					valueVarLink.ValueChanged += new EventHandler(ValueVar_ValueChanged);

					// Both handlers are called once right away, so the control reflects the
					// variable's current value and validity before its next change.
					ValueVar_ValueChanged( valueVarLink, null );
					ValueVar_ValidChanged( valueVarLink, null );
				}
				UpdateError();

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
            this.ledArrLabel = new Label();
			this.SuspendLayout();
			// 
			// ledArrLabel
			// 
            this.ledArrLabel.Location = new Point(7, 9);
            this.ledArrLabel.Name = "ledArrLabel";
            this.ledArrLabel.Size = new Size(52, 15);
            this.ledArrLabel.TabIndex = 0;
            this.Controls.Add(this.ledArrLabel);
			this.Name = "LEDArrayControl";
            this.Size = new Size(226, 60);
			this.ResumeLayout(false);
		}
		#endregion

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint (pe);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            UpdateLayout();
            base.OnLayout (levent);
        }

        private void UpdateLayout()
        {
            if( ledArrLabel != null )
            {
                this.SuspendLayout();

                // Places ledLocation 10 pixels right of the label's right edge and keeps its Y.
                // With the designer label at X 7 and width 52, it becomes 69.
                ledLocation = new Point( ledArrLabel.Left + ledArrLabel.Width + 10, ledLocation.Y );

                this.ResumeLayout();
            }
        }

		[Browsable( false )]
		[DefaultValue( (string)null )]
		public override IEditorServiceProvider ServiceProvider
		{
			get
			{
				return serviceProvider;
			}
			set
			{
				// Assigning the same provider again does nothing, so handlers are not attached
				// twice.
				if( value != serviceProvider )
				{
					UnlinkValueVar();

					toolTipTransItem = null;

					serviceProvider = value;

					LinkValueVar();

					// Reassigning the property to itself repeats the translation lookup against
					// the new provider and updates toolTipError.
					ToolTipText = ToolTipText;
				}
			}
		}
    }
}
