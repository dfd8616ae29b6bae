/*
 * Lets a user edit the software limits, the feed-constant measurement and the main-axis parameters
 * of a T-gantry handling, with each panel bound by name to a parameter variable. InitSP binds the
 * panels and sets their translation keys, unit types and help bookmarks, then subscribes
 * CalculateTGantryParameters to panel changes and to two handling parameters. CleanupSP removes
 * those subscriptions before the base cleanup runs. On each change, and only while the handling
 * type is Tgantry, the handler parses the panel texts and writes the position limits and feed
 * factors of main axes 0 and 1, which the read-only axis panels show. A button switches whether
 * y1, z1, a and b can be edited.
 */
#region Usings

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmxrC2.Database.Database;
using Zallevia.Common.Translation;
using Zallevia.Cmxr.Database;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmxrC2;
using Zallevia.TORNETOR.PlugInImplementation.CmxrC2.Database;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms;

#endregion

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls
{
    /// <summary>
    /// Represents a User Control for T Gantry
    /// </summary>
    public class TGantryUserControl : CmxrUserControl
    {
        #region Fields

        /// <summary>
        /// The a1/a2 and fc1new/fc2new panels show the variables that CalculateTGantryParameters
        /// writes. The software-limit and feed-constant panels, together with the zMax combo,
        /// supply its inputs.
        /// </summary>
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxAxis1Param;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelfc1new;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelfc2new;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanela2Max;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanela2Min;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanela1Max;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanela1Min;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxFeedConstant;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelfc1old;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelfc2old;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelAxis2;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelAxis1;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelL;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelx1ReferencePosition;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxSoftwareLimitsYAxis;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelyMax;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelb;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanela;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelZ1;
        private Zallevia.EditorSDK.Forms.Button enableEditBtn;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelY1;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxSoftwareLimitsZAxis;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxAxis2Param;
        /// <summary>
        /// zMax is chosen from a drop-down list rather than typed, so the calculation reads its
        /// SelectedItem instead of a ValueText.
        /// </summary>
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelzMax;
        /// <summary>
        /// Carries the unit text for the zMax combo, which gets no UnitType here. SetupUnits
        /// replaces the designer text with the translated "Length" unit.
        /// </summary>
        private System.Windows.Forms.Label labelzMaxUnit;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Init and Cleanup

        /// <summary>
        /// Initializes a new instance of the TGantryUserControl class
        /// </summary>
        public TGantryUserControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // initialize the disabled controls
            valuePanelY1.Editable = false;
            valuePanelZ1.Editable = false;
            valuePanela.Editable = false;
            valuePanelb.Editable = false;
            // Only Y1, Z1, a and b are switched later by enableEditBtn_Click. The seven panels
            // from here down stay non-editable in the code shown, because their values are derived
            // or written by the calculation.
            valuePanela1Min.Editable = false;
            valuePanela2Min.Editable = false;
            valuePanela1Max.Editable = false;
            valuePanela2Max.Editable = false;
            valuePanelfc1new.Editable = false;
            valuePanelfc2new.Editable = false;
            valuePanelx1ReferencePosition.Editable = false;
        }

        /// <summary>
        /// Set up a number of fields needed by standard functionality and data binding
        /// </summary>
        protected override void InitSP()
        {
            // The base setup runs before any panel here is bound or subscribed.
            base.InitSP();

            // Bindings come first, so every panel already has its ValueVar when later steps and
            // the change handlers use it.
            SetupDataBindings();
            // SetupTranslations and SetupBookmarks both read valuePanelY1.Editable, which is false
            // after the constructor, so the button starts with the EnableEditing key.
            SetupTranslations();
            SetupUnits();
            SetupBookmarks();

            // Subscribing last means CalculateTGantryParameters is only hooked up once all panels
            // are bound and labelled.
            RegisterValueChanged();
        }

        /// <summary>
        /// Setup of the bookmarks
        /// </summary>
        private void SetupBookmarks()
        {
            // bookmark for axis settings "YMax" and "ZMax"
            valuePanelyMax.HelpInfo.Bookmark = Translations.HandlingSoftwareLimitsyMax.ID;
            // Each panel's bookmark uses the same translation ID as its label key in
            // SetupTranslations, so a label and its help topic stay paired.
            comboPanelzMax.HelpInfo.Bookmark = Translations.HandlingSoftwareLimitszMax.ID;

            // bookmark for ySoft1 and zSoft1
            valuePanelY1.HelpInfo.Bookmark = Translations.HandlingSoftwareLimitsY1.ID;
            valuePanelZ1.HelpInfo.Bookmark = Translations.HandlingSoftwareLimitsZ1.ID;

            // bookmark for verctor "a"
            valuePanela.HelpInfo.Bookmark = Translations.HandlingSoftwareLimitsay.ID;

            // bookmark for verctor "b"
            valuePanelb.HelpInfo.Bookmark = Translations.HandlingSoftwareLimitsbz.ID;

            // bookmark for button "enableEditBtn"
            enableEditBtn.HelpInfo.Bookmark = valuePanelY1.Editable ? Translations.DisableEditing.ID : Translations.EnableEditing.ID;

            // bookmark for feedConstant section "x1" and "Length of Gauge"
            valuePanelx1ReferencePosition.HelpInfo.Bookmark = Translations.HandlingFeedConstantx1ReferencePosition.ID;
            // The feed-constant bookmarks follow the same pairing as the labels of the
            // feed-constant group.
            valuePanelL.HelpInfo.Bookmark = Translations.HandlingFeedConstantLengthOfGauge.ID;

            // bookmark for feedConstant section "axis1Pos" and "axis2Pos"
            valuePanelAxis1.HelpInfo.Bookmark = Translations.HandlingFeedConstantAxis1ActualPosition.ID;
            valuePanelAxis2.HelpInfo.Bookmark = Translations.HandlingFeedConstantAxis2ActualPosition.ID;

            // bookmark for feedConstant section "fc1old" and "fc2old"
            valuePanelfc1old.HelpInfo.Bookmark = Translations.HandlingFeedConstantFeedConstant1Old.ID;
            valuePanelfc2old.HelpInfo.Bookmark = Translations.HandlingFeedConstantFeedConstant2Old.ID;

            // bookmark for axis parameters "a1min" and "a2min"
            valuePanela1Min.HelpInfo.Bookmark = Translations.HandlingAxisParametersA1Min.ID;
            // The a1 entries belong to main axis 0 and the a2 entries to main axis 1, matching the
            // MainAxes indices in SetupDataBindings.
            valuePanela2Min.HelpInfo.Bookmark = Translations.HandlingAxisParametersA2Min.ID;

            // bookmark for axis parameters "a1max" and "a2max"
            valuePanela1Max.HelpInfo.Bookmark = Translations.HandlingAxisParametersA1Max.ID;
            valuePanela2Max.HelpInfo.Bookmark = Translations.HandlingAxisParametersA2Max.ID;

            // bookmark for axis parameters "fc1new" and "fc2new"
            valuePanelfc1new.HelpInfo.Bookmark = Translations.HandlingAxisParametersfc1New.ID;
            valuePanelfc2new.HelpInfo.Bookmark = Translations.HandlingAxisParametersfc2New.ID;
        }

        /// <summary>
        /// Setup of the units
        /// </summary>
        private void SetupUnits()
        {
            // set units for the software limit controls
            valuePanelyMax.UnitType = "Length";
            // These strings name unit types. "Length" is also the key that is looked up in
            // ServiceProvider.UnitTable for the zMax label at the end of this method.
            valuePanelY1.UnitType = "Length";
            valuePanelZ1.UnitType = "Length";
            valuePanela.UnitType = "Length";
            valuePanelb.UnitType = "Length";

            // set units for the feedConstant controls
            valuePanelx1ReferencePosition.UnitType = "PositionSimple";
            valuePanelL.UnitType = "Length";
            valuePanelAxis1.UnitType = "PositionSimple";
            valuePanelAxis2.UnitType = "PositionSimple";
            valuePanelfc1new.UnitType = "FeedConstantSimple";
            valuePanelfc2new.UnitType = "FeedConstantSimple";

            // set units for the minimum position controls
            valuePanela1Min.UnitType = "PositionSimple";
            valuePanela2Min.UnitType = "PositionSimple";

            // set units for the maximum position controls
            valuePanela1Max.UnitType = "PositionSimple";
            valuePanela2Max.UnitType = "PositionSimple";

            // set units for the old feed constant controls
            valuePanelfc1old.UnitType = "FeedConstantSimple";
            valuePanelfc2old.UnitType = "FeedConstantSimple";

            // SetupUnits for the ComboBox
            labelzMaxUnit.Text = ServiceProvider.UnitTable["Length"].TranslatedText;
        }

        /// <summary>
        /// Setup of the translation keys
        /// </summary>
        private void SetupTranslations()
        {
            // set translations for the software limit controls
            valuePanelyMax.LabelTranslationKey = Translations.HandlingSoftwareLimitsyMax.ID;
            // The combo panel gets its label key like the value panels, even though its unit is
            // shown by a separate label.
            comboPanelzMax.LabelTranslationKey = Translations.HandlingSoftwareLimitszMax.ID;
            valuePanelY1.LabelTranslationKey = Translations.HandlingSoftwareLimitsY1.ID;
            valuePanelZ1.LabelTranslationKey = Translations.HandlingSoftwareLimitsZ1.ID;
            valuePanela.LabelTranslationKey = Translations.HandlingSoftwareLimitsay.ID;
            valuePanelb.LabelTranslationKey = Translations.HandlingSoftwareLimitsbz.ID;
            
            // set translations for the buttons
            enableEditBtn.TranslationKey = valuePanelY1.Editable ? Translations.DisableEditing.ID : Translations.EnableEditing.ID;

            // set translations for the feedConstant Panels
            valuePanelx1ReferencePosition.LabelTranslationKey = Translations.HandlingFeedConstantx1ReferencePosition.ID;
            valuePanelL.LabelTranslationKey = Translations.HandlingFeedConstantLengthOfGauge.ID;
            valuePanelAxis1.LabelTranslationKey = Translations.HandlingFeedConstantAxis1ActualPosition.ID;
            valuePanelAxis2.LabelTranslationKey = Translations.HandlingFeedConstantAxis2ActualPosition.ID;
            valuePanelfc1old.LabelTranslationKey = Translations.HandlingFeedConstantFeedConstant1Old.ID;
            valuePanelfc2old.LabelTranslationKey = Translations.HandlingFeedConstantFeedConstant2Old.ID;

            // set translations for the axisParameter Panles
            valuePanela1Min.LabelTranslationKey = Translations.HandlingAxisParametersA1Min.ID;
            valuePanela2Min.LabelTranslationKey = Translations.HandlingAxisParametersA2Min.ID;
            valuePanela1Max.LabelTranslationKey = Translations.HandlingAxisParametersA1Max.ID;
            valuePanela2Max.LabelTranslationKey = Translations.HandlingAxisParametersA2Max.ID;
            valuePanelfc1new.LabelTranslationKey = Translations.HandlingAxisParametersfc1New.ID;
            valuePanelfc2new.LabelTranslationKey = Translations.HandlingAxisParametersfc2New.ID;

            // set translations for the group boxes
            groupBoxSoftwareLimitsYAxis.TranslationKey = Translations.HandlingSoftwareLimitsSoftwareLimitsYAxis.ID;
            groupBoxSoftwareLimitsZAxis.TranslationKey = Translations.HandlingSoftwareLimitsSoftwareLimitsZAxis.ID;
            groupBoxFeedConstant.TranslationKey = Translations.HandlingSoftwareLimitsFeedConstant.ID;
            groupBoxAxis1Param.TranslationKey = Translations.HandlingSoftwareLimitsCMXRC2Axis1Parameters.ID;
            groupBoxAxis2Param.TranslationKey = Translations.HandlingSoftwareLimitsCMXRC2Axis2Parameters.ID;
        }

        /// <summary>
        /// setup the data bindings of the controls with values
        /// </summary>
        private void SetupDataBindings()
        {
            // data bindings for the software limit controls
            valuePanelyMax.ValueVar = Params.Cmxr.Handling.SoftwareLimits.Ymax.Value.FullName;
            // Zmax is bound through its own FullName, while the other panels bind a .Value member.
            comboPanelzMax.ValueVar = Params.Cmxr.Handling.SoftwareLimits.Zmax.FullName;
            valuePanelY1.ValueVar = Params.Cmxr.Handling.SoftwareLimits.Y1.Value.FullName;
            valuePanelZ1.ValueVar = Params.Cmxr.Handling.SoftwareLimits.Z1.Value.FullName;
            valuePanela.ValueVar = Params.Cmxr.Handling.SoftwareLimits.a.Value.FullName;
            valuePanelb.ValueVar = Params.Cmxr.Handling.SoftwareLimits.b.Value.FullName;

            // data bindings for the feedConstant controls
            valuePanelx1ReferencePosition.ValueVar = Params.Cmxr.Handling.FeedConstant.x1.Value.FullName;
            valuePanelL.ValueVar = Params.Cmxr.Handling.FeedConstant.LengthOfGauge.Value.FullName;
            // The two actual-position panels supply ax1 and ax2, the divisors of the feed-constant
            // calculation.
            valuePanelAxis1.ValueVar = Params.Cmxr.Handling.FeedConstant.Axis1ActualPosition.Value.FullName;
            valuePanelAxis2.ValueVar = Params.Cmxr.Handling.FeedConstant.Axis2ActualPosition.Value.FullName;
            valuePanelfc1old.ValueVar = Params.Cmxr.Handling.FeedConstant.fc1old.Value.FullName;
            valuePanelfc2old.ValueVar = Params.Cmxr.Handling.FeedConstant.fc2old.Value.FullName;
            
            // data bindings for the axisParameter controls
            valuePanelfc1new.ValueVar = Params.Cmxr.AxisLink.MainAxes[0].FeedFactor.FullName;
            valuePanelfc2new.ValueVar = Params.Cmxr.AxisLink.MainAxes[1].FeedFactor.FullName;
            // Index 0 is axis 1 and index 1 is axis 2. These are the same variables that
            // CalculateTGantryParameters assigns, so the panels show its results once they are
            // written.
            valuePanela1Min.ValueVar = Params.Cmxr.AxisLink.MainAxes[0].PositionMinimum.FullName;
            valuePanela2Min.ValueVar = Params.Cmxr.AxisLink.MainAxes[1].PositionMinimum.FullName;
            valuePanela1Max.ValueVar = Params.Cmxr.AxisLink.MainAxes[0].PositionMaximum.FullName;
            valuePanela2Max.ValueVar = Params.Cmxr.AxisLink.MainAxes[1].PositionMaximum.FullName;

            // Replaces the null filter that the designer set, so the zMax list is filtered by
            // ZMaxSizeComboBoxFilter.
            comboPanelzMax.ComboBoxFilter = new ZMaxSizeComboBoxFilter();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void CleanupSP()
        {
            // Unsubscribing before the base cleanup mirrors InitSP, where subscribing came after
            // the base setup.
            DeregisterValueChanged();
            
            base.CleanupSP();
        }

        /// <summary>
        /// Deregister all events
        /// </summary>
        private void DeregisterValueChanged()
        {
            // Each subscription made in RegisterValueChanged has a matching removal here. If one
            // were left out, its event source would keep a reference to this control and keep
            // calling the handler after cleanup.
            valuePanelyMax.ValueChanged -= CalculateTGantryParameters;
            comboPanelzMax.SelectedIndexChanged -= CalculateTGantryParameters;
            valuePanelY1.ValueChanged -= CalculateTGantryParameters;
            valuePanelZ1.ValueChanged -= CalculateTGantryParameters;
            valuePanela.ValueChanged -= CalculateTGantryParameters;
            valuePanelb.ValueChanged -= CalculateTGantryParameters;
            valuePanelx1ReferencePosition.ValueChanged -= CalculateTGantryParameters;
            valuePanelL.ValueChanged -= CalculateTGantryParameters;
            valuePanelAxis1.ValueChanged -= CalculateTGantryParameters;
            valuePanelAxis2.ValueChanged -= CalculateTGantryParameters;
            valuePanelfc1old.ValueChanged -= CalculateTGantryParameters;
            valuePanelfc2old.ValueChanged -= CalculateTGantryParameters;
            // HandlingType and KinematicSizeExct are parameter variables rather than panels, so
            // their handlers are attached outside this control's own child controls.
            Params.Cmxr.Handling.HandlingType.ValueChanged -= CalculateTGantryParameters;

            Params.Cmxr.Handling.KinematicSizeExct.ValueChanged -= CalculateTGantryParameters;
        }

        /// <summary>
        /// Register all events
        /// </summary>
        private void RegisterValueChanged()
        {
            // Any edit of an input panel, or a new zMax selection, reruns the whole calculation,
            // not just the part that depends on the changed value.
            valuePanelyMax.ValueChanged += CalculateTGantryParameters;
            comboPanelzMax.SelectedIndexChanged += CalculateTGantryParameters;
            valuePanelY1.ValueChanged += CalculateTGantryParameters;
            valuePanelZ1.ValueChanged += CalculateTGantryParameters;
            valuePanela.ValueChanged += CalculateTGantryParameters;
            valuePanelb.ValueChanged += CalculateTGantryParameters;
            valuePanelx1ReferencePosition.ValueChanged += CalculateTGantryParameters;
            valuePanelL.ValueChanged += CalculateTGantryParameters;
            valuePanelAxis1.ValueChanged += CalculateTGantryParameters;
            valuePanelAxis2.ValueChanged += CalculateTGantryParameters;
            valuePanelfc1old.ValueChanged += CalculateTGantryParameters;
            valuePanelfc2old.ValueChanged += CalculateTGantryParameters;
            // A change of handling type also triggers the calculation, so switching to Tgantry
            // recomputes the axis values at once.
            Params.Cmxr.Handling.HandlingType.ValueChanged += CalculateTGantryParameters;

            Params.Cmxr.Handling.KinematicSizeExct.ValueChanged += CalculateTGantryParameters;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit dispose, not when called with disposing
            // false.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base class is disposed in both cases.
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Event handler when the button to enable editing is clicked.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Arguments of the event.</param>
        private void enableEditBtn_Click(object sender, EventArgs e)
        {
            // The key is chosen from the state before the toggle below. If Y1 is editable now, it
            // is about to become locked, so the button switches to the EnableEditing text.
            enableEditBtn.TranslationKey = valuePanelY1.Editable ? Translations.EnableEditing.ID : Translations.DisableEditing.ID;
            // The four panels are flipped separately. They stay in step because all four start
            // non-editable in the constructor and are always flipped together.
            valuePanelY1.Editable = !valuePanelY1.Editable;
            valuePanelZ1.Editable = !valuePanelZ1.Editable;
            valuePanela.Editable = !valuePanela.Editable;
            valuePanelb.Editable = !valuePanelb.Editable;
        }
        /// <summary>
        /// Has the EventHandler shape, so one method can serve ValueChanged and
        /// SelectedIndexChanged alike. Neither argument is used.
        /// </summary>
        public void CalculateTGantryParameters(object sender, EventArgs dataViewEventArgs)
        {
            // For any other handling type nothing is written, and the axis variables keep their
            // values.
            if (Params.Cmxr.Handling.HandlingType.Value == CMXRC2VarsT.HandlingTypeEnum.Tgantry)
            {
                // Each value is re-read from the panel text on every call, not cached between
                // calls.
                double ymax,zmax,y1,z1,a,b,x1,l,ax1,ax2,fc1old,fc2old;
                // The TryParse result is ignored. An empty or unparsable text leaves the value at
                // 0, and parsing follows the current culture's number format.
                double.TryParse(valuePanelyMax.ValueText,out ymax);
                // With no selection, SelectedItem is null, Convert.ToString gives an empty string
                // and zmax becomes 0.
                double.TryParse(Convert.ToString(comboPanelzMax.SelectedItem), out zmax);
                double.TryParse(valuePanelY1.ValueText, out y1);
                double.TryParse(valuePanelZ1.ValueText, out z1);
                double.TryParse(valuePanela.ValueText, out a);
                double.TryParse(valuePanelb.ValueText, out b);
                double.TryParse(valuePanelx1ReferencePosition.ValueText, out x1);
                double.TryParse(valuePanelL.ValueText, out l);
                double.TryParse(valuePanelAxis1.ValueText, out ax1);
                double.TryParse(valuePanelAxis2.ValueText, out ax2);
                double.TryParse(valuePanelfc1old.ValueText, out fc1old);
                double.TryParse(valuePanelfc2old.ValueText, out fc2old);
                // Axis 1 runs from -a up to ymax - 2*y1 + a. For example, ymax = 1000, y1 = 50 and
                // a = 20 give a minimum of -20 and a maximum of 1000 - 100 + 20 = 920.
                Params.Cmxr.AxisLink.MainAxes[0].PositionMinimum.Value = a * -1;
                Params.Cmxr.AxisLink.MainAxes[0].PositionMaximum.Value = ymax - (2 * y1) + a;
                // Axis 2 follows the same rule with zmax, z1 and b. For example, zmax = 600, z1 =
                // 30 and b = 10 give -10 and 600 - 60 + 10 = 550. The limits are written even when
                // a text failed to parse and was read as 0.
                Params.Cmxr.AxisLink.MainAxes[1].PositionMinimum.Value = b * -1;
                Params.Cmxr.AxisLink.MainAxes[1].PositionMaximum.Value = zmax - (2 * z1) + b;
                // The new feed constant of axis 1 is the old constant scaled by the gauge distance
                // (L - x1) over the position that axis 1 actually reported. For example, L = 110,
                // x1 = 10, ax1 = 98 and fc1old = 5 give (100 / 98) * 5, which is about 5.102.
                // Math.Abs keeps the result positive whatever the travel direction. While ax1 is
                // 0 (not measured yet) the stored feed constant is kept, since the division would
                // give infinity or NaN.
                if (ax1 != 0)
                {
                    Params.Cmxr.AxisLink.MainAxes[0].FeedFactor.Value = Math.Abs(((l - x1) / ax1) * fc1old);
                }
                // Axis 2 uses the same gauge distance (L - x1), divided by its own actual position
                // ax2. A zero ax2 keeps the stored value in the same way as a zero ax1 above.
                if (ax2 != 0)
                {
                    Params.Cmxr.AxisLink.MainAxes[1].FeedFactor.Value = Math.Abs(((l - x1) / ax2) * fc2old);
                }
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxAxis1Param = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelfc1new = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanela1Max = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanela1Min = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelfc2new = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanela2Max = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanela2Min = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxFeedConstant = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelfc1old = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelfc2old = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelAxis2 = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelAxis1 = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelL = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelx1ReferencePosition = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxSoftwareLimitsYAxis = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanela = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelY1 = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelyMax = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.enableEditBtn = new Zallevia.EditorSDK.Forms.Button();
            this.valuePanelb = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelZ1 = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxSoftwareLimitsZAxis = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.labelzMaxUnit = new System.Windows.Forms.Label();
            this.comboPanelzMax = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.groupBoxAxis2Param = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.groupBoxAxis1Param.SuspendLayout();
            this.groupBoxFeedConstant.SuspendLayout();
            this.groupBoxSoftwareLimitsYAxis.SuspendLayout();
            this.groupBoxSoftwareLimitsZAxis.SuspendLayout();
            this.groupBoxAxis2Param.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxAxis1Param
            // 
            this.groupBoxAxis1Param.ComponentsEnabled = true;
            this.groupBoxAxis1Param.Controls.Add(this.valuePanelfc1new);
            this.groupBoxAxis1Param.Controls.Add(this.valuePanela1Max);
            this.groupBoxAxis1Param.Controls.Add(this.valuePanela1Min);
            this.groupBoxAxis1Param.Location = new System.Drawing.Point(406, 2);
            this.groupBoxAxis1Param.Name = "groupBoxAxis1Param";
            this.groupBoxAxis1Param.Size = new System.Drawing.Size(323, 100);
            this.groupBoxAxis1Param.TabIndex = 8;
            this.groupBoxAxis1Param.TabStop = false;
            this.groupBoxAxis1Param.Text = "axis1ParamGroupBox";
            this.groupBoxAxis1Param.TranslationKey = null;
            // 
            // valuePanelfc1new
            // 
            this.valuePanelfc1new.Command = null;
            this.valuePanelfc1new.DisplayFormat.ReadOnly = false;
            this.valuePanelfc1new.EditFormat.ReadOnly = false;
            this.valuePanelfc1new.LabelText = "fc1new";
            this.valuePanelfc1new.LabelWidth = 213;
            this.valuePanelfc1new.LinkedVar = null;
            this.valuePanelfc1new.Location = new System.Drawing.Point(9, 67);
            this.valuePanelfc1new.MaxValue = 0D;
            this.valuePanelfc1new.MinValue = 0D;
            this.valuePanelfc1new.Name = "valuePanelfc1new";
            this.valuePanelfc1new.Size = new System.Drawing.Size(311, 24);
            this.valuePanelfc1new.TabIndex = 5;
            this.valuePanelfc1new.UnitWidth = 40;
            this.valuePanelfc1new.ValueText = "";
            // 
            // valuePanela1Max
            // 
            this.valuePanela1Max.Command = null;
            this.valuePanela1Max.DisplayFormat.ReadOnly = false;
            this.valuePanela1Max.EditFormat.ReadOnly = false;
            this.valuePanela1Max.LabelText = "a1Max";
            this.valuePanela1Max.LabelWidth = 213;
            this.valuePanela1Max.LinkedVar = null;
            this.valuePanela1Max.Location = new System.Drawing.Point(9, 43);
            this.valuePanela1Max.MaxValue = 0D;
            this.valuePanela1Max.MinValue = 0D;
            this.valuePanela1Max.Name = "valuePanela1Max";
            this.valuePanela1Max.Size = new System.Drawing.Size(311, 24);
            this.valuePanela1Max.TabIndex = 1;
            this.valuePanela1Max.UnitWidth = 40;
            this.valuePanela1Max.ValueText = "";
            // 
            // valuePanela1Min
            // 
            this.valuePanela1Min.Command = null;
            this.valuePanela1Min.DisplayFormat.ReadOnly = false;
            this.valuePanela1Min.EditFormat.ReadOnly = false;
            this.valuePanela1Min.LabelText = "a1Min";
            this.valuePanela1Min.LabelWidth = 213;
            this.valuePanela1Min.LinkedVar = null;
            this.valuePanela1Min.Location = new System.Drawing.Point(9, 19);
            this.valuePanela1Min.MaxValue = 0D;
            this.valuePanela1Min.MinValue = 0D;
            this.valuePanela1Min.Name = "valuePanela1Min";
            this.valuePanela1Min.Size = new System.Drawing.Size(311, 24);
            this.valuePanela1Min.TabIndex = 0;
            this.valuePanela1Min.UnitWidth = 40;
            this.valuePanela1Min.ValueText = "";
            // 
            // valuePanelfc2new
            // 
            this.valuePanelfc2new.Command = null;
            this.valuePanelfc2new.DisplayFormat.ReadOnly = false;
            this.valuePanelfc2new.EditFormat.ReadOnly = false;
            this.valuePanelfc2new.LabelText = "fc2new";
            this.valuePanelfc2new.LabelWidth = 213;
            this.valuePanelfc2new.LinkedVar = null;
            this.valuePanelfc2new.Location = new System.Drawing.Point(9, 67);
            this.valuePanelfc2new.MaxValue = 0D;
            this.valuePanelfc2new.MinValue = 0D;
            this.valuePanelfc2new.Name = "valuePanelfc2new";
            this.valuePanelfc2new.Size = new System.Drawing.Size(311, 24);
            this.valuePanelfc2new.TabIndex = 4;
            this.valuePanelfc2new.UnitWidth = 40;
            this.valuePanelfc2new.ValueText = "";
            // 
            // valuePanela2Max
            // 
            this.valuePanela2Max.Command = null;
            this.valuePanela2Max.DisplayFormat.ReadOnly = false;
            this.valuePanela2Max.EditFormat.ReadOnly = false;
            this.valuePanela2Max.LabelText = "a2Max";
            this.valuePanela2Max.LabelWidth = 213;
            this.valuePanela2Max.LinkedVar = null;
            this.valuePanela2Max.Location = new System.Drawing.Point(9, 43);
            this.valuePanela2Max.MaxValue = 0D;
            this.valuePanela2Max.MinValue = 0D;
            this.valuePanela2Max.Name = "valuePanela2Max";
            this.valuePanela2Max.Size = new System.Drawing.Size(311, 24);
            this.valuePanela2Max.TabIndex = 3;
            this.valuePanela2Max.UnitWidth = 40;
            this.valuePanela2Max.ValueText = "";
            // 
            // valuePanela2Min
            // 
            this.valuePanela2Min.Command = null;
            this.valuePanela2Min.DisplayFormat.ReadOnly = false;
            this.valuePanela2Min.EditFormat.ReadOnly = false;
            this.valuePanela2Min.LabelText = "a2Min";
            this.valuePanela2Min.LabelWidth = 213;
            this.valuePanela2Min.LinkedVar = null;
            this.valuePanela2Min.Location = new System.Drawing.Point(9, 19);
            this.valuePanela2Min.MaxValue = 0D;
            this.valuePanela2Min.MinValue = 0D;
            this.valuePanela2Min.Name = "valuePanela2Min";
            this.valuePanela2Min.Size = new System.Drawing.Size(311, 24);
            this.valuePanela2Min.TabIndex = 2;
            this.valuePanela2Min.UnitWidth = 40;
            this.valuePanela2Min.ValueText = "";
            // 
            // groupBoxFeedConstant
            // 
            this.groupBoxFeedConstant.ComponentsEnabled = true;
            this.groupBoxFeedConstant.Controls.Add(this.valuePanelfc1old);
            this.groupBoxFeedConstant.Controls.Add(this.valuePanelfc2old);
            this.groupBoxFeedConstant.Controls.Add(this.valuePanelAxis2);
            this.groupBoxFeedConstant.Controls.Add(this.valuePanelAxis1);
            this.groupBoxFeedConstant.Controls.Add(this.valuePanelL);
            this.groupBoxFeedConstant.Controls.Add(this.valuePanelx1ReferencePosition);
            this.groupBoxFeedConstant.Location = new System.Drawing.Point(0, 211);
            this.groupBoxFeedConstant.Name = "groupBoxFeedConstant";
            this.groupBoxFeedConstant.Size = new System.Drawing.Size(397, 173);
            this.groupBoxFeedConstant.TabIndex = 2;
            this.groupBoxFeedConstant.TabStop = false;
            this.groupBoxFeedConstant.Text = "feedConstantGroupBox";
            this.groupBoxFeedConstant.TranslationKey = null;
            // 
            // valuePanelfc1old
            // 
            this.valuePanelfc1old.Command = null;
            this.valuePanelfc1old.DisplayFormat.ReadOnly = false;
            this.valuePanelfc1old.EditFormat.ReadOnly = false;
            this.valuePanelfc1old.LabelText = "fc1old";
            this.valuePanelfc1old.LabelWidth = 290;
            this.valuePanelfc1old.LinkedVar = null;
            this.valuePanelfc1old.Location = new System.Drawing.Point(9, 115);
            this.valuePanelfc1old.MaxValue = 0D;
            this.valuePanelfc1old.MinValue = 0D;
            this.valuePanelfc1old.Name = "valuePanelfc1old";
            this.valuePanelfc1old.Size = new System.Drawing.Size(386, 24);
            this.valuePanelfc1old.TabIndex = 4;
            this.valuePanelfc1old.UnitWidth = 40;
            this.valuePanelfc1old.ValueText = "";
            // 
            // valuePanelfc2old
            // 
            this.valuePanelfc2old.Command = null;
            this.valuePanelfc2old.DisplayFormat.ReadOnly = false;
            this.valuePanelfc2old.EditFormat.ReadOnly = false;
            this.valuePanelfc2old.LabelText = "fc2old";
            this.valuePanelfc2old.LabelWidth = 290;
            this.valuePanelfc2old.LinkedVar = null;
            this.valuePanelfc2old.Location = new System.Drawing.Point(9, 139);
            this.valuePanelfc2old.MaxValue = 0D;
            this.valuePanelfc2old.MinValue = 0D;
            this.valuePanelfc2old.Name = "valuePanelfc2old";
            this.valuePanelfc2old.Size = new System.Drawing.Size(386, 24);
            this.valuePanelfc2old.TabIndex = 5;
            this.valuePanelfc2old.UnitWidth = 40;
            this.valuePanelfc2old.ValueText = "";
            // 
            // valuePanelAxis2
            // 
            this.valuePanelAxis2.Command = null;
            this.valuePanelAxis2.DisplayFormat.ReadOnly = false;
            this.valuePanelAxis2.EditFormat.ReadOnly = false;
            this.valuePanelAxis2.LabelText = "axis2";
            this.valuePanelAxis2.LabelWidth = 290;
            this.valuePanelAxis2.LinkedVar = null;
            this.valuePanelAxis2.Location = new System.Drawing.Point(9, 91);
            this.valuePanelAxis2.MaxValue = 0D;
            this.valuePanelAxis2.MinValue = 0D;
            this.valuePanelAxis2.Name = "valuePanelAxis2";
            this.valuePanelAxis2.Size = new System.Drawing.Size(386, 24);
            this.valuePanelAxis2.TabIndex = 3;
            this.valuePanelAxis2.UnitWidth = 40;
            this.valuePanelAxis2.ValueText = "";
            // 
            // valuePanelAxis1
            // 
            this.valuePanelAxis1.Command = null;
            this.valuePanelAxis1.DisplayFormat.ReadOnly = false;
            this.valuePanelAxis1.EditFormat.ReadOnly = false;
            this.valuePanelAxis1.LabelText = "axis1";
            this.valuePanelAxis1.LabelWidth = 290;
            this.valuePanelAxis1.LinkedVar = null;
            this.valuePanelAxis1.Location = new System.Drawing.Point(9, 67);
            this.valuePanelAxis1.MaxValue = 0D;
            this.valuePanelAxis1.MinValue = 0D;
            this.valuePanelAxis1.Name = "valuePanelAxis1";
            this.valuePanelAxis1.Size = new System.Drawing.Size(386, 24);
            this.valuePanelAxis1.TabIndex = 2;
            this.valuePanelAxis1.UnitWidth = 40;
            this.valuePanelAxis1.ValueText = "";
            // 
            // valuePanelL
            // 
            this.valuePanelL.Command = null;
            this.valuePanelL.DisplayFormat.ReadOnly = false;
            this.valuePanelL.EditFormat.ReadOnly = false;
            this.valuePanelL.LabelText = "L";
            this.valuePanelL.LabelWidth = 290;
            this.valuePanelL.LinkedVar = null;
            this.valuePanelL.Location = new System.Drawing.Point(9, 43);
            this.valuePanelL.MaxValue = 0D;
            this.valuePanelL.MinValue = 0D;
            this.valuePanelL.Name = "valuePanelL";
            this.valuePanelL.Size = new System.Drawing.Size(386, 24);
            this.valuePanelL.TabIndex = 1;
            this.valuePanelL.UnitWidth = 40;
            this.valuePanelL.ValueText = "";
            // 
            // valuePanelx1ReferencePosition
            // 
            this.valuePanelx1ReferencePosition.Command = null;
            this.valuePanelx1ReferencePosition.DisplayFormat.ReadOnly = false;
            this.valuePanelx1ReferencePosition.EditFormat.ReadOnly = false;
            this.valuePanelx1ReferencePosition.LabelText = "x1";
            this.valuePanelx1ReferencePosition.LabelWidth = 290;
            this.valuePanelx1ReferencePosition.LinkedVar = null;
            this.valuePanelx1ReferencePosition.Location = new System.Drawing.Point(9, 19);
            this.valuePanelx1ReferencePosition.MaxValue = 0D;
            this.valuePanelx1ReferencePosition.MinValue = 0D;
            this.valuePanelx1ReferencePosition.Name = "valuePanelx1ReferencePosition";
            this.valuePanelx1ReferencePosition.Size = new System.Drawing.Size(386, 24);
            this.valuePanelx1ReferencePosition.TabIndex = 0;
            this.valuePanelx1ReferencePosition.UnitWidth = 40;
            this.valuePanelx1ReferencePosition.ValueText = "";
            // 
            // groupBoxSoftwareLimitsYAxis
            // 
            this.groupBoxSoftwareLimitsYAxis.ComponentsEnabled = true;
            this.groupBoxSoftwareLimitsYAxis.Controls.Add(this.valuePanela);
            this.groupBoxSoftwareLimitsYAxis.Controls.Add(this.valuePanelY1);
            this.groupBoxSoftwareLimitsYAxis.Controls.Add(this.valuePanelyMax);
            this.groupBoxSoftwareLimitsYAxis.Location = new System.Drawing.Point(0, 2);
            this.groupBoxSoftwareLimitsYAxis.Name = "groupBoxSoftwareLimitsYAxis";
            this.groupBoxSoftwareLimitsYAxis.Size = new System.Drawing.Size(397, 100);
            this.groupBoxSoftwareLimitsYAxis.TabIndex = 0;
            this.groupBoxSoftwareLimitsYAxis.TabStop = false;
            this.groupBoxSoftwareLimitsYAxis.Text = "softwareLimitsGroupBoxYAxis";
            this.groupBoxSoftwareLimitsYAxis.TranslationKey = null;
            // 
            // valuePanela
            // 
            this.valuePanela.Command = null;
            this.valuePanela.DisplayFormat.ReadOnly = false;
            this.valuePanela.EditFormat.ReadOnly = false;
            this.valuePanela.LabelText = "a";
            this.valuePanela.LabelWidth = 290;
            this.valuePanela.LinkedVar = null;
            this.valuePanela.Location = new System.Drawing.Point(9, 67);
            this.valuePanela.MaxValue = 0D;
            this.valuePanela.MinValue = 0D;
            this.valuePanela.Name = "valuePanela";
            this.valuePanela.Size = new System.Drawing.Size(386, 24);
            this.valuePanela.TabIndex = 6;
            this.valuePanela.UnitWidth = 40;
            this.valuePanela.ValueText = "";
            // 
            // valuePanelY1
            // 
            this.valuePanelY1.Command = null;
            this.valuePanelY1.DisplayFormat.ReadOnly = false;
            this.valuePanelY1.EditFormat.ReadOnly = false;
            this.valuePanelY1.LabelText = "y1";
            this.valuePanelY1.LabelWidth = 290;
            this.valuePanelY1.LinkedVar = null;
            this.valuePanelY1.Location = new System.Drawing.Point(9, 43);
            this.valuePanelY1.MaxValue = 0D;
            this.valuePanelY1.MinValue = 0D;
            this.valuePanelY1.Name = "valuePanelY1";
            this.valuePanelY1.Size = new System.Drawing.Size(386, 24);
            this.valuePanelY1.TabIndex = 2;
            this.valuePanelY1.UnitWidth = 40;
            this.valuePanelY1.ValueText = "";
            // 
            // valuePanelyMax
            // 
            this.valuePanelyMax.Command = null;
            this.valuePanelyMax.DisplayFormat.ReadOnly = false;
            this.valuePanelyMax.EditFormat.ReadOnly = false;
            this.valuePanelyMax.LabelText = "yMax";
            this.valuePanelyMax.LabelWidth = 290;
            this.valuePanelyMax.LinkedVar = null;
            this.valuePanelyMax.Location = new System.Drawing.Point(9, 19);
            this.valuePanelyMax.MaxValue = 0D;
            this.valuePanelyMax.MinValue = 0D;
            this.valuePanelyMax.Name = "valuePanelyMax";
            this.valuePanelyMax.Size = new System.Drawing.Size(386, 24);
            this.valuePanelyMax.TabIndex = 0;
            this.valuePanelyMax.UnitWidth = 40;
            this.valuePanelyMax.ValueText = "";
            // 
            // enableEditBtn
            // 
            this.enableEditBtn.Command = null;
            this.enableEditBtn.Location = new System.Drawing.Point(247, 396);
            this.enableEditBtn.MouseDownCommand = null;
            this.enableEditBtn.MouseUpCommand = null;
            this.enableEditBtn.Name = "enableEditBtn";
            this.enableEditBtn.Size = new System.Drawing.Size(148, 23);
            this.enableEditBtn.TabIndex = 3;
            this.enableEditBtn.Text = "enableEdit";
            this.enableEditBtn.UseVisualStyleBackColor = true;
            this.enableEditBtn.Click += new System.EventHandler(this.enableEditBtn_Click);
            // 
            // valuePanelb
            // 
            this.valuePanelb.Command = null;
            this.valuePanelb.DisplayFormat.ReadOnly = false;
            this.valuePanelb.EditFormat.ReadOnly = false;
            this.valuePanelb.LabelText = "b";
            this.valuePanelb.LabelWidth = 290;
            this.valuePanelb.LinkedVar = null;
            this.valuePanelb.Location = new System.Drawing.Point(9, 67);
            this.valuePanelb.MaxValue = 0D;
            this.valuePanelb.MinValue = 0D;
            this.valuePanelb.Name = "valuePanelb";
            this.valuePanelb.Size = new System.Drawing.Size(386, 24);
            this.valuePanelb.TabIndex = 7;
            this.valuePanelb.UnitWidth = 40;
            this.valuePanelb.ValueText = "";
            // 
            // valuePanelZ1
            // 
            this.valuePanelZ1.Command = null;
            this.valuePanelZ1.DisplayFormat.ReadOnly = false;
            this.valuePanelZ1.EditFormat.ReadOnly = false;
            this.valuePanelZ1.LabelText = "Z1";
            this.valuePanelZ1.LabelWidth = 290;
            this.valuePanelZ1.LinkedVar = null;
            this.valuePanelZ1.Location = new System.Drawing.Point(9, 43);
            this.valuePanelZ1.MaxValue = 0D;
            this.valuePanelZ1.MinValue = 0D;
            this.valuePanelZ1.Name = "valuePanelZ1";
            this.valuePanelZ1.Size = new System.Drawing.Size(386, 24);
            this.valuePanelZ1.TabIndex = 3;
            this.valuePanelZ1.UnitWidth = 40;
            this.valuePanelZ1.ValueText = "";
            // 
            // groupBoxSoftwareLimitsZAxis
            // 
            this.groupBoxSoftwareLimitsZAxis.ComponentsEnabled = true;
            this.groupBoxSoftwareLimitsZAxis.Controls.Add(this.labelzMaxUnit);
            this.groupBoxSoftwareLimitsZAxis.Controls.Add(this.comboPanelzMax);
            this.groupBoxSoftwareLimitsZAxis.Controls.Add(this.valuePanelb);
            this.groupBoxSoftwareLimitsZAxis.Controls.Add(this.valuePanelZ1);
            this.groupBoxSoftwareLimitsZAxis.Location = new System.Drawing.Point(0, 106);
            this.groupBoxSoftwareLimitsZAxis.Name = "groupBoxSoftwareLimitsZAxis";
            this.groupBoxSoftwareLimitsZAxis.Size = new System.Drawing.Size(397, 100);
            this.groupBoxSoftwareLimitsZAxis.TabIndex = 1;
            this.groupBoxSoftwareLimitsZAxis.TabStop = false;
            this.groupBoxSoftwareLimitsZAxis.Text = "softwareLimitsGroupBoxZAxis";
            this.groupBoxSoftwareLimitsZAxis.TranslationKey = null;
            // 
            // labelzMaxUnit
            // 
            this.labelzMaxUnit.AutoSize = true;
            this.labelzMaxUnit.Location = new System.Drawing.Point(355, 24);
            this.labelzMaxUnit.Name = "labelzMaxUnit";
            this.labelzMaxUnit.Size = new System.Drawing.Size(23, 13);
            this.labelzMaxUnit.TabIndex = 8;
            this.labelzMaxUnit.Text = "mm";
            // 
            // comboPanelzMax
            // 
            this.comboPanelzMax.ComboBoxFilter = null;
            this.comboPanelzMax.Command = null;
            this.comboPanelzMax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelzMax.LabelText = "zMax";
            this.comboPanelzMax.LabelWidth = 290;
            this.comboPanelzMax.LinkedVar = null;
            this.comboPanelzMax.Location = new System.Drawing.Point(9, 19);
            this.comboPanelzMax.Name = "comboPanelzMax";
            this.comboPanelzMax.SelectedIndex = -1;
            this.comboPanelzMax.SelectedItem = null;
            this.comboPanelzMax.SelectedValue = null;
            this.comboPanelzMax.Size = new System.Drawing.Size(358, 24);
            this.comboPanelzMax.TabIndex = 1;
            // 
            // groupBoxAxis2Param
            // 
            this.groupBoxAxis2Param.ComponentsEnabled = true;
            this.groupBoxAxis2Param.Controls.Add(this.valuePanela2Min);
            this.groupBoxAxis2Param.Controls.Add(this.valuePanelfc2new);
            this.groupBoxAxis2Param.Controls.Add(this.valuePanela2Max);
            this.groupBoxAxis2Param.Location = new System.Drawing.Point(406, 106);
            this.groupBoxAxis2Param.Name = "groupBoxAxis2Param";
            this.groupBoxAxis2Param.Size = new System.Drawing.Size(323, 100);
            this.groupBoxAxis2Param.TabIndex = 11;
            this.groupBoxAxis2Param.TabStop = false;
            this.groupBoxAxis2Param.Text = "axis2ParamGroupBox";
            this.groupBoxAxis2Param.TranslationKey = null;
            // 
            // TGantryUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.enableEditBtn);
            this.Controls.Add(this.groupBoxAxis2Param);
            this.Controls.Add(this.groupBoxSoftwareLimitsZAxis);
            this.Controls.Add(this.groupBoxFeedConstant);
            this.Controls.Add(this.groupBoxAxis1Param);
            this.Controls.Add(this.groupBoxSoftwareLimitsYAxis);
            this.Name = "TGantryUserControl";
            this.Size = new System.Drawing.Size(736, 434);
            this.groupBoxAxis1Param.ResumeLayout(false);
            this.groupBoxFeedConstant.ResumeLayout(false);
            this.groupBoxSoftwareLimitsYAxis.ResumeLayout(false);
            this.groupBoxSoftwareLimitsZAxis.ResumeLayout(false);
            this.groupBoxSoftwareLimitsZAxis.PerformLayout();
            this.groupBoxAxis2Param.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }

}
