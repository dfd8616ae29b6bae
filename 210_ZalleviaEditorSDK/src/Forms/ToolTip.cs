/*
 * Wraps a WinForms ToolTip and ErrorProvider for one control and sends its text through a
 * Translator. Every setter stores its value and then calls the private SetToolTip(). That method
 * gives non-null text to the translator as its key. With translation off it shows the raw text;
 * with translation on it shows or clears a translation-error icon. The inner tooltip and error
 * provider are created on demand when none is passed in, and the IsExt flags mark instances
 * supplied from outside, which the setters and Dispose leave undisposed. The static UpdateToolTip
 * helpers create, refresh or clear a ToolTip and return it for the caller to keep.
 */
namespace Zallevia.EditorSDK.Forms
{
	#region References

	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

    using Zallevia.EditorSDK.Translation;

	#endregion
	/// <summary>
	/// Summary description for ToolTip.
	/// </summary>
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ToolTip : IEditorService, IDisposable
    {
        #region Private member

        /// <summary>
        /// Tooltip used for this control; when innerToolTipIsExt is true it came from a constructor
        /// argument or the InnerToolTip setter, and this object then only clears its own control's
        /// text on it.
        /// </summary>
        private System.Windows.Forms.ToolTip innerToolTip;
        private bool innerToolTipIsExt;

        /// <summary>
        /// Raw tooltip text, also used as the translation key; null means no tooltip.
        /// </summary>
        private string text;
        private Control control;

        /// <summary>
        /// Created on first use of the Translator property, so Translate reads false until then.
        /// </summary>
        private Translator translator;

        /// <summary>
        /// Same ownership rule as the inner tooltip: errorProviderIsExt is true only for an
        /// instance passed in, and only a provider with the flag false is disposed here.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider;
        private bool errorProviderIsExt;
        private ErrorIconAlignment errorIconAlignment = ErrorIconAlignment.MiddleLeft;

        private IEditorServiceProvider serviceProvider;
        #endregion
        #region Constructor

        /// <summary>
        /// With only a control, the tooltip and error provider are created later on demand and
        /// count as owned.
        /// </summary>
        public ToolTip( System.Windows.Forms.Control control )
        {
            if ( control == null )
                throw new ArgumentNullException("control");
            this.control = control;
        }

        /// <summary>
        /// A tooltip passed in is marked external, so this object never disposes it.
        /// </summary>
        public ToolTip(System.Windows.Forms.Control control, System.Windows.Forms.ToolTip innerToolTip)
            : this ( control )
        {
            if ( innerToolTip == null )
                throw new ArgumentNullException("innerToolTip");
            this.innerToolTip = innerToolTip;
            this.innerToolTipIsExt = true;
        }

        /// <summary>
        /// An error provider passed in is marked external in the same way.
        /// </summary>
        public ToolTip(System.Windows.Forms.Control control, System.Windows.Forms.ToolTip innerToolTip, System.Windows.Forms.ErrorProvider errorProvider)
            : this ( control, innerToolTip )
        {
            if ( errorProvider == null )
                throw new ArgumentNullException("errorProvider");
            this.errorProvider = errorProvider;
            this.errorProviderIsExt = true;
        }


        #endregion
        #region Static Helfer Funktionen

        /// <summary>
        /// The caller must store the returned value, which is either the argument or a newly made
        /// ToolTip; a null argument with empty text comes back as null.
        /// </summary>
        public static ToolTip UpdateToolTip( Control control, ToolTip toolTip )
        {
            // Only controls implementing IToolTipSupport get a tooltip. A ToolTip is created only
            // when the text is non-empty. When the text is empty, an existing toolTip is cleared.
            IToolTipSupport ttsupp = control as IToolTipSupport;
            if ( ttsupp != null )
            {
                string toolTipText = ttsupp.ToolTipText;

                if ( toolTipText != null && toolTipText.Length > 0 )
                {
                    if ( toolTip == null )
                        toolTip = new ToolTip( control );
                    // Text is set before Translate and ServiceProvider, so each of those setters
                    // reapplies it; ServiceProvider only does so when the provider actually
                    // changes.
                    toolTip.SetToolTip( ttsupp.ToolTipText );
                    toolTip.Translate = ttsupp.Translate;
                    toolTip.ServiceProvider = ttsupp.ServiceProvider;
                }
                else if ( toolTip != null )
                    toolTip.SetToolTip( null );
            }
            return toolTip;
        }

        /// <summary>
        /// Same flow as the overload above with explicit values. A null errorProvider leaves the
        /// current one in place, since the ErrorProvider setter ignores null; a non-null one is
        /// marked external.
        /// </summary>
        public static ToolTip UpdateToolTip(Control control, ToolTip toolTip, string text, bool translate, IEditorServiceProvider psp, System.Windows.Forms.ErrorProvider errorProvider )
        {

            // Empty or null text clears an existing toolTip.
            if ( text != null && text.Length > 0 )
            {
                if ( toolTip == null )
                    toolTip = new ToolTip( control );
                toolTip.SetToolTip( text );
                toolTip.Translate = translate;
                toolTip.ErrorProvider = errorProvider;
                toolTip.ServiceProvider = psp;
            }
            else if ( toolTip != null )
                toolTip.SetToolTip( null );
            return toolTip;

        }
        #endregion
        
        #region Public Properties

		[Browsable(true)]
        public System.Windows.Forms.ToolTip InnerToolTip
		{
			get
			{
                // The first read creates an owned tooltip.
                if ( innerToolTip == null )
                    innerToolTip = new System.Windows.Forms.ToolTip();
				return innerToolTip;
			}
			set
			{
				// Null is ignored. This control's text is cleared on the old tooltip, the old one
				// is disposed only if it is owned and differs from the new one, and the new one
				// always counts as external before the text is applied again.
				if (value != null)
				{
					if (innerToolTip != null && Control != null)
						innerToolTip.SetToolTip(Control, string.Empty);
					if (innerToolTip != null && !innerToolTipIsExt && innerToolTip != value)
						innerToolTip.Dispose();
					innerToolTip = value;
					innerToolTipIsExt = true;
                    SetToolTip();
				}
			}
		}

		[Category("Editor")]
		[DefaultValue(ErrorIconAlignment.MiddleLeft)]
		public ErrorIconAlignment ErrorIconAlignment
		{
			get
			{
				return errorIconAlignment;
			}
			set
			{
                // Reapplies the text so the new alignment is used when an error icon is set.
                errorIconAlignment = value;
                SetToolTip();
			}
		}


		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ErrorProvider ErrorProvider
		{
			get
			{
				return errorProvider;
			}
			set
			{
				// Null is ignored. The old provider's error on this control is cleared before the
				// swap, so its icon does not stay behind.
				if (value != null)
				{
                    if (errorProvider != null && control != null)
						errorProvider.SetError(control, string.Empty);
					if (errorProvider != null && !errorProviderIsExt && errorProvider != value)
						errorProvider.Dispose();
					errorProvider = value;
					errorProviderIsExt = true;

				    SetToolTip();
				}
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Translator Translator
		{
			get
			{
				// The translator is given this object and the name of the private TranslatedText
				// property.
				if (translator == null)
					translator = new Translator(this, "TranslatedText");
				return translator;
			}
		}

		/// <summary>
		/// Write-only sink named in the Translator constructor; it ignores values until both the
		/// control and an inner tooltip exist.
		/// </summary>
		private string TranslatedText
		{
			set
			{
                if (control != null && innerToolTip != null)
                    innerToolTip.SetToolTip(control, value);
			}
		}

		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue(true)]
		public bool Translate
		{
			get
			{
				if (translator != null)
					return translator.Enabled;
				return false;
			}
			set
			{
                // Goes through the Translator property, so setting Translate to either value
                // creates the translator. Turning translation off also clears any error shown on
                // the control; SetToolTip then writes the raw text.
                Translator.Enabled = value;
				if (!value)
				{
					if (errorProvider != null && control != null)
						errorProvider.SetError(control, string.Empty);
				}
				SetToolTip();
			}
		}

		[Browsable(false)]
        public System.Windows.Forms.Control Control
        {
            get
            {
                return control;
            }
        }

		[Browsable(true)]
		[DefaultValue((string)null)]
        public string Text
        {
            get
            {
                return text;
            }
            set
            {
                // An empty string is stored as null, so both mean no tooltip.
                if (value != null && value.Length == 0)
                    value = null;
                text = value;
                SetToolTip();
            }
        }
        #endregion

        /// <summary>
        /// Stores the text exactly as given and reapplies it; unlike the Text setter, an empty
        /// string is kept and, being non-null, becomes a translation key.
        /// </summary>
        public void SetToolTip(string text)
        {
            this.text = text;
            SetToolTip();
        }

        /// <summary>
        /// Does nothing without a control. Example with Translate false and text "Save": the key
        /// "Save" is set on the translator, whose Enabled is false, so the final else writes "Save"
        /// to the inner tooltip. With text null the key is cleared and the tip emptied; if
        /// translation is enabled, only the error state is then updated.
        /// </summary>
        private void SetToolTip()
        {
            if ( control != null )
            {
                if (text != null)
                {
                    // Setting the key is assumed to make the translator re-run and report through
                    // TranslatedText. The inner tooltip is created before that, so the first result
                    // is not dropped.
                    if ( innerToolTip == null )
                        innerToolTip = new System.Windows.Forms.ToolTip();
                    Translator.TranslationKey = text;
                }
                else
                {
                    if ( translator != null )
                        translator.TranslationKey = null;
                    if ( innerToolTip != null )
                        innerToolTip.SetToolTip( control, text );
                }
                
                // The else below belongs to the outer "if". With translation enabled, this method
                // never writes non-empty tip text itself.
                if (translator != null && translator.Enabled)
					if (translator.TranslationError)
					{
						// A provider created here keeps errorProviderIsExt false, so Dispose
						// disposes it.
						if (errorProvider == null)
							errorProvider = new System.Windows.Forms.ErrorProvider();
						errorProvider.SetIconAlignment(control, errorIconAlignment);
                        errorProvider.SetError(control, "Unable to translate ToolTip text '" + text + "'");
					}
					else
					{
						// A successful translation removes any error left from an earlier failed
						// key.
						if (errorProvider != null)
							errorProvider.SetError(control, "");
					}
                else
                    if ( innerToolTip != null )
                        innerToolTip.SetToolTip( control, text );
            }
        }

		[DefaultValue((string)null)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IEditorServiceProvider ServiceProvider
		{
			get
			{
				return serviceProvider;
			}
			set
			{
				// Only a changed provider triggers work. A translator that already exists gets the
				// translation table for the new provider; if none exists yet, no table is assigned
				// here.
				if (value != serviceProvider)
				{
					serviceProvider = value;
					if (translator != null)
						translator.TransTable = TranslationTable.GetTranslationTable(serviceProvider);

					SetToolTip();
				}
			}
		}

        #region IDispose
        public override string ToString()
        {
            // Returns null when no text is set.
            return text;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Clears this control's tip and error, disposes only the owned tooltip and error provider,
        /// then disposes and drops the translator.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            
            if (innerToolTip != null)
            {
                if ( control != null )
			        innerToolTip.SetToolTip(control, null);
                if ( !innerToolTipIsExt )
                    innerToolTip.Dispose();
            }

			if (errorProvider != null)
			{
                if ( control != null )
				    errorProvider.SetError(control, null);
                if ( !errorProviderIsExt )
				    errorProvider.Dispose();
			}
			if (translator != null)
			{
				translator.Dispose();
				translator = null;
			}
		}
        #endregion
    }
}
