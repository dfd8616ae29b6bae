using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls
{
    /// <summary>
    /// A control consisting of various radio buttons and a caption
    /// </summary>
    public class SelectorValueControl : Zallevia.EditorSDK.Forms.UserControl
    {
        private UncheckableRadioButton radioButtonSelectorA;
        private UncheckableRadioButton radioButtonSelectorB;
        private UncheckableRadioButton radioButtonSelectorC;
        private Zallevia.EditorSDK.Forms.Label labelValueName;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Raised when one of the checkboxes has changed its value
        /// </summary>
        public event EventHandler CheckedChanged;

        /// <summary>
        /// Gets or sets the group name. This is used to identify the actual radio buttons of every instance of this control.
        /// </summary>
        public string GroupVar
        {
            // Every button carries the same group name, so reading it from button A alone stands
            // for all three.
            get { return radioButtonSelectorA.GroupVar; }
            set
            {
                // All three buttons must get the same value; a button left on an older name would
                // be matched with the radio buttons of another instance.
                radioButtonSelectorA.GroupVar = value;
                radioButtonSelectorB.GroupVar = value;
                radioButtonSelectorC.GroupVar = value;
            }
        }

        /// <summary>
        /// Translation key for the caption.
        /// </summary>
        public string SelectorValueTranslationKey
        {
            // There is no getter; the caption is known only through the label's translation key.
            set { labelValueName.TranslationKey = value; }
        }

        /// <summary>
        /// Whether this control containing the first value option is enabled
        /// </summary>
        public bool SelectorAEnabled
        {
            get { return radioButtonSelectorA.Enabled; }
            set { radioButtonSelectorA.Enabled = value; }
        }

        /// <summary>
        /// Whether this control containing the second value option is enabled
        /// </summary>
        public bool SelectorBEnabled
        {
            get { return radioButtonSelectorB.Enabled; }
            set { radioButtonSelectorB.Enabled = value; }
        }

        /// <summary>
        /// Whether this control containing the third value option is enabled
        /// </summary>
        public bool SelectorCEnabled
        {
            get { return radioButtonSelectorC.Enabled; }
            set { radioButtonSelectorC.Enabled = value; }
        }

        /// <summary>
        /// Whether the control containing the first value option is checked
        /// </summary>
        public bool IsSelectorAChecked
        {
            get { return radioButtonSelectorA.Checked; }
        }

        /// <summary>
        /// Whether the control containing the second value option is checked
        /// </summary>
        public bool IsSelectorBChecked
        {
            get { return radioButtonSelectorB.Checked; }
        }

        /// <summary>
        /// Whether the control containing the third value option is checked
        /// </summary>
        public bool IsSelectorCChecked
        {
            get { return radioButtonSelectorC.Checked; }
        }

        /// <summary>
        /// Whether any option on this control is checked.
        /// </summary>
        public bool IsChecked
        {
            // False when all three options are cleared, which the uncheckable buttons allow, so
            // callers must handle a state with no selection.
            get { return IsSelectorAChecked || IsSelectorBChecked || IsSelectorCChecked; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public SelectorValueControl()
        {
            InitializeComponent();

            // Group indexes 1 to 3 give each button its own position within the shared group; two
            // buttons with the same index could not be told apart.
            radioButtonSelectorA.GroupIndex = 1;
            radioButtonSelectorB.GroupIndex = 2;
            radioButtonSelectorC.GroupIndex = 3;

            // All three buttons set the same uncheck value, so clearing any one option produces
            // the same result.
            radioButtonSelectorA.UncheckValue = 0;
            radioButtonSelectorB.UncheckValue = 0;
            radioButtonSelectorC.UncheckValue = 0;
        }

        /// <summary>
        /// Initializes the components.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.radioButtonSelectorA = new UncheckableRadioButton(this.components);
            this.radioButtonSelectorB = new UncheckableRadioButton(this.components);
            this.radioButtonSelectorC = new UncheckableRadioButton(this.components);
            this.labelValueName = new Zallevia.EditorSDK.Forms.Label();
            this.SuspendLayout();
            // 
            // radioButtonSelectorA
            // 
            this.radioButtonSelectorA.Location = new System.Drawing.Point(0, 0);
            this.radioButtonSelectorA.Name = "radioButtonSelectorA";
            this.radioButtonSelectorA.Size = new System.Drawing.Size(16, 24);
            this.radioButtonSelectorA.TabIndex = 0;
            this.radioButtonSelectorA.TabStop = true;
            this.radioButtonSelectorA.UncheckValue = 0;
            this.radioButtonSelectorA.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // radioButtonSelectorB
            // 
            this.radioButtonSelectorB.Location = new System.Drawing.Point(24, 0);
            this.radioButtonSelectorB.Name = "radioButtonSelectorB";
            this.radioButtonSelectorB.Size = new System.Drawing.Size(16, 24);
            this.radioButtonSelectorB.TabIndex = 1;
            this.radioButtonSelectorB.TabStop = true;
            this.radioButtonSelectorB.UncheckValue = 0;
            this.radioButtonSelectorB.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // radioButtonSelectorC
            // 
            this.radioButtonSelectorC.Location = new System.Drawing.Point(48, 0);
            this.radioButtonSelectorC.Name = "radioButtonSelectorC";
            this.radioButtonSelectorC.Size = new System.Drawing.Size(16, 24);
            this.radioButtonSelectorC.TabIndex = 2;
            this.radioButtonSelectorC.TabStop = true;
            this.radioButtonSelectorC.UncheckValue = 0;
            this.radioButtonSelectorC.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // labelValueName
            // 
            this.labelValueName.Location = new System.Drawing.Point(72, 2);
            this.labelValueName.Name = "labelValueName";
            this.labelValueName.Size = new System.Drawing.Size(104, 23);
            this.labelValueName.TabIndex = 3;
            this.labelValueName.Text = "labelValueName";
            // 
            // SelectorValueControl
            // 
            this.Controls.Add(this.labelValueName);
            this.Controls.Add(this.radioButtonSelectorC);
            this.Controls.Add(this.radioButtonSelectorB);
            this.Controls.Add(this.radioButtonSelectorA);
            this.Name = "SelectorValueControl";
            this.Size = new System.Drawing.Size(176, 24);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Dispose the used components.
        /// </summary>
        /// <param name="disposing">Status if components are in use</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The container owns the three radio buttons, which were created with it, so
                // disposing it releases them as well.
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Raises the CheckedChanged event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCheckedChanged(object sender, EventArgs e)
        {
            // The event is relayed with this control as sender, so handlers cannot see which of
            // the three buttons changed.
            if (CheckedChanged != null)
            {
                CheckedChanged(this, e);
            }
        }

        /// <summary>
        /// Deasserts all controls
        /// </summary>
        public void Reset()
        {
            // Each assignment may raise CheckedChanged through the buttons' handlers, so a reset
            // can fire the event up to three times.
            radioButtonSelectorA.Checked = false;
            radioButtonSelectorB.Checked = false;
            radioButtonSelectorC.Checked = false;
        }
    }
}
