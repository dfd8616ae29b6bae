using System;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using System.Drawing;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Unit;
using Zallevia.EditorSDK.Forms.Trace;
using Zallevia.Common;

using ToolTip = System.Windows.Forms.ToolTip;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls
{
    using Zallevia.EditorSDK.Data;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;

    /// <summary>
    /// This class implements a panel with a label, a text box and a label for unit.
    /// </summary>
    public partial class LimitToolTipValuePanel : CmmoBaseUserControl
    {
        /// <summary>
        /// Both limit variables are read for the tooltip and the error message, so the derived
        /// panel has to assign them before either is shown.
        /// </summary>
        protected Zallevia.EditorSDK.Data.SimpleVar MinimumVar { get; set; }
        protected Zallevia.EditorSDK.Data.SimpleVar MaximumVar { get; set; }

        #region Events

        /// <summary>
        /// Occurs if the text box gotfocus gots the focus.
        /// </summary>
        public event EventHandler TextGotFocus;

        /// <summary>
        /// Occurs if the text box gotfocus lost the focus.
        /// </summary>
        public event EventHandler TextLostFocus;

        /// <summary>
        /// The ValidChanged event occurs when the valid value changes.
        /// </summary>
        public event EventHandler ValidChanged;

        private bool _oldValidState;
        #endregion

        #region Private field

        private readonly ToolTip toolTip;
        private readonly ToolTipInfo toolTipInfo;
        private readonly ErrorProvider errorProvider;
        private string _additionalErrorTranslationKey;

        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the translation key of an additional error text.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string AdditionalErrorTranslationKey
        {
            get
            {
                return this._additionalErrorTranslationKey;
            }
            set
            {
                this._additionalErrorTranslationKey = value;
                // The error text is rebuilt at once so the extra message appears or disappears
                // without waiting for another change.
                this.UpdateErrorText();
            }
        }

        /// <summary>
        /// Gets or sets the variable linked to the value text box.
        /// </summary>
        protected Variable TextBoxValueVarLink
        {
            get
            {
                return this.textBoxValue.ValueVarLink;
            }
            set
            {
                this.textBoxValue.ValueVarLink = value;
            }
        }

        /// <summary>
        /// Gets or sets the string refering to a document describing in detail the use of this control
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Bookmark
        {
            get
            {
                return this.textBoxValue.HelpInfo.Bookmark;
            }

            set
            {
                this.textBoxValue.HelpInfo.Bookmark = value;
            }
        }

        /// <summary>
        /// Gets or sets the key string for the label text.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string LabelTranslationKey
        {
            get
            {
                return this.labelLabel.TranslationKey;
            }

            set
            {
                this.labelLabel.TranslationKey = value;
            }
        }

        /// <summary>
        /// Gets or sets the width of the label.
        /// </summary>
        [DefaultValue(100)]
        public float LabelWidth
        {
            get
            {
                // Column 0 holds the caption and has an absolute width, so this value is in
                // pixels.
                return this.tableLayoutPanel.ColumnStyles[0].Width;
            }

            set
            {
                this.tableLayoutPanel.ColumnStyles[0].Width = value;
            }
        }

        /// <summary>
        /// Gets or sets the label text.
        /// </summary>
        public string LabelText
        {
            get
            {
                return this.labelLabel.Text;
            }

            set
            {
                this.labelLabel.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the label text should be translated.
        /// </summary>
        [DefaultValue(true)]
        public bool LabelTranslate
        {
            get
            {
                return this.labelLabel.Translate;
            }

            set
            {
                this.labelLabel.Translate = value;
            }
        }

        /// <summary>
        /// Gets or sets the value text.
        /// </summary>
        public string ValueText
        {
            get
            {
                return this.textBoxValue.Text;
            }

            set
            {
                this.textBoxValue.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the value text should be translated.
        /// </summary>
        [DefaultValue(false)]
        public bool ValueTranslate
        {
            get
            {
                return this.textBoxValue.Translate;
            }

            set
            {
                this.textBoxValue.Translate = value;
            }
        }

        /// <summary>
        /// Gets or sets the value text align.
        /// </summary>
        [DefaultValue(HorizontalAlignment.Right)]
        public HorizontalAlignment ValueTextAlign
        {
            get
            {
                return this.textBoxValue.TextAlign;
            }

            set
            {
                this.textBoxValue.TextAlign = value;
            }
        }

        /// <summary>
        /// Gets or sets the unit type of the unit label and the text box.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string UnitType
        {
            get
            {
                return this.labelUnit.UnitType;
            }

            set
            {
                // Detach from the previous unit before replacing it; otherwise its UnitChanged
                // keeps calling this panel after the unit type changes. The Contains check skips
                // unit types the unit table does not know.
                if (this.textBoxValue.UnitType != null && this.ServiceProvider.UnitTable.Contains(this.textBoxValue.UnitType))
                {
                    this.ServiceProvider.UnitTable[this.textBoxValue.UnitType].UnitChanged -= this.UnitChanged;
                }

                this.textBoxValue.UnitType = value;
                this.labelUnit.UnitType = value;

                if (value != null && this.ServiceProvider.UnitTable.Contains(value))
                {
                    this.ServiceProvider.UnitTable[value].UnitChanged += this.UnitChanged;
                }
                // The message embeds the limits in the unit's format, so it is rebuilt after the
                // unit type changes.
                this.UpdateErrorText();
            }
        }

        /// <summary>
        /// Gets or sets the width of the unit.
        /// </summary>
        [DefaultValue(40)]
        public float UnitWidth
        {
            get
            {
                // Column 2 holds the unit label. The value box in column 1 takes whatever width
                // remains.
                return this.tableLayoutPanel.ColumnStyles[2].Width;
            }

            set
            {
                this.tableLayoutPanel.ColumnStyles[2].Width = value;
            }
        }

        /// <summary>
        /// Gets or sets the unit text.
        /// </summary>
        public string UnitText
        {
            get
            {
                return this.labelUnit.Text;
            }

            set
            {
                this.labelUnit.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the unit text should be translated.
        /// </summary>
        [DefaultValue(true)]
        public bool UnitTranslate
        {
            get
            {
                return this.labelUnit.Translate;
            }

            set
            {
                this.labelUnit.Translate = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether value is EnumBinded.
        /// </summary>
        [DefaultValue(false)]
        public bool EnumBinding
        {
            get
            {
                return this.textBoxValue.EnumBinding;
            }

            set
            {
                this.textBoxValue.EnumBinding = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether value shoud be read only.
        /// </summary>
        [DefaultValue(false)]
        public bool ReadOnly
        {
            get
            {
                return this.textBoxValue.ReadOnly;
            }

            set
            {
                this.textBoxValue.ReadOnly = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the panel should be deactivated.
        /// </summary>
        [DefaultValue(false)]
        public bool Deactivated
        {
            get
            {
                return this.textBoxValue.Deactivated;
            }

            set
            {
                // The captions are disabled while the text box is deactivated, so the whole row
                // looks inactive together.
                this.labelLabel.Enabled = !value;
                this.textBoxValue.Deactivated = value;
                this.labelUnit.Enabled = !value;
            }
        }

        /// <summary>
        /// Gets or sets the background color of the value text box.
        /// </summary>
        [DefaultValue(typeof(Color), "Window"), Category("Appearance")]
        public Color TextBackColor
        {
            get
            {
                return this.textBoxValue.BackColor;
            }

            set
            {
                this.textBoxValue.BackColor = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the control should ignore translation errors.
        /// </summary>
        [DefaultValue(false)]
        public bool IgnoreTranslationError
        {
            get
            {
                return this.textBoxValue.IgnoreTranslationError;
            }

            set
            {
                this.textBoxValue.IgnoreTranslationError = value;
            }
        }

        #endregion

        /// <summary>
        /// Get the valid status of the control
        /// </summary>
        [Browsable(false), Description("Get the valid status of the control")]
        public bool Valid
        {
            get
            {
                return this.TextBoxValueVarLink != null && this.TextBoxValueVarLink.Valid;
            }
        }

        /// <summary>
        /// Initialize a new instance of the LimitToolTipValuePanel class.
        /// </summary>
        public LimitToolTipValuePanel()
        {
            this.InitializeComponent();

            this.toolTip = new ToolTip();
            // The text is never shown because the tooltip is owner drawn, but the ToolTip only
            // pops up for a control with non-empty text.
            this.toolTip.SetToolTip(this.textBoxValue, "valueRangeToolTip");
            this.toolTip.OwnerDraw = true;

            this.toolTip.Popup += this.toolTip_Popup;
            this.toolTip.Draw += this.toolTip_Draw;
            this._additionalErrorTranslationKey = null;
            this.toolTipInfo = new ToolTipInfo(this);
            this.errorProvider = new ErrorProvider();

            this.textBoxValue.GotFocus += this.textBoxValue_GotFocus;
            this.textBoxValue.LostFocus += this.textBoxValue_LostFocus;
            // Starts as valid, which matches a panel with no error marker, so the first update on
            // a valid value raises nothing.
            this._oldValidState = true;
        }

        #region Override methods

        /// <summary>
        /// Intializes the service provider in the beginning.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();
            // The error message is translated, so it is rebuilt whenever the language changes.
            this.ServiceProvider.TransTable.LanguageChanged += this.LanguageChanged;
        }

        /// <summary>
        /// Cleanups the service provider in the end.
        /// </summary>
        protected override void CleanupSP()
        {
            // Setting UnitType to null runs the setter's unsubscribe from the current unit. It
            // must run before base.CleanupSP, because the setter still reads
            // ServiceProvider.UnitTable.
            this.UnitType = null;
            this.ServiceProvider.TransTable.LanguageChanged -= this.LanguageChanged;
            base.CleanupSP();
        }

        #endregion
        #region Controls events

        /// <summary>
        /// Handles the LanguageChanged event of the control
        /// </summary>
        /// <param name="sender">The sender of this event</param>
        /// <param name="e">The event arguments</param>
        private void LanguageChanged(object sender , System.EventArgs e )
        {
            this.UpdateErrorText();
        }

        /// <summary>
        /// Handles the UnitChanged event of the control
        /// </summary>
        /// <param name="sender">The sender of this event</param>
        /// <param name="e">The event arguments</param>
        private void UnitChanged(object sender, System.EventArgs e)
        {
            // A unit change alters how the limits are displayed, so the error message is
            // regenerated.
            this.UpdateErrorText();
        }
        #endregion

        #region ToolTip Draw methods

        /// <summary>
        /// Handle the toolTip_Popup event of the toolTipComponent.
        /// Examines if a tool tip should be shown up or not
        /// </summary>
        /// <param name="sender">The control that caused the event.</param>
        /// <param name="e">A PopupEventArgs that contains the event data.</param>
        private void toolTip_Popup(object sender, PopupEventArgs e)
        {
            // No range tooltip without a linked variable to limit, or while the value cannot be
            // edited.
            e.Cancel = this.TextBoxValueVarLink == null || this.ReadOnly;

            if (!e.Cancel)
            {
                // Owner drawing does not size itself from the text, so the box is sized here to
                // fit the title and both limit lines.
                e.ToolTipSize = this.CalculateToolTipSize();
            }
        }

        /// <summary>
        /// Handles the ToolTipDraw event of the toolTipComponent.
        /// Draws the actual tool tip window.
        /// </summary>
        /// <param name="sender">The control that caused the event.</param>
        /// <param name="e">A DrawToolTipEventArgs that contains the event data.</param>
        private void toolTip_Draw(object sender, DrawToolTipEventArgs e)
        {
            // Set colors
            Color black = Color.Black;
            Color toolTipBackColour = Color.FromArgb(246, 246, 246);
            Color toolTipBorderColour = Color.FromArgb(216, 220, 225);

            using (SolidBrush backBrush = new SolidBrush(toolTipBackColour))
            using (Pen borderPen = new Pen(toolTipBorderColour))
            using (SolidBrush textBrush = new SolidBrush(black))
            using (Font titleFont = this.toolTipInfo.TitleFont)
            using (StringFormat stringFormatValues = new StringFormat())
            {
                // Expand rectangle to fill whole window
                e.Graphics.FillRectangle(backBrush, e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1);
                // One pixel is taken from the width and height so the border's right and bottom edges
                // fall inside the window.
                e.Graphics.DrawRectangle(borderPen, e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1);

                // Draw tool tip text
                e.Graphics.DrawString(this.toolTipInfo.Title, titleFont, textBrush, ToolTipInfo.PADDING, ToolTipInfo.PADDING);
                e.Graphics.DrawString("Min:", e.Font, textBrush, ToolTipInfo.PADDING, ToolTipInfo.MINLINE);
                e.Graphics.DrawString("Max:", e.Font, textBrush, ToolTipInfo.PADDING, ToolTipInfo.MAXLINE);

                // Far alignment makes the x coordinate the right edge, so the values are right-aligned
                // against the padding.
                stringFormatValues.Alignment = StringAlignment.Far;

                // Values are drawn at the same y offsets as their "Min:"/"Max:" captions so each pair
                // shares one line.
                e.Graphics.DrawString(this.toolTipInfo.MinimumValue, e.Font, textBrush, e.Bounds.Width - ToolTipInfo.PADDING, ToolTipInfo.MINLINE, stringFormatValues);
                e.Graphics.DrawString(this.toolTipInfo.MaximumValue, e.Font, textBrush, e.Bounds.Width - ToolTipInfo.PADDING, ToolTipInfo.MAXLINE, stringFormatValues);
            }
        }

        #endregion
        #region Helper methods
        private void textBoxValue_GotFocus(object sender, EventArgs e)
        {
            if (this.TextGotFocus != null) this.TextGotFocus(this, e);
        }

        private void textBoxValue_LostFocus(object sender, EventArgs e)
        {
            if (this.TextLostFocus != null) this.TextLostFocus(this, e);
        }

        protected void UpdateErrorText()
        {
            // The handler is copied before use so a handler removed during this call cannot leave
            // it null between the check and the call.
            var listener = this.ValidChanged;
            bool validState = true;

            string errorText = "";
            if (this.TextBoxValueVarLink != null && !this.TextBoxValueVarLink.Valid)
            {
                if (this._additionalErrorTranslationKey != null)
                {
                    string additionalText = this.ServiceProvider.TransTable.Translate(this._additionalErrorTranslationKey);
                    // The additional translated text goes on its own line below the range message.
                    errorText = string.Format(CultureInfo.CurrentCulture, Translations.ErrorProviderLimitedValue.TranslatedMsg, this.toolTipInfo.MinimumValue, this.toolTipInfo.MaximumValue) + "\r\n" + additionalText;
                }
                else
                {
                    errorText = string.Format(CultureInfo.CurrentCulture, Translations.ErrorProviderLimitedValue.TranslatedMsg, this.toolTipInfo.MinimumValue, this.toolTipInfo.MaximumValue);
                }
                validState = false;
            }
            // An empty string clears the error marker, so a valid value removes any earlier
            // message.
            this.errorProvider.SetError(this.textBoxValue, errorText);

            // ValidChanged is raised only when the state flips, not on every update, so repeated
            // invalid edits raise it once.
            if (validState != this._oldValidState)
            {
                if (listener != null) listener(this, EventArgs.Empty);
                this._oldValidState = validState;
            }
        }

        /// <summary>
        /// Determines the required size of the drawn ToolTip box
        /// </summary>
        private Size CalculateToolTipSize()
        {
            // Create an own graphics device to be independent of the e.Graphics object:
            using (Graphics g = this.CreateGraphics())
            {
                // Determine the size of the texts to be shown:
                SizeF sizeTitle;
                using (Font titleFont = toolTipInfo.TitleFont)
                {
                    sizeTitle = g.MeasureString(toolTipInfo.Title, titleFont);
                }
                SizeF sizeMinimumValue = g.MeasureString(toolTipInfo.MinimumValue, toolTipInfo.StandardFont);
                SizeF sizeMaximumValue = g.MeasureString(toolTipInfo.MaximumValue, toolTipInfo.StandardFont);

                // Determine the required width:
                float minWidth = sizeTitle.Width + 2 * ToolTipInfo.PADDING;
                // The extra 50 pixels leave room for the "Min:"/"Max:" caption drawn at the left
                // of the same line. For example, a 40 px value needs 40 + 10 + 50 = 100 px.
                float minMinWidth = sizeMinimumValue.Width + 2 * ToolTipInfo.PADDING + 50;
                float minMaxWidth = sizeMaximumValue.Width + 2 * ToolTipInfo.PADDING + 50;
                // Use the widest of the three lines and round up so no text is clipped.
                int width = (int)Math.Ceiling(Math.Max(minWidth, Math.Max(minMinWidth, minMaxWidth)));

                // Determine the required height:
                int height = (int)Math.Ceiling(sizeMaximumValue.Height + ToolTipInfo.MAXLINE + 2 * ToolTipInfo.PADDING);

                // Return the size needed to show the contents of ToolTip:
                return new Size(width, height);
            }
        }

        private void tableLayoutPanel_Paint(object sender, PaintEventArgs e)
        {

        }
        #endregion
        #region ToolTip Info

        /// <summary>
        /// Saves important information to be shown in the ToolTip
        /// </summary>
        private class ToolTipInfo
        {
            /// <summary>
            /// Fixed layout in pixels: the title starts at PADDING, the minimum line at MINLINE and
            /// the maximum line at MAXLINE. CalculateToolTipSize depends on these offsets.
            /// </summary>
            public const int PADDING = 5;
            public const int MINLINE = 25;
            public const int MAXLINE = 40;
            private readonly LimitToolTipValuePanel valuePanel;

            /// <summary>
            /// Gets the text shown on the first line
            /// </summary>
            public string Title
            {
                // Trailing spaces and colons are removed from the caption, so "Speed: " becomes
                // "Speed" in the tooltip title.
                get { return this.valuePanel.labelLabel.Text.TrimEnd(' ', ':'); }
            }

            public string MinimumValue
            {
                get
                {
                    // With a unit type, the limit is formatted by that unit's display format and
                    // followed by its translated name. Without one, the raw value text is used.
                    // MinimumVar must be set before the tooltip or the error text is built.
                    if (this.valuePanel.UnitType != null)
                    {
                        var unitType = this.valuePanel.ServiceProvider.UnitTable[this.valuePanel.UnitType];
                        return string.Format(CultureInfo.CurrentCulture, "{0} {1}", unitType.DisplayFormat.Format(null, this.valuePanel.MinimumVar.Value), unitType.TranslatedText);
                    }
                    else
                        return this.valuePanel.MinimumVar.Value.ToString();
                }
            }

            public string MaximumValue
            {
                get
                {
                    // Same formatting as MinimumValue, applied to MaximumVar.
                    if (this.valuePanel.UnitType != null)
                    {
                        var unitType = this.valuePanel.ServiceProvider.UnitTable[this.valuePanel.UnitType];
                        return string.Format(CultureInfo.CurrentCulture, "{0} {1}", unitType.DisplayFormat.Format(null, this.valuePanel.MaximumVar.Value), unitType.TranslatedText);
                    }
                    else
                        return this.valuePanel.MaximumVar.Value.ToString();
                }
            }

            public Font TitleFont
            {
                // The title uses the panel's font family at a fixed size of 10, independent of the
                // panel's own font size.
                get { return new Font(this.valuePanel.Font.FontFamily, 10, FontStyle.Regular); }
            }

            public Font StandardFont
            {
                get { return this.valuePanel.Font; }
            }

            public ToolTipInfo(LimitToolTipValuePanel valuePanel)
            {
                this.valuePanel = valuePanel;
            }
        }
        #endregion
    }
}
