/*
 * Shows a caption label beside a value that the user picks from a drop-down list or, in read-only
 * mode, sees in a read-only text box placed at the same spot. Most public properties forward to
 * the label or the combo box, and the value-related ones also go to the text box so both show the
 * same variable. ReadOnly swaps which of the two value controls is visible, and UpdateLayout sizes
 * all three from LabelWidth whenever layout runs. A bit vector holds the read-only state and the
 * tab-stop bookkeeping: the TabStop the caller asked for is kept apart from the effective TabStop,
 * which also depends on whether the combo box is enabled.
 */
using System;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Drawing;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Controls
{
    internal class ReadOnlyComboPanel : Zallevia.EditorSDK.Forms.UserControl
    {
        public ReadOnlyComboPanel()
        {
            // Captures the starting TabStop before anything else, because the flags all start
            // false and InnerTabStop would otherwise read false until TabStop was first changed.
            this.InnerTabStop = base.TabStop;
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ServiceProvider = null;
                // Detaches the handler that InitializeComponent attached, so the disposed combo
                // box no longer holds a reference back to this panel.
                comboBox.SelectedIndexChanged -= new EventHandler(comboBox_SelectedIndexChanged);
                if (components != null)
                {
                    components.Dispose();
                }
                if (toolTipProvider != null) toolTipProvider.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.textLabel = new Zallevia.EditorSDK.Forms.Label();
            this.comboBox = new Zallevia.EditorSDK.Forms.ComboBox();
            this.textBox = new Zallevia.EditorSDK.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textLabel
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
            this.Controls.Add(textBox);
            this.Controls.Add(comboBox);
            this.Controls.Add(textLabel);
            this.Name = "ReadOnlyComboPanel";
            this.Size = new System.Drawing.Size(384, 24);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        //--------------------------------------------------------------------------------------------------------------------

        #region Editor-specific properties

        /// <summary>
        /// A set of Editor-specific ToolTips that were added by the user in the design environment.
        /// </summary>
        [EditorControl]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Editor - ToolTip")]
        [Browsable(true)]
        public ToolTipProvider InnerToolTipProvider
        {
            get
            {
                // This tooltip provider is created lazily.
                return toolTipProvider ?? (toolTipProvider = new ToolTipProvider(components));
            }
        }

        /// <summary>
        /// Refers to the ToolTip that belongs to Label.
        /// </summary>
        [EditorControl]
        [DefaultValue(null)]
        [Category("Editor - ToolTip")]
        public string LabelToolTip
        {
            get
            {
                // Reads from the shared provider field, which may still be null if no tooltip has
                // been set yet.
                return ToolTipProvider.GetToolTip(toolTipProvider, textLabel);
            }
            set
            {
                // SetToolTip takes the field by ref, so the provider may be created here. That is
                // why the next line checks the field again before using it.
                ToolTipProvider.SetToolTip(ref toolTipProvider, components, textLabel, value);
                if (toolTipProvider != null) toolTipProvider.SetErrorIconAlignment(textLabel, ErrorIconAlignment.MiddleRight);
            }
        }

        /// <summary>
        /// Refers to the ToolTip that belongs to ValueControl.
        /// </summary>
        [EditorControl]
        [DefaultValue(null)]
        [Category("Editor - ToolTip")]
        public string ValueToolTip
        {
            get
            {
                return ToolTipProvider.GetToolTip(toolTipProvider, comboBox);
            }
            set
            {
                // The tooltip goes on the combo box only, not on the read-only text box.
                ToolTipProvider.SetToolTip(ref toolTipProvider, components, comboBox, value);
            }
        }

        //
        // Editor standard and custom properties (including internationalization).
        //

        [DefaultValue(true)]
        [Category("Editor")]
        [EditorControl]
        public bool LabelTranslate
        {
            get
            {
                return (textLabel.Translate);
            }
            set
            {
                textLabel.Translate = value;
            }
        }

        [DefaultValue((string)null)]
        [Category("Editor")]
        [EditorControl]
        public string LabelText
        {
            get
            {
                return (textLabel.Text);
            }
            set
            {
                // Turns an empty string into null, so a cleared text equals the declared
                // DefaultValue of null. The three key properties below follow the same rule.
                if (value != null && value.Length == 0) value = null;
                textLabel.Text = value;
            }
        }

        [DefaultValue((string)null)]
        [Category("Editor")]
        [EditorControl]
        public string LabelTranslationKey
        {
            get
            {
                return textLabel.TranslationKey;
            }
            set
            {
                if (value != null && value.Length == 0) value = null;
                textLabel.TranslationKey = value;
            }
        }

        [DefaultValue((string)null)]
        [Category("Editor")]
        [EditorControl]
        public string LabelPrefixKey
        {
            get
            {
                return textLabel.PrefixKey;
            }
            set
            {
                if (value != null && value.Length == 0) value = null;
                textLabel.PrefixKey = value;
            }
        }

        [DefaultValue((string)null)]
        [Category("Editor")]
        [EditorControl]
        public string LabelPostfixKey
        {
            get
            {
                return textLabel.PostfixKey;
            }
            set
            {
                if (value != null && value.Length == 0) value = null;
                textLabel.PostfixKey = value;
            }
        }

        // Variables

        [DefaultValue((string)null)]
        [Category("Editor - Variable Link")]
        [EditorControl]
        public string LabelVar
        {
            get
            {
                return textLabel.TextVar;
            }
            set
            {
                textLabel.TextVar = value;
            }
        }

        [DefaultValue((string)null)]
        [Category("Editor - Variable Link")]
        [EditorControl]
        public Zallevia.EditorSDK.Data.Variable LabelVarLink
        {
            get
            {
                return textLabel.TextVarLink;
            }
            set
            {
                textLabel.TextVarLink = value;
            }
        }

        [DefaultValue((string)null)]
        [Category("Editor - Variable Link")]
        [EditorControl]
        public SimpleVar ValueVarLink
        {
            get
            {
                return comboBox.ValueVarLink;
            }
            set
            {
                // Both value controls get the same variable, so whichever one is visible shows the
                // same value; the getter reads only from the combo box.
                comboBox.ValueVarLink = value;
                textBox.ValueVarLink = value;
            }
        }

        [DefaultValue(true)]
        [Category("Editor")]
        [EditorControl]
        public bool ValueTranslate
        {
            get
            {
                return comboBox.Translate;
            }
            set
            {
                // Kept in step on both value controls for the same reason as ValueVarLink.
                comboBox.Translate = value;
                textBox.Translate = value;
            }
        }

        [DefaultValue(false)]
        [Category("Editor - Variable Link")]
        public bool DynamicallyEnumerated
        {
            get
            {
                return comboBox.DynamicallyEnumerated;
            }
            set
            {
                // Applies to the combo box only; the text box has no matching setting here.
                comboBox.DynamicallyEnumerated = value;
            }
        }

        #endregion
        #region Forwarded Properties

        /// <summary>
        /// These forwarded properties act on the combo box alone, even while it is hidden in
        /// read-only mode.
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                return comboBox.SelectedIndex;
            }
            set
            {
                comboBox.SelectedIndex = value;
            }
        }

        public object SelectedItem
        {
            get
            {
                return comboBox.SelectedItem;
            }
            set
            {
                comboBox.SelectedItem = value;
            }
        }

        public object SelectedValue
        {
            get
            {
                return comboBox.SelectedValue;
            }
            set
            {
                comboBox.SelectedValue = value;
            }
        }

        public ComboBoxStyle DropDownStyle
        {
            get
            {
                return comboBox.DropDownStyle;
            }
            set
            {
                comboBox.DropDownStyle = value;
            }
        }

        #endregion


        public event EventHandler SelectedIndexChanged;

        private void comboBox_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // Raises the panel's own event with the panel as sender, so handlers never see the
            // inner combo box.
            OnSelectedIndexChanged(e);
        }

        protected virtual void OnSelectedIndexChanged(EventArgs e)
        {
            if (SelectedIndexChanged != null)
            {
                SelectedIndexChanged(this, e);
            }
        }

        protected override void OnTabStopChanged(EventArgs e)
        {
            // Only a TabStop change made from outside is recorded as the requested value. Changes
            // made by UpdateTabStop run under the lock and are skipped. Without this, a computed
            // false would overwrite the request, and re-enabling the combo box would not bring the
            // tab stop back.
            if (!TabStopLock) InnerTabStop = base.TabStop;
            base.OnTabStopChanged(e);
        }

        #region ReadOnly

        /// <summary>
        /// Forwarded to the combo box only; the read-only text box does not use it.
        /// </summary>
        public ComboBoxFilter ComboBoxFilter
        {
            get
            {
                return comboBox.ComboBoxFilter;
            }
            set
            {
                comboBox.ComboBoxFilter = value;
            }
        }

        #endregion

        //--------------------------------------------------------------------------------------------------------------------
        #region Layout engine

        public override bool ComponentsEnabled
        {
            get
            {
                return comboBox.Enabled;
            }
            set
            {
                // The enabled state is read back from the combo box alone, so both controls are
                // set together to keep them in step.
                comboBox.Enabled = value;
                textBox.Enabled = value;
                // Effective TabStop depends on comboBox.Enabled, so it must be recomputed after
                // every change here.
                UpdateTabStop();
                UpdateLayout();
            }
        }

        public bool ReadOnly
        {
            get
            {
                // Read-only state is kept in the flags, because Visible reports false while the
                // parent is hidden.
                return flags[FLAG_READ_ONLY];
            }
            set
            {
                // The flag must be written as well as the visibility, because the getter reads the
                // flag. The two value controls share one location, so exactly one of them is
                // visible at a time.
                flags[FLAG_READ_ONLY] = value;
                textBox.Visible = value;
                comboBox.Visible = !value;
            }
        }

        /// <summary>
        /// Starts at 144 to match the label width and the value controls' left edge set in
        /// InitializeComponent.
        /// </summary>
        private int labelWidth = 144;

        [Category("Editor - Layout")]
        [EditorControl]
        public int LabelWidth
        {
            get
            {
                return labelWidth;
            }
            set
            {
                // The value is not checked against the client width before UpdateLayout uses it.
                labelWidth = value;
                UpdateLayout();
            }
        }

        private void UpdateLayout()
        {
            // The fields are null until InitializeComponent has assigned them, so layout does
            // nothing before then.
            if ((comboBox != null) && (textLabel != null) && (textBox != null))
            {
                SuspendLayout();
                // Label
                textLabel.Width = labelWidth;
                // ComboBox:
                comboBox.Left = labelWidth;
                // Leaves a 16-pixel right margin. With the default width of 384 and a LabelWidth
                // of 144, both value controls start at x=144 and are 384-144-16 = 224 wide,
                // replacing the 240 set in InitializeComponent.
                comboBox.Width = ClientSize.Width - labelWidth - 16;
                // TextBox:
                textBox.Left = labelWidth;
                textBox.Width = ClientSize.Width - labelWidth - 16;
                ResumeLayout();
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            // Recomputes positions on every layout pass, so resizing the panel also resizes the
            // value controls.
            UpdateLayout();
            base.OnLayout(levent);
        }

        [DefaultValue((string)null)]
        [Browsable(false)]
        public override IEditorServiceProvider ServiceProvider
        {
            get
            {
                return base.ServiceProvider;
            }
            set
            {
                // The panel's help bookmark is copied to both inner value controls before the base
                // setter runs, so they share the panel's bookmark. Dispose goes through this path
                // too when it assigns null.
                comboBox.HelpInfo.Bookmark = HelpInfo.Bookmark;
                textBox.HelpInfo.Bookmark = HelpInfo.Bookmark;

                // Invoke base implementation.
                base.ServiceProvider = value;
            }
        }

        [DefaultValue(false)]
        [Category("Behavior")]
        public bool Deactivated
        {
            get
            {
                return comboBox.Deactivated;
            }
            set
            {
                // The label is greyed out while deactivated. The getter reports only the combo
                // box's state.
                textLabel.Enabled = !value;
                comboBox.Deactivated = value;
                textBox.Deactivated = value;
                UpdateTabStop();
            }
        }

        #endregion
        #region TabStop lock/inner

        /// <summary>
        /// While this is true, OnTabStopChanged does not treat a TabStop change as a request from
        /// outside.
        /// </summary>
        private bool TabStopLock
        {
            get
            {
                return flags[FLAG_TAB_STOP_LOCK];
            }
            set
            {
                flags[FLAG_TAB_STOP_LOCK] = value;
            }
        }

        /// <summary>
        /// Holds the TabStop requested from outside, apart from the effective value in
        /// base.TabStop.
        /// </summary>
        private bool InnerTabStop
        {
            get
            {
                return flags[FLAG_INNER_TAB_STOP];
            }
            set
            {
                flags[FLAG_INNER_TAB_STOP] = value;
            }
        }

        private void UpdateTabStop()
        {
            // The lock must be set before base.TabStop is assigned, because that assignment raises
            // OnTabStopChanged synchronously. For example, if the requested value is true but the
            // combo box is disabled, base.TabStop becomes false while InnerTabStop stays true.
            TabStopLock = true;
            base.TabStop = comboBox.Enabled && InnerTabStop;
            TabStopLock = false;
        }

        #endregion

        //--------------------------------------------------------------------------------------------------------------------
        #region Instance members

        private Zallevia.EditorSDK.Forms.Label textLabel;
        /// <summary>
        /// The combo box and the text box occupy the same rectangle. ReadOnly decides which of them
        /// is shown.
        /// </summary>
        private Zallevia.EditorSDK.Forms.ComboBox comboBox;
        private Zallevia.EditorSDK.Forms.TextBox textBox;
        private ToolTipProvider toolTipProvider;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The constants are single-bit masks (1, 2, 4, 8) used with the BitVector32 indexer.
        /// Any new flag must use an unused power of two. A new instance starts with every flag
        /// false.
        /// </summary>
        private BitVector32 flags;
        /// <summary>
        /// Not read or written anywhere in this class.
        /// </summary>
        private const int FLAG_AUTO_HEIGHT = 1;
        private const int FLAG_INNER_TAB_STOP = 2;
        private const int FLAG_TAB_STOP_LOCK = 4;
        private const int FLAG_READ_ONLY = 8;

        #endregion
    }
}
