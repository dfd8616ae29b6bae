namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Zallevia.EditorSDK.Data;
    using Zallevia.EditorSDK.Forms;
    using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;

    /// <summary>
    /// Combines label, textbox and unit label. Sets an error to value element if value is not valid.
    /// Displayes an additional tooltip.
    /// </summary>
    public partial class ErrorProviderReadOnlyValuePanel : EditorSDK.Forms.UserControl
    {    
        /// <summary>
        /// Indicates wether the tooltip on value element should show a tooltip or only valid axis zero point
        /// even if a value is available.
        /// </summary>
        private bool _showValueToolTip;

        /// <summary>
        /// Holds the de-/activated state last set through the Deactivated property.
        /// </summary>
        private bool _deactivated;

        /// <summary>
        /// Gets or sets the translation key for the LabelText property.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string LabelTranslationKey
        {
            get
            {
                return labelLabel.TranslationKey;
            }

            set
            {
                labelLabel.TranslationKey = value;
            }
        }

        /// <summary>
        /// Gets or sets the LabelText width in pixel.
        /// </summary>
        [DefaultValue(100)]
        public float LabelWidth
        {
            get
            {
                // Column 0 holds the label and is designed as an absolute 100 pixel column.
                return tableLayoutPanel.ColumnStyles[0].Width;
            }

            set
            {
                tableLayoutPanel.ColumnStyles[0].Width = value;
            }
        }

        /// <summary>
        /// Gets or sets the LabelText.
        /// </summary>
        public string LabelText
        {
            get
            {
                return labelLabel.Text;
            }

            set
            {
                labelLabel.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the LabelText translation.
        /// </summary>
        [DefaultValue(true)]
        public bool LabelTranslate
        {
            get
            {
                return labelLabel.Translate;
            }

            set
            {
                labelLabel.Translate = value;
            }
        }

        /// <summary>
        /// Gets or sets the value variable link.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Variable ValueVarLink
        {
            get
            {
                return textBoxValue.ValueVarLink;
            }

            set
            {
                // The handler comes off the old variable before the link changes, so a replaced
                // variable no longer updates this panel.
                if (textBoxValue.ValueVarLink != null)
                {
                    textBoxValue.ValueVarLink.ValidChanged -= Value_ValidChanged;
                }

                textBoxValue.ValueVarLink = value;

                if (value == null)
                {
                    // A null link would otherwise leave the last value's text on screen.
                    textBoxValue.Text = string.Empty;
                }

                if (textBoxValue.ValueVarLink != null)
                {
                    textBoxValue.ValueVarLink.ValidChanged += Value_ValidChanged;
                }

                // Recomputed at once so the error mark matches the new variable, or is cleared
                // when there is none.
                UpdateErrorText();
            }
        }

        /// <summary>
        /// Gets or sets the value text foreground color.
        /// </summary>
        public Color ValueForeColor
        {
            get
            {
                return textBoxValue.ForeColor;
            }

            set
            {
                textBoxValue.ForeColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the Value text.
        /// </summary>
        /// <remarks>Setting the Value Text does NOT change the valid flag.</remarks>
        public string ValueText
        {
            get
            {
                return textBoxValue.Text;
            }

            set
            {
                // Only the text changes; the error mark still follows the linked variable's Valid
                // flag.
                textBoxValue.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the value text translation.
        /// </summary>
        [DefaultValue(false)]
        public bool ValueTranslate
        {
            get
            {
                return textBoxValue.Translate;
            }

            set
            {
                textBoxValue.Translate = value;
            }
        }

        /// <summary>
        /// Gets or sets the text alignment of the value text box.
        /// </summary>
        [DefaultValue(HorizontalAlignment.Right)]
        public HorizontalAlignment ValueTextAlign
        {
            get
            {
                return textBoxValue.TextAlign;
            }

            set
            {
                textBoxValue.TextAlign = value;
            }
        }

        /// <summary>
        /// Gets or sets the display format for DisplayFormat and EditFormat.
        /// They are set to be the same format.
        /// </summary>
        public VariantFormat ValueDisplayFormat
        {
            get
            {
                return textBoxValue.DisplayFormat;
            }

            set
            {
                textBoxValue.DisplayFormat = value;
                // Both formats get the same value so viewing and editing show the value alike.
                textBoxValue.EditFormat = value;
            }
        }

        /// <summary>
        /// Gets or sets the unit type of textBoxValue and labelUnit.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string UnitType
        {
            get
            {
                return labelUnit.UnitType;
            }

            set
            {
                // The text box and the unit label always share one unit type.
                textBoxValue.UnitType = value;
                labelUnit.UnitType = value;
            }
        }

        /// <summary>
        /// Gets or sets the Unit width in pixel.
        /// </summary>
        [DefaultValue(40)]
        public float UnitWidth
        {
            get
            {
                // Column 2 holds the unit label and is designed as an absolute 40 pixel column.
                return tableLayoutPanel.ColumnStyles[2].Width;
            }

            set
            {
                tableLayoutPanel.ColumnStyles[2].Width = value;
            }
        }

        /// <summary>
        /// Gets or sets the Unit text.
        /// </summary>
        public string UnitText
        {
            get
            {
                return labelUnit.Text;
            }

            set
            {
                labelUnit.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the Unit text translation.
        /// </summary>
        [DefaultValue(true)]
        public bool UnitTranslate
        {
            get
            {
                return labelUnit.Translate;
            }

            set
            {
                labelUnit.Translate = value;
            }
        }

        /// <summary>
        /// De-/activates the enum binding of textBoxValue used to represent enums.
        /// </summary>
        [DefaultValue(false)]
        public bool EnumBinding
        {
            get
            {
                return textBoxValue.EnumBinding;
            }

            set
            {
                textBoxValue.EnumBinding = value;
            }
        }

        /// <summary>
        /// Gets or sets a flag which indicates whether translation errors should be ignored.
        /// </summary>
        [DefaultValue(false)]
        public bool IgnoreTranslationError
        {
            get
            {
                return textBoxValue.IgnoreTranslationError;
            }

            set
            {
                textBoxValue.IgnoreTranslationError = value;
            }
        }

        /// <summary>
        /// Gets or sets a flag indicating the control to be de-/activated.
        /// </summary>
        [DefaultValue(false)]
        public bool Deactivated
        {
            get
            {
                // The getter returns the state last written by this setter.
                return _deactivated;
            }

            set
            {
                _deactivated = value;
                labelLabel.Enabled = !value;
                // The value is hidden rather than greyed, while label and unit stay visible but
                // disabled.
                textBoxValue.Visible = (!value);
                labelUnit.Enabled = !value;
                // Changing the flag here does not refresh the tooltip text already set.
                _showValueToolTip = !value;
            }
        }

        /// <summary>
        /// Gets or sets a flag which enables the display
        /// of a tooltip of the value element.
        /// </summary>
        [DefaultValue(false)]
        public bool ShowValueToolTip
        {
            get
            {
                return _showValueToolTip;
            }

            set
            {
                _showValueToolTip = value;
                var toolTipString = string.Empty;
                if (_showValueToolTip)
                {
                    // An empty string removes the tooltip when it is turned off.
                    toolTipString = textBoxValue.Text;
                }

                toolTip.SetToolTip(textBoxValue, toolTipString);
            }
        }

        /// <summary>
        /// Gets the Translations cache item.
        /// </summary>
        private CMMOBaseTranslationTable Translations
        {
            get
            {
                // Fetched on every access through the service provider rather than cached.
                return TranslationsAccessor.GetTranslations(this.ServiceProvider);
            }
        }

        /// <summary>
        /// Initializes a new instance of the ErrorProviderReadOnlyValuePanel class.
        /// </summary>
        public ErrorProviderReadOnlyValuePanel()
        {
            InitializeComponent();

            // Created outside the components container, so Dispose releases it separately.
            errorProvider = new ErrorProvider();
        }

        /// <summary>
        /// Initialize the user control.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            // Language changes refresh the error text so it stays in the current language.
            ServiceProvider.TransTable.LanguageChanged += LanguageChanged;

            if (textBoxValue.ValueVarLink != null)
            {
                textBoxValue.ValueVarLink.ValidChanged -= Value_ValidChanged;
                textBoxValue.ValueVarLink.ValidChanged += Value_ValidChanged;
            }
        }

        /// <summary>
        /// Cleanup the user control.
        /// </summary>
        protected override void CleanupSP()
        {
            // Clearing the unit type before unsubscribing releases the unit binding of both the
            // text box and the unit label.
            this.UnitType = null;

            ServiceProvider.TransTable.LanguageChanged -= LanguageChanged;

            if (textBoxValue.ValueVarLink != null)
            {
                textBoxValue.ValueVarLink.ValidChanged -= Value_ValidChanged;
            }

            base.CleanupSP();
        }

        /// <summary>
        /// Keeps the background color of the inner textbox equal to the own background color.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event arguments.</param>
        private void tableLayoutPanel_BackColorChanged(object sender, EventArgs e)
        {
            // The value box has no border and is kept in the panel's colour so it reads as plain
            // text.
            textBoxValue.BackColor = BackColor;
        }

        /// <summary>
        /// Update ToolTip on value textbox.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event arguments.</param>
        private void textBoxValue_TextChanged(object sender, EventArgs e)
        {
            // Updates only while tooltips are on, so turning them off leaves the cleared tooltip
            // alone.
            if (_showValueToolTip)
            {
                toolTip.SetToolTip(textBoxValue, textBoxValue.Text);
            }
        }

        /// <summary>
        /// Updates the error hint when the language has been changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event args.</param>
        private void LanguageChanged(object sender, EventArgs e)
        {
            UpdateErrorText();
        }

        /// <summary>
        /// Updates the error hint when the validity has been changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event args.</param>
        private void Value_ValidChanged(object sender, EventArgs e)
        {
            UpdateErrorText();
        }

        /// <summary>
        /// Updates the error text according to current translation.
        /// </summary>
        protected void UpdateErrorText()
        {
            // An empty string clears the error mark.
            var errorText = "";

            // The mark shows only for a linked variable that is invalid; no link means no error.
            if (textBoxValue.ValueVarLink != null && !textBoxValue.ValueVarLink.Valid)
            {
                errorText = Translations.ErrorProviderValidAxisZeroPoint.TranslatedMsg; 
            }

            errorProvider.SetError(textBoxValue, errorText);
        }

        /// <summary>
        /// Disposes the ErrorProviderReadOnlyValuePanel
        /// </summary>
        /// <param name="disposing">True if disposing</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            if (errorProvider != null)
            {
                // This clears an error set on the panel itself; the text box's error is set
                // elsewhere.
                errorProvider.SetError(this, null);
                errorProvider.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
