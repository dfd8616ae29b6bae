/*
 * Shows a global variable in a text box beside a label and lets the user step it by four fixed
 * amounts, two up and two down. Each button adds its amount to the variable's current double
 * value, rounds the result to the unit's edit precision when a unit type is set, and writes it
 * back to the variable. The panel listens to the value variable and to optional lower and upper
 * limit variables, and on each change decides again which buttons may be enabled, so a step cannot
 * pass a limit. Subscriptions need a ServiceProvider; InitSP makes them, CleanupSP removes them,
 * and each variable-name setter rebuilds them. Outside code hears about value changes through
 * OptimizeValueChanged.
 */
#region

using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using System.ComponentModel;
using Zallevia.EditorSDK.Unit;
using Zallevia.EditorSDK.Forms;

#endregion

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    public class OptimizeValuePanel : Zallevia.EditorSDK.Forms.UserControl
    {
        #region Designer definitions

        #region Fields

        /// <summary>
        /// Names of the global variables that bound the value; null means that side has no limit
        /// and its buttons are never enabled or disabled here.
        /// </summary>
        private string lowerLimitValueVar;
        private string upperLimitValueVar;
        /// <summary>
        /// Step amounts added to the value on a click; the decrease amounts are also added, not
        /// subtracted, so a decrease is held as a negative number.
        /// </summary>
        private double bigIncrease;
        private double smallIncrease;
        private double smallDecrease;
        private double bigDecrease;
        #endregion

        private Zallevia.EditorSDK.Forms.Button buttonSmallIncrease;
        private Zallevia.EditorSDK.Forms.Button buttonSmallDecrease;
        private Zallevia.EditorSDK.Forms.Button buttonBigDecrease;
        private Zallevia.EditorSDK.Forms.Button buttonBigIncrease;
        private Zallevia.EditorSDK.Forms.Label label;
        private Zallevia.EditorSDK.Forms.TextBox textBox;
        private System.ComponentModel.IContainer components;

        #endregion

        /// <summary>
        /// Raised after the value variable reports a change, with this panel as sender and null
        /// event args.
        /// </summary>
        public event EventHandler OptimizeValueChanged;

        public OptimizeValuePanel()
        {
            InitializeComponent();
        }

        public bool Deactivated
        {
            get { return textBox.Deactivated; }
            // Deactivated is part of every button's enable test, so the buttons are re-evaluated
            // right after it changes.
            set
            {
                textBox.Deactivated = value;
                UpdateButtons();
            }
        }
        public string LowerLimitValueVar
        {
            get { return lowerLimitValueVar; }
            set
            {
                // The subscriptions are keyed by variable name, so they must be removed under the
                // old name before it changes and added again under the new one; otherwise the
                // handlers would stay on the old variable.
                UnregisterEvents();
                lowerLimitValueVar = value;
                RegisterEvents();
                UpdateButtons();
            }
        }

        public string UpperLimitValueVar
        {
            get { return upperLimitValueVar; }
            set
            {
                UnregisterEvents();
                upperLimitValueVar = value;
                RegisterEvents();
                UpdateButtons();
            }
        }

        public string LabelTranslationKey
        {
            get { return label.TranslationKey; }
            set { label.TranslationKey = value; }
        }

        public Color ValueBackColor
        {
            get { return textBox.BackColor; }
            set { textBox.BackColor = value; }
        }
        public string ValueToolTip
        {
            get { return textBox.ToolTipText; }
            set { textBox.ToolTipText = value; }
        }

        public string ValueVar
        {
            get { return textBox.ValueVar; }
            set
            {
                UnregisterEvents();
                textBox.ValueVar = value;
                RegisterEvents();
                UpdateButtons();
            }
        }

        public string UnitType
        {
            get { return textBox.UnitType; }
            set { textBox.UnitType = value; }
        }

        [Browsable(false)]
        [DefaultValue(null)]
        public override EditorSDK.IEditorServiceProvider ServiceProvider
        {
            get { return base.ServiceProvider; }
            // The help bookmark is copied onto the child controls before the provider is assigned.
            set
            {
                textBox.HelpInfo.Bookmark = this.HelpInfo.Bookmark;
                buttonSmallIncrease.HelpInfo.Bookmark = this.HelpInfo.Bookmark;
                buttonSmallDecrease.HelpInfo.Bookmark = this.HelpInfo.Bookmark;
                buttonBigDecrease.HelpInfo.Bookmark = this.HelpInfo.Bookmark;
                buttonBigIncrease.HelpInfo.Bookmark = this.HelpInfo.Bookmark;
                base.ServiceProvider = value;
            }
        }

        public double BigIncrease
        {
            get { return bigIncrease; }
            set
            {
                bigIncrease = value;
                // The increase texts get an explicit plus sign; the decrease setters write the
                // plain number, so their sign comes from the value itself.
                buttonBigIncrease.Text = "+"+value.ToString(CultureInfo.CurrentCulture);
                UpdateButtons();
            }
        }

        public double SmallIncrease
        {
            get { return smallIncrease; }
            set
            {
                smallIncrease = value;
                buttonSmallIncrease.Text = "+" + value.ToString(CultureInfo.CurrentCulture);
                UpdateButtons();
            }
        }

        public double SmallDecrease
        {
            get { return smallDecrease; }
            set
            {
                smallDecrease = value;
                buttonSmallDecrease.Text = value.ToString(CultureInfo.CurrentCulture);
                UpdateButtons();
            }
        }

        public double BigDecrease
        {
            get { return bigDecrease; }
            set
            {
                bigDecrease = value;
                buttonBigDecrease.Text = value.ToString(CultureInfo.CurrentCulture);
                UpdateButtons();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        protected override void InitSP()
        {
            base.InitSP();
            // The buttons are evaluated once against the current values, because the subscriptions
            // made next only react to later changes.
            UpdateButtons();
            RegisterEvents();
        }
        protected override void CleanupSP()
        {
            // Handlers come off before base cleanup runs, so they are removed from the same
            // variables they were added to.
            UnregisterEvents();
            base.CleanupSP();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonSmallIncrease = new Zallevia.EditorSDK.Forms.Button();
            this.buttonSmallDecrease = new Zallevia.EditorSDK.Forms.Button();
            this.buttonBigDecrease = new Zallevia.EditorSDK.Forms.Button();
            this.buttonBigIncrease = new Zallevia.EditorSDK.Forms.Button();
            this.label = new Zallevia.EditorSDK.Forms.Label();
            this.textBox = new Zallevia.EditorSDK.Forms.TextBox();
            this.SuspendLayout();
            // 
            // buttonSmallIncrease
            // 
            this.buttonSmallIncrease.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSmallIncrease.Command = null;
            this.buttonSmallIncrease.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonSmallIncrease.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.buttonSmallIncrease.Location = new System.Drawing.Point(224, 0);
            this.buttonSmallIncrease.MouseDownCommand = null;
            this.buttonSmallIncrease.MouseUpCommand = null;
            this.buttonSmallIncrease.Name = "buttonSmallIncrease";
            this.buttonSmallIncrease.Size = new System.Drawing.Size(36, 20);
            this.buttonSmallIncrease.TabIndex = 2;
            this.buttonSmallIncrease.Text = "+0,001";
            this.buttonSmallIncrease.Translate = false;
            this.buttonSmallIncrease.Click += new System.EventHandler(this.ButtonSmallIncrease_Click);
            // 
            // buttonSmallDecrease
            // 
            this.buttonSmallDecrease.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSmallDecrease.Command = null;
            this.buttonSmallDecrease.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonSmallDecrease.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.buttonSmallDecrease.Location = new System.Drawing.Point(132, 0);
            this.buttonSmallDecrease.MouseDownCommand = null;
            this.buttonSmallDecrease.MouseUpCommand = null;
            this.buttonSmallDecrease.Name = "buttonSmallDecrease";
            this.buttonSmallDecrease.Size = new System.Drawing.Size(36, 20);
            this.buttonSmallDecrease.TabIndex = 3;
            this.buttonSmallDecrease.Text = "-0,001";
            this.buttonSmallDecrease.Translate = false;
            this.buttonSmallDecrease.Click += new System.EventHandler(this.ButtonSmallDecrease_Click);
            // 
            // buttonBigDecrease
            // 
            this.buttonBigDecrease.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBigDecrease.Command = null;
            this.buttonBigDecrease.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonBigDecrease.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.buttonBigDecrease.Location = new System.Drawing.Point(96, 0);
            this.buttonBigDecrease.MouseDownCommand = null;
            this.buttonBigDecrease.MouseUpCommand = null;
            this.buttonBigDecrease.Name = "buttonBigDecrease";
            this.buttonBigDecrease.Size = new System.Drawing.Size(36, 20);
            this.buttonBigDecrease.TabIndex = 4;
            this.buttonBigDecrease.Text = "-1";
            this.buttonBigDecrease.Translate = false;
            this.buttonBigDecrease.Click += new System.EventHandler(this.buttonBigDecrease_Click);
            // 
            // buttonBigIncrease
            // 
            this.buttonBigIncrease.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBigIncrease.Command = null;
            this.buttonBigIncrease.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonBigIncrease.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.buttonBigIncrease.Location = new System.Drawing.Point(260, 0);
            this.buttonBigIncrease.MouseDownCommand = null;
            this.buttonBigIncrease.MouseUpCommand = null;
            this.buttonBigIncrease.Name = "buttonBigIncrease";
            this.buttonBigIncrease.Size = new System.Drawing.Size(36, 20);
            this.buttonBigIncrease.TabIndex = 5;
            this.buttonBigIncrease.Text = "+1";
            this.buttonBigIncrease.Translate = false;
            this.buttonBigIncrease.Click += new System.EventHandler(this.ButtonBigIncrease_Click);
            // 
            // label
            // 
            this.label.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label.Location = new System.Drawing.Point(0, 0);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(96, 20);
            this.label.TabIndex = 6;
            this.label.Text = "label";
            this.label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label.TextVarLink = null;
            // 
            // textBox
            // 
            this.textBox.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox.Location = new System.Drawing.Point(168, 0);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(56, 20);
            this.textBox.TabIndex = 7;
            this.textBox.Text = "";
            this.textBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox.ValueVarLink = null;
            // 
            // OptimizeValuePanel
            // 
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.label);
            this.Controls.Add(this.buttonBigIncrease);
            this.Controls.Add(this.buttonBigDecrease);
            this.Controls.Add(this.buttonSmallDecrease);
            this.Controls.Add(this.buttonSmallIncrease);
            this.Name = "OptimizeValuePanel";
            this.Size = new System.Drawing.Size(296, 24);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Only a change of the main value reaches outside listeners; limit and validity changes
        /// just refresh the buttons.
        /// </summary>
        private void Variable_ValueChanged(object sender, EventArgs e)
        {
            UpdateButtons();
            if (OptimizeValueChanged != null)
            {
                OptimizeValueChanged(this, null);
            }
        }

        private void Variable_ValidChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        private void UpperLimit_ValueChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        private void LowerLimit_ValueChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        /// <summary>
        /// The step is added to the current value, and if a unit type is set the sum is rounded to
        /// that unit's EditPrecision. For example, 2.0004 plus 1 at precision 3 is stored as 3.0.
        /// This handler does not refresh the buttons itself; that is left to the ValueChanged
        /// handler.
        /// </summary>
        private void buttonBigDecrease_Click(object sender, EventArgs e)
        {
            var value = ServiceProvider.GlobalVariables[ValueVar].Value.DoubleValue + bigDecrease;
            if (UnitType != null)
            {
                var unitType = ServiceProvider.UnitTable[UnitType];
                value = Math.Round(value, unitType.EditPrecision);
            }
            ServiceProvider.GlobalVariables[ValueVar].Value = value;
        }

        private void ButtonSmallDecrease_Click(object sender, EventArgs e)
        {
            var value = ServiceProvider.GlobalVariables[ValueVar].Value.DoubleValue + smallDecrease;
            if (UnitType != null)
            {
                var unitType = ServiceProvider.UnitTable[UnitType];
                value = Math.Round(value, unitType.EditPrecision);
            }
            ServiceProvider.GlobalVariables[ValueVar].Value = value;
        }

        private void ButtonSmallIncrease_Click(object sender, EventArgs e)
        {
            var value = ServiceProvider.GlobalVariables[ValueVar].Value.DoubleValue + smallIncrease;
            if (UnitType != null)
            {
                var unitType = ServiceProvider.UnitTable[UnitType];
                value = Math.Round(value, unitType.EditPrecision);
            }
            ServiceProvider.GlobalVariables[ValueVar].Value = value;
        }

        private void ButtonBigIncrease_Click(object sender, EventArgs e)
        {
            var value = ServiceProvider.GlobalVariables[ValueVar].Value.DoubleValue + bigIncrease;
            if (UnitType != null)
            {
                var unitType = ServiceProvider.UnitTable[UnitType];
                value = Math.Round(value, unitType.EditPrecision);
            }
            ServiceProvider.GlobalVariables[ValueVar].Value = value;
        }

        /// <summary>
        /// Returns without subscribing when there is no provider yet; InitSP calls it again once
        /// one exists. The main variable is watched for both value and validity changes, and each
        /// limit only for value changes.
        /// </summary>
        private void RegisterEvents()
        {
            if (ServiceProvider == null) return;

            if (ValueVar != null)
            {
                ServiceProvider.GlobalVariables[ValueVar].ValueChanged += Variable_ValueChanged;
                ServiceProvider.GlobalVariables[ValueVar].ValidChanged += Variable_ValidChanged;
            }
            if (lowerLimitValueVar != null)
            {
                ServiceProvider.GlobalVariables[lowerLimitValueVar].ValueChanged += LowerLimit_ValueChanged;
            }
            if (upperLimitValueVar != null)
            {
                ServiceProvider.GlobalVariables[upperLimitValueVar].ValueChanged += UpperLimit_ValueChanged;
            }
        }

        /// <summary>
        /// Mirrors RegisterEvents check for check, so a detach removes exactly what an attach added
        /// for the same names.
        /// </summary>
        private void UnregisterEvents()
        {
            if (ServiceProvider == null) return;

            if (ValueVar != null)
            {
                ServiceProvider.GlobalVariables[ValueVar].ValueChanged -= Variable_ValueChanged;
                ServiceProvider.GlobalVariables[ValueVar].ValidChanged -= Variable_ValidChanged;
            }
            if (lowerLimitValueVar != null)
            {
                ServiceProvider.GlobalVariables[lowerLimitValueVar].ValueChanged -= LowerLimit_ValueChanged;
            }
            if (upperLimitValueVar != null)
            {
                ServiceProvider.GlobalVariables[upperLimitValueVar].ValueChanged -= UpperLimit_ValueChanged;
            }
        }

        /// <summary>
        /// Needs both a provider and a value variable name; without either, the buttons keep their
        /// present state.
        /// </summary>
        private void UpdateButtons()
        {
            if (ServiceProvider == null) return;
            if (ValueVar == null) return;

            var value = ServiceProvider.GlobalVariables[ValueVar].Value.DoubleValue;
            if (lowerLimitValueVar != null)
            {
                // A step is allowed if the value after it stays at or above the limit, with a
                // tolerance of 0.000001 so that rounding error does not block a step that lands
                // exactly on the limit. For example, with value 9.999, step 0.001 and upper limit
                // 10, the sum may come out slightly above 10, and the tolerance still lets the
                // button be enabled.
                buttonSmallDecrease.Enabled = !Deactivated && value + smallDecrease >= ServiceProvider.GlobalVariables[lowerLimitValueVar].Value.DoubleValue - 0.000001;
                buttonBigDecrease.Enabled = !Deactivated && value + bigDecrease >= ServiceProvider.GlobalVariables[lowerLimitValueVar].Value.DoubleValue - 0.000001;
            }

            if (upperLimitValueVar != null)
            {
                buttonSmallIncrease.Enabled = !Deactivated && value + smallIncrease <= ServiceProvider.GlobalVariables[upperLimitValueVar].Value.DoubleValue + 0.000001;
                buttonBigIncrease.Enabled = !Deactivated && value + BigIncrease <= ServiceProvider.GlobalVariables[upperLimitValueVar].Value.DoubleValue + 0.000001;
            }
        }
    }
}
