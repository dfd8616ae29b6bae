/*
 * This control shows a grid of seven setpoint rows (analog inputs 0 to 2, fixed values 1 to 3 and
 * synchronous revolution), each with a checkbox for selector columns A, B and C, plus value panels
 * beside the three fixed value rows. InitSP binds help bookmarks and translation keys, subscribes
 * to six parameter ValueChanged events and runs a first update; CleanupSP removes those same
 * subscriptions. Every checkbox click and every subscribed parameter change ends in
 * UpdateSelectorValuesControls, which recomputes all checkbox enables from the current checks and
 * parameters and then refreshes the value panels. Columns B and C allow at most one checked row
 * each, and column C is locked entirely while an FHPP control interface is configured.
 */
using System;
using System.Windows.Forms;
using CMMPASVarsT = Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.Common.Translation;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls
{
    /// <summary>
    /// Holds no state of its own beyond the child controls: the checked states of the seven
    /// SelectorValueControl rows plus the parameter values are the only inputs, and the enables are
    /// rebuilt from them on every event, so no step depends on the previous update.
    /// </summary>
    public class SelectorsControl : CmmpAsUserControl
    {
        #region Controls

        #region Labels
        private Zallevia.EditorSDK.Forms.Label labelSelectors;
        private Zallevia.EditorSDK.Forms.Label labelSelectorA;
        private Zallevia.EditorSDK.Forms.Label labelSelectorB;
        private Zallevia.EditorSDK.Forms.Label labelSelectorC;
        #endregion Labels

        #region SelectorValueControls
        /// <summary>
        /// Each row carries three selector checkboxes (A, B, C) and raises CheckedChanged, which is
        /// wired to OnCheckedChanged for all seven rows.
        /// </summary>
        private SelectorValueControl svcAnalogInput0;
        private SelectorValueControl svcAnalogInput1;
        private SelectorValueControl svcAnalogInput2;
        private SelectorValueControl svcFixedValue1;
        private SelectorValueControl svcFixedValue2;
        private SelectorValueControl svcFixedValue3;
        private SelectorValueControl svcSynchronRevolution;
        #endregion SelectorValueControls

        #region Panels
        /// <summary>
        /// One-pixel black panels drawn as frames around each selector column: column A spans x 5
        /// to 22, B 29 to 46 (70 - 24), C 53 (70 - 17) to 70, all from y 32 down to 196 (160 + 32 +
        /// 4), matching the labels at x 8, 32 and 56.
        /// </summary>
        private System.Windows.Forms.Panel panelTopLineSelectorA;
        private System.Windows.Forms.Panel panelBottomLineSeletorA;
        private System.Windows.Forms.Panel panelLeftLineSelectorA;
        private System.Windows.Forms.Panel panelRightLineSelectorA;
        private System.Windows.Forms.Panel panelRightLineSelectorB;
        private System.Windows.Forms.Panel panelLeftLineSelectorB;
        private System.Windows.Forms.Panel panelTopLineSelectorB;
        private System.Windows.Forms.Panel panelLeftLineSelectorC;
        private System.Windows.Forms.Panel panelTopLineSelectorC;
        private System.Windows.Forms.Panel panelBottomLineSeletorB;
        private System.Windows.Forms.Panel panelRightLineSelectorC;
        private System.Windows.Forms.Panel panelBottomLineSeletorC;
        #endregion Panels

        #region ValuePanels
        /// <summary>
        /// Value entry panels placed at x 192 on the same y as the fixed value rows (104, 128,
        /// 152), which are 184 wide instead of 244 to leave room for them.
        /// </summary>
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelFixedValue1;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelFixedValue2;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelFixedValue3;
        #endregion ValuePanels

        #endregion Controls

        #region public Constructor

        public SelectorsControl()
        {
            // Builds the layout only; no parameter is read or subscribed here, that happens in
            // InitSP.
            InitializeComponent();
        }

        #endregion

        #region Methods

        #region private

        /// <summary>
        /// Rows are stacked every 24 pixels from y 32, so the seventh row sits at 176. Tab indexes
        /// interleave each fixed value row with its panel (3/4, 5/6, 7/8). Value panels and frame
        /// lines are added to Controls before the rows, which in WinForms puts them above the rows
        /// in z-order, so the frame lines stay visible over the row checkboxes. SuspendLayout and
        /// ResumeLayout(false) batch all these placements into one layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelSelectors = new Zallevia.EditorSDK.Forms.Label();
            this.labelSelectorA = new Zallevia.EditorSDK.Forms.Label();
            this.labelSelectorB = new Zallevia.EditorSDK.Forms.Label();
            this.labelSelectorC = new Zallevia.EditorSDK.Forms.Label();
            this.svcAnalogInput0 = new SelectorValueControl();
            this.svcAnalogInput1 = new SelectorValueControl();
            this.svcAnalogInput2 = new SelectorValueControl();
            this.svcFixedValue1 = new SelectorValueControl();
            this.svcFixedValue2 = new SelectorValueControl();
            this.svcFixedValue3 = new SelectorValueControl();
            this.svcSynchronRevolution = new SelectorValueControl();
            this.panelTopLineSelectorA = new System.Windows.Forms.Panel();
            this.panelBottomLineSeletorA = new System.Windows.Forms.Panel();
            this.panelLeftLineSelectorA = new System.Windows.Forms.Panel();
            this.panelRightLineSelectorA = new System.Windows.Forms.Panel();
            this.panelRightLineSelectorB = new System.Windows.Forms.Panel();
            this.panelLeftLineSelectorB = new System.Windows.Forms.Panel();
            this.panelTopLineSelectorB = new System.Windows.Forms.Panel();
            this.panelBottomLineSeletorB = new System.Windows.Forms.Panel();
            this.panelRightLineSelectorC = new System.Windows.Forms.Panel();
            this.panelLeftLineSelectorC = new System.Windows.Forms.Panel();
            this.panelTopLineSelectorC = new System.Windows.Forms.Panel();
            this.panelBottomLineSeletorC = new System.Windows.Forms.Panel();
            this.valuePanelFixedValue1 = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelFixedValue2 = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelFixedValue3 = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.SuspendLayout();

            // labelSelectors
            this.labelSelectors.Location = new System.Drawing.Point(0, 0);
            this.labelSelectors.Name = "labelSelectors";
            this.labelSelectors.TabIndex = 0;
            this.labelSelectors.Text = "labelSelectors";
            this.labelSelectors.TextVarLink = null;

            // labelSelectorA
            this.labelSelectorA.Location = new System.Drawing.Point(8, 16);
            this.labelSelectorA.Name = "labelSelectorA";
            this.labelSelectorA.Size = new System.Drawing.Size(16, 16);
            this.labelSelectorA.TabIndex = 1;
            this.labelSelectorA.Text = "labelSelectorA";
            this.labelSelectorA.TextVarLink = null;

            // labelSelectorB
            this.labelSelectorB.Location = new System.Drawing.Point(32, 16);
            this.labelSelectorB.Name = "labelSelectorB";
            this.labelSelectorB.Size = new System.Drawing.Size(16, 16);
            this.labelSelectorB.TabIndex = 2;
            this.labelSelectorB.Text = "labelSelectorB";
            this.labelSelectorB.TextVarLink = null;

            // labelSelectorC
            this.labelSelectorC.Location = new System.Drawing.Point(56, 16);
            this.labelSelectorC.Name = "labelSelectorC";
            this.labelSelectorC.Size = new System.Drawing.Size(16, 16);
            this.labelSelectorC.TabIndex = 3;
            this.labelSelectorC.Text = "labelSelectorC";
            this.labelSelectorC.TextVarLink = null;


            // svcAnalogInput0
            this.svcAnalogInput0.Command = null;
            this.svcAnalogInput0.GroupVar = null;
            this.svcAnalogInput0.LinkedVar = null;
            this.svcAnalogInput0.Location = new System.Drawing.Point(8, 32);
            this.svcAnalogInput0.Name = "svcAnalogInput0";
            this.svcAnalogInput0.SelectorAEnabled = true;
            this.svcAnalogInput0.SelectorBEnabled = true;
            this.svcAnalogInput0.SelectorCEnabled = true;
            this.svcAnalogInput0.Size = new System.Drawing.Size(244, 24);
            this.svcAnalogInput0.TabIndex = 0;
            this.svcAnalogInput0.TabStop = false;
            this.svcAnalogInput0.CheckedChanged += new EventHandler(OnCheckedChanged);

            // svcAnalogInput1
            this.svcAnalogInput1.Command = null;
            this.svcAnalogInput1.GroupVar = null;
            this.svcAnalogInput1.LinkedVar = null;
            this.svcAnalogInput1.Location = new System.Drawing.Point(8, 56);
            this.svcAnalogInput1.Name = "svcAnalogInput1";
            this.svcAnalogInput1.SelectorAEnabled = true;
            this.svcAnalogInput1.SelectorBEnabled = true;
            this.svcAnalogInput1.SelectorCEnabled = true;
            this.svcAnalogInput1.Size = new System.Drawing.Size(244, 24);
            this.svcAnalogInput1.TabIndex = 1;
            this.svcAnalogInput1.TabStop = false;
            this.svcAnalogInput1.CheckedChanged += new EventHandler(OnCheckedChanged);

            // svcAnalogInput2
            this.svcAnalogInput2.Command = null;
            this.svcAnalogInput2.GroupVar = null;
            this.svcAnalogInput2.LinkedVar = null;
            this.svcAnalogInput2.Location = new System.Drawing.Point(8, 80);
            this.svcAnalogInput2.Name = "svcAnalogInput2";
            this.svcAnalogInput2.SelectorAEnabled = true;
            this.svcAnalogInput2.SelectorBEnabled = true;
            this.svcAnalogInput2.SelectorCEnabled = true;
            this.svcAnalogInput2.Size = new System.Drawing.Size(244, 24);
            this.svcAnalogInput2.TabIndex = 2;
            this.svcAnalogInput2.TabStop = false;
            this.svcAnalogInput2.CheckedChanged += new EventHandler(OnCheckedChanged);

            // svcFixedValue1
            this.svcFixedValue1.Command = null;
            this.svcFixedValue1.GroupVar = null;
            this.svcFixedValue1.LinkedVar = null;
            this.svcFixedValue1.Location = new System.Drawing.Point(8, 104);
            this.svcFixedValue1.Name = "svcFixedValue1";
            this.svcFixedValue1.SelectorAEnabled = true;
            this.svcFixedValue1.SelectorBEnabled = true;
            this.svcFixedValue1.SelectorCEnabled = true;
            this.svcFixedValue1.Size = new System.Drawing.Size(184, 24);
            this.svcFixedValue1.TabIndex = 3;
            this.svcFixedValue1.TabStop = false;
            this.svcFixedValue1.CheckedChanged += new EventHandler(OnCheckedChanged);

            // svcFixedValue2
            this.svcFixedValue2.Command = null;
            this.svcFixedValue2.GroupVar = null;
            this.svcFixedValue2.LinkedVar = null;
            this.svcFixedValue2.Location = new System.Drawing.Point(8, 128);
            this.svcFixedValue2.Name = "svcFixedValue2";
            this.svcFixedValue2.SelectorAEnabled = true;
            this.svcFixedValue2.SelectorBEnabled = true;
            this.svcFixedValue2.SelectorCEnabled = true;
            this.svcFixedValue2.Size = new System.Drawing.Size(184, 24);
            this.svcFixedValue2.TabIndex = 5;
            this.svcFixedValue2.TabStop = false;
            this.svcFixedValue2.CheckedChanged += new EventHandler(OnCheckedChanged);

            // svcFixedValue3
            this.svcFixedValue3.Command = null;
            this.svcFixedValue3.GroupVar = null;
            this.svcFixedValue3.LinkedVar = null;
            this.svcFixedValue3.Location = new System.Drawing.Point(8, 152);
            this.svcFixedValue3.Name = "svcFixedValue3";
            this.svcFixedValue3.SelectorAEnabled = true;
            this.svcFixedValue3.SelectorBEnabled = true;
            this.svcFixedValue3.SelectorCEnabled = true;
            this.svcFixedValue3.Size = new System.Drawing.Size(184, 24);
            this.svcFixedValue3.TabIndex = 7;
            this.svcFixedValue3.TabStop = false;
            this.svcFixedValue3.CheckedChanged += new EventHandler(OnCheckedChanged);

            // svcSynchronRevolution
            this.svcSynchronRevolution.Command = null;
            this.svcSynchronRevolution.GroupVar = null;
            this.svcSynchronRevolution.LinkedVar = null;
            this.svcSynchronRevolution.Location = new System.Drawing.Point(8, 176);
            this.svcSynchronRevolution.Name = "svcSynchronRevolution";
            this.svcSynchronRevolution.SelectorAEnabled = true;
            this.svcSynchronRevolution.SelectorBEnabled = true;
            this.svcSynchronRevolution.SelectorCEnabled = true;
            this.svcSynchronRevolution.Size = new System.Drawing.Size(184, 24);
            this.svcSynchronRevolution.TabIndex = 9;
            this.svcSynchronRevolution.TabStop = false;
            this.svcSynchronRevolution.CheckedChanged += new EventHandler(OnCheckedChanged);

            // panelTopLineSelectorA
            this.panelTopLineSelectorA.BackColor = System.Drawing.Color.Black;
            this.panelTopLineSelectorA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTopLineSelectorA.Location = new System.Drawing.Point(5, 32);
            this.panelTopLineSelectorA.Name = "panelTopLineSelectorA";
            this.panelTopLineSelectorA.Size = new System.Drawing.Size(17, 1);
            this.panelTopLineSelectorA.TabIndex = 16;

            // panelBottomLineSeletorA
            this.panelBottomLineSeletorA.BackColor = System.Drawing.Color.Black;
            this.panelBottomLineSeletorA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBottomLineSeletorA.Location = new System.Drawing.Point(5, 160+32+4);
            this.panelBottomLineSeletorA.Name = "panelBottomLineSeletorA";
            this.panelBottomLineSeletorA.Size = new System.Drawing.Size(17, 1);
            this.panelBottomLineSeletorA.TabIndex = 17;

            // panelLeftLineSelectorA
            this.panelLeftLineSelectorA.BackColor = System.Drawing.Color.Black;
            this.panelLeftLineSelectorA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLeftLineSelectorA.Location = new System.Drawing.Point(5, 32);
            this.panelLeftLineSelectorA.Name = "panelLeftLineSelectorA";
            this.panelLeftLineSelectorA.Size = new System.Drawing.Size(1, 160+5);
            this.panelLeftLineSelectorA.TabIndex = 18;

            // panelRightLineSelectorA
            this.panelRightLineSelectorA.BackColor = System.Drawing.Color.Black;
            this.panelRightLineSelectorA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelRightLineSelectorA.Location = new System.Drawing.Point(22, 32);
            this.panelRightLineSelectorA.Name = "panelRightLineSelectorA";
            this.panelRightLineSelectorA.Size = new System.Drawing.Size(1, 160+5);
            this.panelRightLineSelectorA.TabIndex = 19;

            // panelRightLineSelectorB
            this.panelRightLineSelectorB.BackColor = System.Drawing.Color.Black;
            this.panelRightLineSelectorB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelRightLineSelectorB.Location = new System.Drawing.Point(70 - 24, 32);
            this.panelRightLineSelectorB.Name = "panelRightLineSelectorB";
            this.panelRightLineSelectorB.Size = new System.Drawing.Size(1, 160+5);
            this.panelRightLineSelectorB.TabIndex = 23;

            // panelLeftLineSelectorB
            this.panelLeftLineSelectorB.BackColor = System.Drawing.Color.Black;
            this.panelLeftLineSelectorB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLeftLineSelectorB.Location = new System.Drawing.Point(29, 32);
            this.panelLeftLineSelectorB.Name = "panelLeftLineSelectorB";
            this.panelLeftLineSelectorB.Size = new System.Drawing.Size(1, 160+5);
            this.panelLeftLineSelectorB.TabIndex = 22;

            // panelTopLineSelectorB
            this.panelTopLineSelectorB.BackColor = System.Drawing.Color.Black;
            this.panelTopLineSelectorB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTopLineSelectorB.Location = new System.Drawing.Point(29, 32);
            this.panelTopLineSelectorB.Name = "panelTopLineSelectorB";
            this.panelTopLineSelectorB.Size = new System.Drawing.Size(17, 1);
            this.panelTopLineSelectorB.TabIndex = 20;

            // panelBottomLineSeletorB
            this.panelBottomLineSeletorB.BackColor = System.Drawing.Color.Black;
            this.panelBottomLineSeletorB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBottomLineSeletorB.Location = new System.Drawing.Point(29, 160+32+4);
            this.panelBottomLineSeletorB.Name = "panelBottomLineSeletorB";
            this.panelBottomLineSeletorB.Size = new System.Drawing.Size(17, 1);
            this.panelBottomLineSeletorB.TabIndex = 21;

            // panelRightLineSelectorC
            this.panelRightLineSelectorC.BackColor = System.Drawing.Color.Black;
            this.panelRightLineSelectorC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelRightLineSelectorC.Location = new System.Drawing.Point(70, 32);
            this.panelRightLineSelectorC.Name = "panelRightLineSelectorC";
            this.panelRightLineSelectorC.Size = new System.Drawing.Size(1, 160+5);
            this.panelRightLineSelectorC.TabIndex = 27;

            // panelLeftLineSelectorC
            this.panelLeftLineSelectorC.BackColor = System.Drawing.Color.Black;
            this.panelLeftLineSelectorC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLeftLineSelectorC.Location = new System.Drawing.Point(70 - 17, 32);
            this.panelLeftLineSelectorC.Name = "panelLeftLineSelectorC";
            this.panelLeftLineSelectorC.Size = new System.Drawing.Size(1, 160+5);
            this.panelLeftLineSelectorC.TabIndex = 26;

            // panelTopLineSelectorC
            this.panelTopLineSelectorC.BackColor = System.Drawing.Color.Black;
            this.panelTopLineSelectorC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTopLineSelectorC.Location = new System.Drawing.Point(53, 32);
            this.panelTopLineSelectorC.Name = "panelTopLineSelectorC";
            this.panelTopLineSelectorC.Size = new System.Drawing.Size(17, 1);
            this.panelTopLineSelectorC.TabIndex = 24;

            // panelBottomLineSeletorC
            this.panelBottomLineSeletorC.BackColor = System.Drawing.Color.Black;
            this.panelBottomLineSeletorC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBottomLineSeletorC.Location = new System.Drawing.Point(53, 160+32+4);
            this.panelBottomLineSeletorC.Name = "panelBottomLineSeletorC";
            this.panelBottomLineSeletorC.Size = new System.Drawing.Size(17, 1);
            this.panelBottomLineSeletorC.TabIndex = 25;



            // valuePanelFixedValue1
            this.valuePanelFixedValue1.Command = null;
            this.valuePanelFixedValue1.LabelText = "valuePanelFixedValue1";
            this.valuePanelFixedValue1.LabelWidth = 0;
            this.valuePanelFixedValue1.LinkedVar = null;
            this.valuePanelFixedValue1.Location = new System.Drawing.Point(192, 104);
            this.valuePanelFixedValue1.MaxValue = 0D;
            this.valuePanelFixedValue1.MinValue = 0D;
            this.valuePanelFixedValue1.Name = "valuePanelFixedValue1";
            this.valuePanelFixedValue1.Size = new System.Drawing.Size(112, 24);
            this.valuePanelFixedValue1.TabIndex = 4;
            this.valuePanelFixedValue1.UnitWidth = 56;
            this.valuePanelFixedValue1.ValueText = "";

            // valuePanelFixedValue2
            this.valuePanelFixedValue2.Command = null;
            this.valuePanelFixedValue2.LabelText = "valuePanelFixedValue2";
            this.valuePanelFixedValue2.LabelWidth = 0;
            this.valuePanelFixedValue2.LinkedVar = null;
            this.valuePanelFixedValue2.Location = new System.Drawing.Point(192, 128);
            this.valuePanelFixedValue2.MaxValue = 0D;
            this.valuePanelFixedValue2.MinValue = 0D;
            this.valuePanelFixedValue2.Name = "valuePanelFixedValue2";
            this.valuePanelFixedValue2.Size = new System.Drawing.Size(112, 24);
            this.valuePanelFixedValue2.TabIndex = 6;
            this.valuePanelFixedValue2.UnitWidth = 56;
            this.valuePanelFixedValue2.ValueText = "";

            // valuePanelFixedValue3
            this.valuePanelFixedValue3.Command = null;
            this.valuePanelFixedValue3.LabelText = "valuePanelFixedValue3";
            this.valuePanelFixedValue3.LabelWidth = 0;
            this.valuePanelFixedValue3.LinkedVar = null;
            this.valuePanelFixedValue3.Location = new System.Drawing.Point(192, 152);
            this.valuePanelFixedValue3.MaxValue = 0D;
            this.valuePanelFixedValue3.MinValue = 0D;
            this.valuePanelFixedValue3.Name = "valuePanelFixedValue3";
            this.valuePanelFixedValue3.Size = new System.Drawing.Size(112, 24);
            this.valuePanelFixedValue3.TabIndex = 8;
            this.valuePanelFixedValue3.UnitWidth = 56;
            this.valuePanelFixedValue3.ValueText = "";

            this.Controls.Add(this.valuePanelFixedValue3);
            this.Controls.Add(this.valuePanelFixedValue2);
            this.Controls.Add(this.valuePanelFixedValue1);

            this.Controls.Add(this.panelRightLineSelectorC);
            this.Controls.Add(this.panelLeftLineSelectorC);
            this.Controls.Add(this.panelTopLineSelectorC);
            this.Controls.Add(this.panelBottomLineSeletorC);
            this.Controls.Add(this.panelRightLineSelectorB);
            this.Controls.Add(this.panelLeftLineSelectorB);
            this.Controls.Add(this.panelTopLineSelectorB);
            this.Controls.Add(this.panelBottomLineSeletorB);
            this.Controls.Add(this.panelRightLineSelectorA);
            this.Controls.Add(this.panelLeftLineSelectorA);
            this.Controls.Add(this.panelTopLineSelectorA);
            this.Controls.Add(this.panelBottomLineSeletorA);


            this.Controls.Add(this.svcSynchronRevolution);
            this.Controls.Add(this.svcFixedValue3);
            this.Controls.Add(this.svcFixedValue2);
            this.Controls.Add(this.svcFixedValue1);
            this.Controls.Add(this.svcAnalogInput2);
            this.Controls.Add(this.svcAnalogInput1);
            this.Controls.Add(this.svcAnalogInput0);

            this.Controls.Add(this.labelSelectorC);
            this.Controls.Add(this.labelSelectorB);
            this.Controls.Add(this.labelSelectorA);
            this.Controls.Add(this.labelSelectors);
            this.Name = "SelectorsControl";
            this.Size = new System.Drawing.Size(296, 208);
            this.ResumeLayout(false);
        }
        #endregion private

        #region protected

        /// <summary>
        /// Selector translation keys and help bookmarks are set before base.InitSP(), label
        /// translation keys after it. It then subscribes the six parameter events that can change
        /// which checkboxes are allowed.
        /// </summary>
        protected override void InitSP()
        {
            // set help context ids
            this.svcAnalogInput0.HelpInfo.Bookmark = "svcAnalogInput0";
            this.svcAnalogInput1.HelpInfo.Bookmark = "svcAnalogInput1";
            this.svcAnalogInput2.HelpInfo.Bookmark = "svcAnalogInput2";
            this.svcFixedValue1.HelpInfo.Bookmark = "svcFixedValue1";
            this.svcFixedValue2.HelpInfo.Bookmark = "svcFixedValue2";
            this.svcFixedValue3.HelpInfo.Bookmark = "svcFixedValue3";
            this.svcSynchronRevolution.HelpInfo.Bookmark = "svcSynchronRevolution";
            this.valuePanelFixedValue1.HelpInfo.Bookmark = "valuePanelFixedValue1";
            this.valuePanelFixedValue2.HelpInfo.Bookmark = "valuePanelFixedValue2";
            this.valuePanelFixedValue3.HelpInfo.Bookmark = "valuePanelFixedValue3";

            // translations
            this.svcAnalogInput0.SelectorValueTranslationKey = Translations.IOConfigurationSetpointSelectorAnalogInput0.ID;
            this.svcAnalogInput1.SelectorValueTranslationKey = Translations.IOConfigurationSetpointSelectorAnalogInput1.ID;
            this.svcAnalogInput2.SelectorValueTranslationKey = Translations.IOConfigurationSetpointSelectorAnalogInput2.ID;
            this.svcFixedValue1.SelectorValueTranslationKey = Translations.IOConfigurationSetpointSelectorFixedValue1.ID;
            this.svcFixedValue2.SelectorValueTranslationKey = Translations.IOConfigurationSetpointSelectorFixedValue2.ID;
            this.svcFixedValue3.SelectorValueTranslationKey = Translations.IOConfigurationSetpointSelectorFixedValue3.ID;
            this.svcSynchronRevolution.SelectorValueTranslationKey = Translations.IOConfigurationSetpointSelectorSynchronRevolution.ID;

            base.InitSP();

            this.labelSelectors.TranslationKey = Translations.IOConfigurationSetpointSelectorSelectorsLabel.ID;
            this.labelSelectorA.TranslationKey = Translations.IOConfigurationSetpointSelectorSelectorALabel.ID;
            this.labelSelectorB.TranslationKey = Translations.IOConfigurationSetpointSelectorSelectorBLabel.ID;
            this.labelSelectorC.TranslationKey = Translations.IOConfigurationSetpointSelectorSelectorCLabel.ID;

            // initialize object
            Params.CmmpAs.Controller.IOConfiguration.UseAnalogInput1AsDigitalInput12.ValueChanged += new EventHandler(OnAnalogInputsUsageChanged);
            Params.CmmpAs.Controller.IOConfiguration.UseAnalogInput2AsDigitalInput13.ValueChanged += new EventHandler(OnAnalogInputsUsageChanged);
            Params.CmmpAs.ApplicationData.Operation.ControlInterface.ValueChanged += new EventHandler(ControlInterface_ValueChanged);
            Params.CmmpAs.ApplicationData.Operation.OperationModeData.Synchronisation.Used.ValueChanged += new EventHandler(SynchronisationUsed_ValueChanged);
            Params.CmmpAs.Controller.FieldBus.CANopen.OperationParameters.Protocol.ValueChanged += new EventHandler(CANopenProtocol_ValueChanged);
            Params.CmmpAs.Controller.FieldBus.EtherCAT.OperationParameters.Protocol.ValueChanged += new EventHandler(EtherCATProtocol_ValueChanged);
            // Brings enables and value panels in line with the current parameter values right
            // away, because the handlers only react to later changes.
            UpdateSelectorValuesControls();
            UpdateFieldbusControl();
        }

        /// <summary>
        /// Must mirror the subscriptions in InitSP one for one. C# delegate equality compares
        /// target and method, so each new EventHandler here removes the handler added there, and
        /// the parameter objects stop calling into this control after cleanup.
        /// </summary>
        protected override void CleanupSP()
        {
            Params.CmmpAs.Controller.IOConfiguration.UseAnalogInput1AsDigitalInput12.ValueChanged -= new EventHandler(OnAnalogInputsUsageChanged);
            Params.CmmpAs.Controller.IOConfiguration.UseAnalogInput2AsDigitalInput13.ValueChanged -= new EventHandler(OnAnalogInputsUsageChanged);
            Params.CmmpAs.ApplicationData.Operation.ControlInterface.ValueChanged -= new EventHandler(ControlInterface_ValueChanged);
            Params.CmmpAs.ApplicationData.Operation.OperationModeData.Synchronisation.Used.ValueChanged -= new EventHandler(SynchronisationUsed_ValueChanged);
            Params.CmmpAs.Controller.FieldBus.CANopen.OperationParameters.Protocol.ValueChanged -= new EventHandler(CANopenProtocol_ValueChanged);
            Params.CmmpAs.Controller.FieldBus.EtherCAT.OperationParameters.Protocol.ValueChanged -= new EventHandler(EtherCATProtocol_ValueChanged);
            base.CleanupSP ();
        }

        /// <summary>
        /// Checkchange on selector checkbox.
        /// </summary>
        private void OnCheckedChanged(object sender, EventArgs e)
        {
            // A click in any row and any column re-runs the full recompute, since one check in
            // column B or C changes the enable state of every other row in that column.
            UpdateSelectorValuesControls();
        }

        /// <summary>
        /// Value changed of the variables for using alter use of analaog input.
        /// </summary>
        private void OnAnalogInputsUsageChanged(object sender, EventArgs e)
        {
            UpdateSelectorValuesControls();
        }

        /// <summary>
        /// Value changed of the control interface.
        /// </summary>
        private void ControlInterface_ValueChanged(object sender, EventArgs e)
        {
            // The fixed value 1 row switches its caption between fieldbus and fixed value 1
            // depending on the interface (see UpdateFieldbusControl), so it is reset before the
            // new caption and enables are applied.
            svcFixedValue1.Reset();
            UpdateFieldbusControl();
            // This also reaches UpdateFieldbusControl again through UpdateFixedValueControls, so
            // the value panel state ends up consistent with the new checks.
            UpdateSelectorValuesControls ();
        }

        /// <summary>
        /// Synchronisation usage changed - may effect selector controls
        /// </summary>
        private void SynchronisationUsed_ValueChanged(object sender, EventArgs e)
        {
            UpdateSelectorValuesControls();
        }

        /// <summary>
        /// Protocol value changed - may effect selector controls
        /// </summary>
        private void CANopenProtocol_ValueChanged(object sender, EventArgs e)
        {
            UpdateSelectorValuesControls();
        }

        /// <summary>
        /// Protocol value changed - may effect selector controls
        /// </summary>
        private void EtherCATProtocol_ValueChanged(object sender, EventArgs e)
        {
            UpdateSelectorValuesControls();
        }

        #endregion protected

        #endregion Methods

        #region Properties



        #region public



        /// <summary>
        /// Gets or sets the value of the variable that specifies the value to change for 
        /// FixedValue1
        /// </summary>
        public String FixedValue1ValueVar
        {
            // These properties store nothing; they forward directly to the value panels, so the
            // panels' ValueVar and UnitType bindings are set from outside through them.
            get { return this.valuePanelFixedValue1.ValueVar; }
            set { this.valuePanelFixedValue1.ValueVar = value; }
        }

        /// <summary>
        /// Gets or sets the value of the variable that specifies the value to change for 
        /// FixedValue2
        /// </summary>
        public String FixedValue2ValueVar
        {
            get { return this.valuePanelFixedValue2.ValueVar; }
            set { this.valuePanelFixedValue2.ValueVar = value; }
        }

        /// <summary>
        /// Gets or sets the value of the variable that specifies the value to change for 
        /// FixedValue3
        /// </summary>
        public String FixedValue3ValueVar
        {
            get { return this.valuePanelFixedValue3.ValueVar; }
            set { this.valuePanelFixedValue3.ValueVar = value; }
        }

        /// <summary>
        /// Gets or sets the value of the variable that specifies the value unit of FixedValue1
        /// </summary>
        public String FixedValue1UnitType
        {
            get { return this.valuePanelFixedValue1.UnitType; }
            set { this.valuePanelFixedValue1.UnitType = value; }
        }

        /// <summary>
        /// Gets or sets the value of the variable that specifies the value unit of FixedValue2
        /// </summary>
        public String FixedValue2UnitType
        {
            get { return this.valuePanelFixedValue2.UnitType; }
            set { this.valuePanelFixedValue2.UnitType = value; }
        }

        /// <summary>
        /// Gets or sets the value of the variable that specifies the value unit of FixedValue3
        /// </summary>
        public String FixedValue3UnitType
        {
            get { return this.valuePanelFixedValue3.UnitType; }
            set { this.valuePanelFixedValue3.UnitType = value; }
        }

        /// <summary>
        /// Protected accessors let derived controls read and set the synchronous revolution row's
        /// checkboxes without reaching the private field.
        /// </summary>
        protected bool SynchronRevolutionSelectorAEnabled
        {
            get
            {
                return this.svcSynchronRevolution.SelectorAEnabled;
            }
            set
            {
                this.svcSynchronRevolution.SelectorAEnabled = value;
            }
        }

        protected bool SynchronRevolutionSelectorBEnabled
        {
            get
            {
                return this.svcSynchronRevolution.SelectorBEnabled;
            }
            set
            {
                this.svcSynchronRevolution.SelectorBEnabled = value;
            }
        }

        protected bool SynchronRevolutionIsSelectorBChecked
        {
            get
            {
                return this.svcSynchronRevolution.IsSelectorBChecked;
            }
        }

        protected bool SynchronRevolutionIsSelectorCChecked
        {
            get
            {
                return this.svcSynchronRevolution.IsSelectorCChecked;
            }
        }

        protected bool SynchronRevolutionSelectorCEnabled
        {
            get
            {
                return this.svcSynchronRevolution.SelectorCEnabled;
            }
            set
            {
                this.svcSynchronRevolution.SelectorCEnabled = value;
            }
        }

        /// <summary>
        /// Setter-only pass-throughs that assign each row's GroupVar; nothing in this class reads
        /// them back.
        /// </summary>
        protected String AnalogInput0GroupVar
        {
            set
            {
                this.svcAnalogInput0.GroupVar = value;
            }
        }

        protected String AnalogInput1GroupVar
        {
            set
            {
                this.svcAnalogInput1.GroupVar = value;
            }
        }

        protected String AnalogInput2GroupVar
        {
            set
            {
                this.svcAnalogInput2.GroupVar = value;
            }
        }

        protected String FixedValue1GroupVar
        {
            set
            {
                this.svcFixedValue1.GroupVar = value;
            }
        }

        protected String FixedValue2GroupVar
        {
            set
            {
                this.svcFixedValue2.GroupVar = value;
            }
        }

        protected String FixedValue3GroupVar
        {
            set
            {
                this.svcFixedValue3.GroupVar = value;
            }
        }

        protected String SynchronRevolutionGroupVar
        {
            set
            {
                this.svcSynchronRevolution.GroupVar = value;
            }
        }

        #endregion public

        #region private

        private bool IsSelectorBValueChecked
        {
            get
            {
                // The non-short-circuit | reads all seven rows; the result is true as soon as any
                // row has its B box checked, e.g. only svcAnalogInput2 checked in B gives true.
                return svcAnalogInput0.IsSelectorBChecked
                    | svcAnalogInput1.IsSelectorBChecked
                    | svcAnalogInput2.IsSelectorBChecked
                    | svcFixedValue1.IsSelectorBChecked
                    | svcFixedValue2.IsSelectorBChecked
                    | svcFixedValue3.IsSelectorBChecked
                    | svcSynchronRevolution.IsSelectorBChecked;
            }
        }

        private bool IsSelectorCValueChecked
        {
            get
            {
                return svcAnalogInput0.IsSelectorCChecked
                    | svcAnalogInput1.IsSelectorCChecked
                    | svcAnalogInput2.IsSelectorCChecked
                    | svcFixedValue1.IsSelectorCChecked
                    | svcFixedValue2.IsSelectorCChecked
                    | svcFixedValue3.IsSelectorCChecked
                    | svcSynchronRevolution.IsSelectorCChecked;
            }
        }

        /// <summary>
        /// True for Profibus, DeviceNet, EthernetIP and ProfiNet regardless of protocol; CanOpen
        /// and EtherCAT count only when their own protocol parameter equals ZalleviaFHPP; every
        /// other interface, Sercos included, gives false. Without a ServiceProvider the parameters
        /// are not read and the result is false.
        /// </summary>
        private bool IsFHPPConfigured
        {
            get
            {
                if (ServiceProvider != null)
                {
                    CMMPASVarsT.ApplicationDataControlInterfaceEnum enumValue = Params.CmmpAs.ApplicationData.Operation.ControlInterface.Value;
                    return (
                        (enumValue == CMMPASVarsT.ApplicationDataControlInterfaceEnum.Profibus)
                        || (enumValue == CMMPASVarsT.ApplicationDataControlInterfaceEnum.DeviceNet)
                        || ((enumValue == CMMPASVarsT.ApplicationDataControlInterfaceEnum.CanOpen)
                          && (Params.CmmpAs.Controller.FieldBus.CANopen.OperationParameters.Protocol.Value == CMMPASVarsT.CANopenProtocolEnum.ZalleviaFHPP))
                        || ((enumValue == CMMPASVarsT.ApplicationDataControlInterfaceEnum.EtherCAT)
                          && (Params.CmmpAs.Controller.FieldBus.EtherCAT.OperationParameters.Protocol.Value == CMMPASVarsT.CANopenProtocolEnum.ZalleviaFHPP))
                        || (enumValue == CMMPASVarsT.ApplicationDataControlInterfaceEnum.EthernetIP)
                        || (enumValue == CMMPASVarsT.ApplicationDataControlInterfaceEnum.ProfiNet));
                }
                return false;
            }
        }

        /// <summary>
        /// Reads the synchronisation Used flag; returns false when no ServiceProvider is set, which
        /// disables the synchronous revolution row in columns A, B and C.
        /// </summary>
        private bool IsSynchronizationConfigured
        {
            get
            {
        	    if (ServiceProvider != null)
                {
                    return Params.CmmpAs.ApplicationData.Operation.OperationModeData.Synchronisation.Used.Value;
                }
                return false;
            }
        }

        #region 3xFixedValue is running for any configuration in combination with 1xFixedValue

        /// <summary>
        /// Read-only views of which fixed value rows are checked in each column, taken straight
        /// from the row controls at call time.
        /// </summary>
        public bool IsFixedValue1ForSelectorAChecked
        {
            get
            {
                return svcFixedValue1.IsSelectorAChecked;
            }
        }

        public bool IsFixedValue2ForSelectorAChecked
        {
            get
            {
                return svcFixedValue2.IsSelectorAChecked;
            }
        }

        public bool IsFixedValue3ForSelectorAChecked
        {
            get
            {
                return svcFixedValue3.IsSelectorAChecked;
            }
        }

        public bool IsFixedValue1ForSelectorBChecked
        {
            get
            {
                return svcFixedValue1.IsSelectorBChecked;
            }
        }

        public bool IsFixedValue2ForSelectorBChecked
        {
            get
            {
                return svcFixedValue2.IsSelectorBChecked;
            }
        }

        public bool IsFixedValue3ForSelectorBChecked
        {
            get
            {
                return svcFixedValue3.IsSelectorBChecked;
            }
        }

        public bool IsFixedValue1ForSelectorCChecked
        {
            get
            {
                return svcFixedValue1.IsSelectorCChecked;
            }
        }

        public bool IsFixedValue2ForSelectorCChecked
        {
            get
            {
                return svcFixedValue2.IsSelectorCChecked;
            }
        }

        public bool IsFixedValue3ForSelectorCChecked
        {
            get
            {
                return svcFixedValue3.IsSelectorCChecked;
            }
        }

        #endregion

        /// <summary>
        /// An analog input counts as enabled only while it is not repurposed as a digital input (12
        /// for input 1, 13 for input 2).
        /// </summary>
        private bool IsAnalogInput1Enabled
        {
            get
            {
                return !Params.CmmpAs.Controller.IOConfiguration.UseAnalogInput1AsDigitalInput12.Value;
            }
        }

        private bool IsAnalogInput2Enabled
        {
            get
            {
                return !Params.CmmpAs.Controller.IOConfiguration.UseAnalogInput2AsDigitalInput13.Value;
            }
        }

        #endregion private

        #endregion Properties

        #region Methods

        #region Group enables

        /// <summary>
        /// Update selector value controls based on the current configuration
        /// for each selector column (A to C)
        /// </summary>
        protected void UpdateSelectorValuesControls()
        {
            // set configuration values of SelectorValueControls for blocked controls to default

            // AnalogInput1
            if (!IsAnalogInput1Enabled)
            {
                // Reset happens before any enable is computed below, so the column B and C checks
                // read the row's state after the reset; otherwise a checked box on a repurposed
                // input would stay enabled and keep its column locked.
                this.svcAnalogInput1.Reset();
            }

            // AnalogInput2
            if (!IsAnalogInput2Enabled)
            {
                this.svcAnalogInput2.Reset();
            }

            // perform value depending enables

            this.EnableSelectorAValuesControl(svcAnalogInput1, IsAnalogInput1Enabled);
            // Column A has no one-per-column rule: only analog inputs 1 and 2 and the synchronous
            // revolution row are switched here, while analog input 0 and the fixed value rows keep
            // the A enable set in InitializeComponent.
            this.EnableSelectorAValuesControl(svcAnalogInput2, IsAnalogInput2Enabled);
            this.EnableSelectorASynchronRevolutionControl(IsSynchronizationConfigured);

            // The selection of B and C may only lead to one selected setpoint each. Only the bits for setpoint can be used.
            this.EnableSelectorBValuesControls(!IsSelectorBValueChecked);
            // Example: with only svcFixedValue3 checked in C, IsSelectorCValueChecked is true, so
            // enabled is false and every other C box is disabled while the checked one stays
            // enabled. With FHPP configured, enabled is false even when nothing is checked, so no
            // new C choice can be made.
            this.EnableSelectorCValuesControls(!IsSelectorCValueChecked & !IsFHPPConfigured);

            // Runs last so the value panels reflect the checks as they stand after this pass.
            UpdateFixedValueControls();
        }

        /// <summary>
        /// Enable category B.
        /// </summary>
        private void EnableSelectorBValuesControls(bool enabled)
        {
            // In column B the only fixed value row that can become selectable is fixed value 2;
            // fixed values 1 and 3 always receive false. Analog inputs 1 and 2 additionally need
            // their input to be in analog use, and the synchronous revolution row needs
            // synchronisation to be used.
            EnableSelectorBValuesControl(svcAnalogInput0,                               enabled); // product on/off, always possible
            EnableSelectorBValuesControl(svcAnalogInput1,               enabled & IsAnalogInput1Enabled);
            EnableSelectorBValuesControl(svcAnalogInput2,               enabled & IsAnalogInput2Enabled);
            EnableSelectorBValuesControl(svcFixedValue1,                        false);
            EnableSelectorBValuesControl(svcFixedValue2,                        enabled);
            EnableSelectorBValuesControl(svcFixedValue3,                        false);
            EnableSelectorBSynchronRevolutionControl(enabled & IsSynchronizationConfigured);
        }

        /// <summary>
        /// Enable category C.
        /// </summary>
        private void EnableSelectorCValuesControls(bool enabled)
        {
            // Same pattern as column B, but here only fixed value 3 can become selectable, while
            // fixed values 1 and 2 always receive false.
            EnableSelectorCValuesControl(svcAnalogInput0,                               enabled); // product on/off, always possible
            EnableSelectorCValuesControl(svcAnalogInput1,               enabled & IsAnalogInput1Enabled);
            EnableSelectorCValuesControl(svcAnalogInput2,               enabled & IsAnalogInput2Enabled);
            EnableSelectorCValuesControl(svcFixedValue1,                        false);
            EnableSelectorCValuesControl(svcFixedValue2,                        false);
            EnableSelectorCValuesControl(svcFixedValue3,                        enabled);
            EnableSelectorCSynchronRevolutionControl(enabled & IsSynchronizationConfigured);
        }

        #endregion Group enables

        #region Enable one setpoint selector control

        /// <summary>
        /// Column A sets the enable directly, so disabling it here also disables an A box that is
        /// already checked.
        /// </summary>
        private void EnableSelectorAValuesControl(SelectorValueControl control, bool enabled)
        {
            control.SelectorAEnabled = enabled;
        }

        /// <summary>
        /// A box that is already checked stays enabled whatever is passed in, so the user can
        /// always uncheck it and release the one-per-column lock; only unchecked boxes follow the
        /// enabled argument.
        /// </summary>
        private void EnableSelectorBValuesControl(SelectorValueControl control, bool enabled)
        {
            if (!control.IsSelectorBChecked)
            {
                control.SelectorBEnabled = enabled;
            }
            else
            {
                control.SelectorBEnabled = true;
            }
        }

        /// <summary>
        /// Same rule as column B: a checked C box always stays enabled so the single C choice can
        /// be undone.
        /// </summary>
        private void EnableSelectorCValuesControl(SelectorValueControl control, bool enabled)
        {
            if (!control.IsSelectorCChecked)
            {
                control.SelectorCEnabled = enabled;
            }
            else
            {
                control.SelectorCEnabled = true;
            }
        }

        #endregion Enable one setpoint selector control

        #region Update Value Controls

        /// <summary>
        /// Update Value Controls based on the current configuration.
        /// </summary>
        private void UpdateFieldbusControl()
        {
            // Without a ServiceProvider the parameters cannot be read, so the caption and panel
            // state are left unchanged.
            if (ServiceProvider == null)
             {
                 return;
            }
                switch (Params.CmmpAs.ApplicationData.Operation.ControlInterface.Value)
            {
                // For these fieldbus interfaces the fixed value 1 row is shown as a fieldbus
                // setpoint and its value panel is deactivated regardless of whether the row is
                // checked. Sercos is in this list although IsFHPPConfigured treats it as non-FHPP.
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.Profibus:
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.CanOpen:
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.DeviceNet:
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.Sercos:
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.EtherCAT:
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.EthernetIP:
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.ProfiNet:
                    svcFixedValue1.SelectorValueTranslationKey = Translations.IOConfigurationSetpointSelectorFieldbus.ID;
                        valuePanelFixedValue1.Deactivated = true;
                    break;

                // For any other interface the row is fixed value 1 again and its value panel is
                // active only while the row is checked, e.g. checked in column A gives Deactivated
                // = false.
                default:
                    svcFixedValue1.SelectorValueTranslationKey = Translations.IOConfigurationSetpointSelectorFixedValue1.ID;
                        valuePanelFixedValue1.Deactivated = !svcFixedValue1.IsChecked;
                    break;
            }
        }

        /// <summary>
        /// Update Value Controls based on the current configuration.
        /// </summary>
        private void UpdateFixedValueControls()
        {
            // The same guard as UpdateFieldbusControl: without a ServiceProvider no panel state is
            // touched.
            if (ServiceProvider == null)
            {
                return;
            }
                UpdateFieldbusControl();
                // Fixed values 2 and 3 have no fieldbus variant; each panel is editable exactly
                // while its row is checked in some column.
                valuePanelFixedValue2.Deactivated = !svcFixedValue2.IsChecked;
                valuePanelFixedValue3.Deactivated = !svcFixedValue3.IsChecked;

        }

        #endregion Update Value Controls

        #region Additional SynchronRevolution controls

        /// <summary>
        /// Protected hook for derived controls to clear the synchronous revolution row; nothing in
        /// this class calls it.
        /// </summary>
        protected void ResetSynchronRevolution()
        {
            this.svcSynchronRevolution.Reset();
        }

        /// <summary>
        /// UpdateSelectorValuesControls sets the synchronous revolution row only through these
        /// three virtual methods, so an override changes how that row is enabled in each column.
        /// The B and C calls already combine the column lock with IsSynchronizationConfigured.
        /// </summary>
        protected virtual void EnableSelectorASynchronRevolutionControl(bool enabled)
        {
            EnableSelectorAValuesControl(this.svcSynchronRevolution, enabled);
        }

        protected virtual void EnableSelectorBSynchronRevolutionControl(bool enabled)
        {
            EnableSelectorBValuesControl(this.svcSynchronRevolution, enabled);
        }

        protected virtual void EnableSelectorCSynchronRevolutionControl(bool enabled)
        {
            EnableSelectorCValuesControl(this.svcSynchronRevolution, enabled);
        }

        #endregion Additional SynchronRevolution controls

        #endregion Methods
    }
}
