/*
 * Edits a global variable through a value panel with a horizontal scroll bar beneath it, keeping
 * the two in sync in both directions. The scroll bar works in integers, so the variable is
 * multiplied by precision, which is 10 raised to the unit's edit precision. Its range comes from
 * optional lower and upper limit variables. InitSP computes the limits before the first value so
 * the value is scaled and clamped correctly, then subscribes to the value, limit and scroll-bar
 * events. While a value is being pushed into the scroll bar, the updatingScrollBar flag stops the
 * scroll bar writing it back to the variable.
 */
using System;
using System.Windows.Forms;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls
{
    public class TweakValueControl : Zallevia.EditorSDK.Forms.UserControl
    {
        #region Fields (8) 

        /// <summary>
        /// The name of the global variable being edited. The scroll bar and the value panel both
        /// read and write it.
        /// </summary>
        private string valueVar;
        /// <summary>
        /// The optional limit variable names. When a name is null, the matching bound falls back to
        /// a constant and no subscription is made.
        /// </summary>
        private string lowerLimitValueVar;
        private string upperLimitValueVar;
        private ValuePanel valuePanel;
        private HScrollBar scrollBar;
        private string unitType;

        #region Events (1) 
        /// <summary>
        /// This event fires after the edited variable changes and the scroll bar has been updated.
        /// It passes null as its event arguments.
        /// </summary>
        public event EventHandler TweakValueChanged;
        #endregion Events 

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// This factor converts between a variable value and a scroll-bar position. It stays 1
        /// until UpdateLimits finds the unit in the unit table.
        /// </summary>
        private double precision = 1;

        /// <summary>
        /// The flag is true only while UpdateScrollBarValue is assigning scrollBar.Value, so
        /// scrollBar_ValueChanged can ignore that programmatic change.
        /// </summary>
        private bool updatingScrollBar;

        #endregion Fields 

        #region Constructors (1) 

		/// <summary>
		/// The translation key serves as both the label key and the help bookmark. The variable
		/// names are only stored here and are first resolved in InitSP, once ServiceProvider is
		/// available.
		/// </summary>
		public TweakValueControl(string translationKey, string valueVar, string unitType, string lowerLimitValueVar, string upperLimitValueVar)
		{
            InitializeComponent();

     		this.valuePanel.LabelTranslationKey = translationKey;
            this.valuePanel.ValueVar = valueVar;
            this.valuePanel.HelpInfo.Bookmark = translationKey;
            this.valuePanel.UnitType = unitType;
            
            this.valueVar = valueVar;
            this.unitType = unitType;
            this.lowerLimitValueVar = lowerLimitValueVar;
            this.upperLimitValueVar = upperLimitValueVar;

            this.HelpInfo.Bookmark = translationKey;
		}

        #endregion Constructors 

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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


        #region Properties (1) 

        /// <summary>
        /// Deactivating the control greys out the panel and disables the scroll bar together, so
        /// neither can change the value.
        /// </summary>
        public bool Deactivated
        {
            get { return this.valuePanel.Deactivated; }
            set
            {
                this.valuePanel.Deactivated = value;
                this.scrollBar.Enabled = !value;
            }
        }

        #endregion Properties 

        #region Methods (10) 

        // Protected Methods (2) 

        protected override void InitSP()
        {
            base.InitSP();
            // The limits must be computed before the value, because UpdateScrollBarValue scales by
            // precision and clamps to the range that UpdateLimits sets.
            UpdateLimits();
            UpdateScrollBarValue();

            ServiceProvider.GlobalVariables[this.valueVar].ValueChanged += Variable_ValueChanged;
            if (lowerLimitValueVar != null)
            {
                ServiceProvider.GlobalVariables[this.lowerLimitValueVar].ValueChanged += LowerLimit_ValueChanged;
            }
            if (upperLimitValueVar != null)
            {
                ServiceProvider.GlobalVariables[this.upperLimitValueVar].ValueChanged += UpperLimit_ValueChanged;
            }
            // The scroll-bar handler is attached last, so setting the initial position above
            // cannot write back to the variable.
            scrollBar.ValueChanged += scrollBar_ValueChanged;
        }

        protected override void CleanupSP()
        {
            ServiceProvider.GlobalVariables[this.valueVar].ValueChanged -= Variable_ValueChanged;
            if (lowerLimitValueVar != null)
            {
                ServiceProvider.GlobalVariables[this.lowerLimitValueVar].ValueChanged -= LowerLimit_ValueChanged;
            }
            if (upperLimitValueVar != null)
            {
                ServiceProvider.GlobalVariables[this.upperLimitValueVar].ValueChanged -= UpperLimit_ValueChanged;
            }

            base.CleanupSP();
        }


        // Private Methods (8) 

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.valuePanel = new ValuePanel();
            this.scrollBar = new System.Windows.Forms.HScrollBar();
            this.SuspendLayout();
            // 
            // valuePanel
            // 
            this.valuePanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.valuePanel.Command = null;
            this.valuePanel.LabelText = "valuePanel";
            this.valuePanel.LabelWidth = 164;
            this.valuePanel.LinkedVar = null;
            this.valuePanel.Location = new System.Drawing.Point(0, 0);
            this.valuePanel.MaxValue = 0;
            this.valuePanel.MinValue = 0;
            this.valuePanel.Name = "valuePanel";
            this.valuePanel.Size = new System.Drawing.Size(284, 24);
            this.valuePanel.TabIndex = 0;
            this.valuePanel.UnitWidth = 56;
            this.valuePanel.ValueText = "";
            // 
            // scrollBar
            // 
            this.scrollBar.Location = new System.Drawing.Point(164, 24);
            this.scrollBar.Name = "scrollBar";
            this.scrollBar.Size = new System.Drawing.Size(60, 16);
            this.scrollBar.TabIndex = 1;
            // 
            // TweakValueControl
            // 
            this.Controls.Add(this.scrollBar);
            this.Controls.Add(this.valuePanel);
            this.Name = "TweakValueControl";
            this.Size = new System.Drawing.Size(284, 40);
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Called, when the value of the scroll bar has changed.
        /// </summary>
        private void scrollBar_ValueChanged(object sender, EventArgs e)
        {
            // Skipping here prevents a loop in which a variable change moves the scroll bar and
            // the scroll bar then writes a truncated copy back to the variable.
            if (updatingScrollBar)
            {
                return;
            }
            // The integer position is divided back into variable units. For example, with
            // precision 10, position 125 writes 12.5.
            this.ServiceProvider.GlobalVariables[this.valueVar].Value = scrollBar.Value / precision;
        }

        /// <summary>
        /// Called, when the variable value has changed
        /// </summary>
        private void Variable_ValueChanged(object sender, EventArgs e)
        {
            UpdateValue();
        }

        private void UpperLimit_ValueChanged(object sender, EventArgs e)
        {
            UpdateLimits();
        }

        private void LowerLimit_ValueChanged(object sender, EventArgs e)
        {
            UpdateLimits();
        }


        /// <summary> 
        /// Updates the value shown in the GUI control, if the variable has changed.
        /// </summary>
        private void UpdateValue()
        {
            // Variable events may arrive on a non-UI thread. Invoke re-enters this method
            // synchronously on the form's thread.
            if (this.ParentForm != null && this.ParentForm.InvokeRequired)
            {
                this.ParentForm.Invoke(new MethodInvoker(UpdateValue));
            }
            else
            {
                // The null check guards against a late event arriving after the control has lost
                // its service provider.
                if (ServiceProvider != null)
                {
                    UpdateScrollBarValue();
                    if (TweakValueChanged != null)
                    {
                        TweakValueChanged(this, null);
                    }
               }
            }
        }

        /// <summary>
        /// This method rebuilds precision and the scroll-bar range. It is called from InitSP and
        /// whenever either limit variable changes.
        /// </summary>
        private void UpdateLimits()
        {
            if (this.ParentForm != null && this.ParentForm.InvokeRequired)
            {
                // Unlike UpdateValue, this marshals with BeginInvoke, so the limits are applied
                // later on the UI thread and the caller does not wait.
                this.ParentForm.BeginInvoke(new MethodInvoker(UpdateLimits));
            }
            else if (ServiceProvider != null)
            {
                if (ServiceProvider.UnitTable.Contains(this.unitType))
                {
                    // For example, an EditPrecision of 2 gives a precision of 100, so one scroll
                    // step equals 0.01 of the unit.
                    precision = Math.Pow(10, ServiceProvider.UnitTable[this.unitType].EditPrecision);
                }
                else
                {
                    precision = 1;
                }

                if (lowerLimitValueVar != null)
                {
                    // The cast to int truncates toward zero. With precision 10, a lower limit of
                    // -2.55 becomes -25, which stands for -2.5.
                    scrollBar.Minimum = (int)(this.ServiceProvider.GlobalVariables[this.lowerLimitValueVar].Value.DoubleValue * precision);
                }
                else
                {
                    scrollBar.Minimum = 0;
                }
                if (upperLimitValueVar != null)
                {
                    // A WinForms scroll bar only lets the user reach Maximum - LargeChange + 1.
                    // With an upper limit of 5 and precision 10, Maximum is (6 * 10) - 1 = 59, and
                    // with LargeChange 10 the reachable top is 50, which means 5.0.
                    scrollBar.Maximum = (int)((this.ServiceProvider.GlobalVariables[this.upperLimitValueVar].Value.DoubleValue + 1) * precision) - 1;
                }
                else
                {
                    // Without an upper limit variable the range is fixed at 0 to 1.
                    scrollBar.Maximum = 1;
                }
                // One arrow click moves one edit-precision step, and one page click moves one
                // whole unit.
                scrollBar.SmallChange = 1;
                scrollBar.LargeChange = (int)precision;
            }
        }

        private void UpdateScrollBarValue()
        {
            // The value is scaled and truncated the same way as the limits. It is then clamped,
            // because assigning a position outside Minimum..Maximum would throw.
            int targetValue = (int)(this.ServiceProvider.GlobalVariables[this.valueVar].Value.DoubleValue * precision);
            if (targetValue < scrollBar.Minimum)
            {
                targetValue = scrollBar.Minimum;
            }
            if (targetValue > scrollBar.Maximum)
            {
                targetValue = scrollBar.Maximum;
            }
            // The flag is reset in finally so that an exception during the assignment cannot leave
            // the scroll bar permanently ignored.
            updatingScrollBar = true;
            try
            {
                scrollBar.Value = targetValue;
            }
            finally
            {
                updatingScrollBar = false;
            }
        }



        #endregion Methods 
    }
}
