/*
 * Shows the homing switch type for input 1 as three radio buttons that are bound to the Input1
 * TypeSpecial variable, and keeps the related Type, TypeSpecial and SelectedType variables
 * consistent with one another. InitSP subscribes two change handlers and CleanupSP removes them. A
 * change to TypeSpecial derives Type and then SelectedType, while a change to SelectedType looks
 * up a switch configuration and writes Type and TypeSpecial from it. Both handlers do nothing
 * while AxisInputsResetRunning is true. The page also builds a communication adapter for the axis
 * options upload and download groups, and it copies or pastes the three Input1 variables by full
 * name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;

// -----------------------------------------------------------------------
// This class is the UIP class for the Axis Options parameter page of the
// CMMO_ST drive.
// -----------------------------------------------------------------------

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.ParameterPages
{
    /// <summary>
    /// Page containing the options of the axis.
    /// </summary>
    public class AxisOptionsPage : CmmoBaseMainPage
    {
        /// <summary>
        /// Owns the controls created in InitializeComponent and is disposed in Dispose(bool).
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxHomingSwitchType;
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonOff;
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonNormallyOpen;
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonNormallyClosed;

        /// <summary>
        /// Combines the current homing target and direction into a HomingMethod; each read creates
        /// a new converter and disposes it once the result is returned.
        /// </summary>
        private HomingMethod CurrentHomingMethod
        {
            get
            {
                var currentTarget = this.Params.CmmoBase.Data.Axis.Homing.Method.Target.Value;
                var currentDirection = this.Params.CmmoBase.Data.Axis.Homing.Method.Direction.Value;
                using (ConvertToHomingMethod toHomingMetod = new ConvertToHomingMethod())
                {
                    return toHomingMetod.GetHomingMethod(currentTarget, currentDirection);
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AxisOptionsPage"/> class.
        /// </summary>
        public AxisOptionsPage()
            : base()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Assignment of radio buttons to groups and setup the databinding.
        /// </summary>
        protected override void SetupDataBinding()
        {
            // Each button gets its own GroupIndex while all three share the same GroupVarLink
            // below, so the index is what tells the buttons apart on that single variable.
            this.radioButtonOff.GroupIndex = 0;
            this.radioButtonNormallyOpen.GroupIndex = 1;
            this.radioButtonNormallyClosed.GroupIndex = 2;

            // Databinding of the radio button for the homing switch type Off
            this.radioButtonOff.GroupVarLink = (Variable)this.Params.CmmoBase.Data.Axis.Options.Input1.TypeSpecial;

            // Databinding of the radio button for the homing switch type NO (normally open)
            this.radioButtonNormallyOpen.GroupVarLink = (Variable)this.Params.CmmoBase.Data.Axis.Options.Input1.TypeSpecial;

            // Databinding of the radio button for the homing switch type NC (normally closed)
            this.radioButtonNormallyClosed.GroupVarLink = (Variable)this.Params.CmmoBase.Data.Axis.Options.Input1.TypeSpecial;
        }

        /// <summary>
        /// Setup all translations.
        /// </summary>
        protected override void SetupTranslations()
        {
            // InitializeComponent leaves every TranslationKey null and sets fixed German texts, so
            // these keys are what attach the translated texts to the group box and its buttons.
            this.groupBoxHomingSwitchType.TranslationKey = this.Translations.ParameterPageAxisOptionsHomingSwitchType.ID;
            this.radioButtonOff.TranslationKey = this.Translations.EnumAxisOptionsInputTypesSpecialNone.ID;
            this.radioButtonNormallyClosed.TranslationKey = this.Translations.EnumAxisOptionsInputTypesSpecialClosed.ID;
            this.radioButtonNormallyOpen.TranslationKey = this.Translations.EnumAxisOptionsInputTypesSpecialOpen.ID;
        }

        /// <summary>
        /// Setup the help file and bookmarks.
        /// </summary>
        protected override void SetupHelp()
        {
            // The page uses one help file, and each radio button has its own bookmark within it.
            this.HelpInfo.HelpFile = "HomingSwitch";
            this.radioButtonOff.HelpInfo.Bookmark = "HomingSwitchTypeOff";
            this.radioButtonNormallyOpen.HelpInfo.Bookmark = "HomingSwitchTypeOpen";
            this.radioButtonNormallyClosed.HelpInfo.Bookmark = "HomingSwitchTypeClosed";
        }

        /// <summary>
        /// Initialize subscriptions (synchronous events).
        /// </summary>
        protected override void InitSP()
        {
            // The base subscriptions are set up first, and CleanupSP undoes the work in reverse
            // order by unsubscribing these handlers before calling the base.
            base.InitSP();

            this.Params.CmmoBase.Data.Axis.Options.Input1.TypeSpecial.ValueChanged += TypeSpecial_ValueChanged;
            this.Params.CmmoBase.Data.Axis.Options.Input1.SelectedType.ValueChanged += SelectedType_ValueChanged;
        }

        /// <summary>
        /// Shut down subscriptions (synchronous events)
        /// </summary>
        protected override void CleanupSP()
        {
            // These removals must match the additions in InitSP; otherwise the variables would
            // keep calling into this page after shutdown.
            this.Params.CmmoBase.Data.Axis.Options.Input1.TypeSpecial.ValueChanged -= TypeSpecial_ValueChanged;
            this.Params.CmmoBase.Data.Axis.Options.Input1.SelectedType.ValueChanged -= SelectedType_ValueChanged;

            base.CleanupSP();
        }

        /// <summary>
        /// Method which returns if all parameters on the page are valid.
        /// </summary>
        /// <returns>Returns a boolean, which declares if the page is valid.</returns>
        public override bool IsValid()
        {
            // Validity depends only on the Input1 variable group, so the page is valid exactly
            // when that group is valid.
            return this.Params.CmmoBase.Data.Axis.Options.Input1.GetVar().Valid;
        }

        /// <summary>
        /// Gets the communication adapter.
        /// </summary>
        /// <value>The communication adapter.</value>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                // A new adapter and a new synchronisation unit are built on every read of this
                // property.
                var syncUnits = new List<SynchronisationUnit>();
                syncUnits.Add(new SynchronisationUnitAxisOptions(this.Translations, this.Params, 1));

                CommunicationAdapter communicationAdapter = new CommunicationAdapter(
                    template: this.Translations.ParameterPageAxis.ID,
                    uploadGroups: new string[] { "UploadAxisOptions" }, // Groups for all commands in the sequence of command objects order
                    downloadGroups: new string[] { "DownloadAxisOptions" },
                    synchronisationUnits: syncUnits.ToArray());

                return communicationAdapter;
            }
        }

        /// <summary>
        /// Gets all CopyPaste copyPasteVariables of this page.
        /// </summary>
        /// <returns>An array of the CopyPasteVariables.</returns>
        public override CopyPasteVariable[] GetCopyVariables()
        {
            // An untyped ArrayList collects the entries and is converted to a typed array at the
            // end.
            var copyPasteVariables = new System.Collections.ArrayList();

            string fullName;
            // Each value is read as a string from the global variables by its full name, so a
            // paste can later match the entries back to the variables by that name.
            fullName = this.Params.CmmoBase.Data.Axis.Options.Input1.Type.FullName;
            copyPasteVariables.Add(new CopyPasteVariable(
                fullName,
                this.ServiceProvider.GlobalVariables[fullName].Value.StringValue));

            fullName = this.Params.CmmoBase.Data.Axis.Options.Input1.TypeSpecial.FullName;
            copyPasteVariables.Add(new CopyPasteVariable(
                fullName,
                this.ServiceProvider.GlobalVariables[fullName].Value.StringValue));

            fullName = this.Params.CmmoBase.Data.Axis.Options.Input1.SelectedType.FullName;
            copyPasteVariables.Add(new CopyPasteVariable(
                fullName,
                this.ServiceProvider.GlobalVariables[fullName].Value.StringValue));

            // ArrayList.ToArray(Type) returns an Array, so the cast is needed to get the declared
            // CopyPasteVariable[] type.
            return (CopyPasteVariable[])copyPasteVariables.ToArray(typeof(CopyPasteVariable));
        }

        /// <summary>
        /// Pastes the copied values and variables.
        /// </summary>
        /// <param name="pastedVariables">The copyPasteVariables to paste.</param>
        public override void PasteVariables(CopyPasteVariable[] pastedVariables)
        {
            // If the check fails, the paste leaves every variable unchanged.
            if (!this.IsPastePossible(pastedVariables))
            {
                // When pasting into an other device, no values are pasted.
                return;
            }

            this.PasteValuesIntoVariables(pastedVariables);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // disposing is true only on an explicit Dispose call; the components check covers the
            // case where InitializeComponent never created the container.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        //// Method declaration section -----------------------------------------------------------

        private void TypeSpecial_ValueChanged(object sender, System.EventArgs e)
        {
            // While an axis input reset is running, the handler skips all derived updates so it
            // does not interfere with the values the reset writes.
            if (this.Params.CmmoBase.Runtime.AxisInputsResetRunning.Value == false)
            {
                // For example, TypeSpecial None gives Type None, while any other special type,
                // such as normally open or normally closed, gives Type ReferencingSwitch.
                switch (this.Params.CmmoBase.Data.Axis.Options.Input1.TypeSpecial.Value)
                {
                    case CMMOBaseVarsT.AxisOptionsInputTypesSpecialEnum.None:
                        this.Params.CmmoBase.Data.Axis.Options.Input1.Type.Value = CMMOBaseVarsT.AxisOptionsInputTypesEnum.None;
                        break;
                    default:
                        this.Params.CmmoBase.Data.Axis.Options.Input1.Type.Value = CMMOBaseVarsT.AxisOptionsInputTypesEnum.ReferencingSwitch;
                        break;
                }
                // SelectedType is recomputed from the Type just written and the current
                // TypeSpecial, so the two variables point to the same switch configuration.
                this.Params.CmmoBase.Data.Axis.Options.Input1.SelectedType.Value = CmmoBaseLogic.GetAxisInputSwitchConfiguration(
                    this.Params.CmmoBase.Data.Axis.Options.Input1.Type.Value, 
                    this.Params.CmmoBase.Data.Axis.Options.Input1.TypeSpecial.Value);
            }
        }

        private void SelectedType_ValueChanged(object sender, System.EventArgs e)
        {
            if (this.Params.CmmoBase.Runtime.AxisInputsResetRunning.Value == false)
            {
                // select a switch configuration
                var switchConfigurations = SwitchConfiguration.SwitchConfigurations;
                // The enum value is used directly as a position in SwitchConfigurations, so each
                // SelectedType value must map to an existing entry; an out-of-range value fails
                // the lookup.
                var index = (int)this.Params.CmmoBase.Data.Axis.Options.Input1.SelectedType.Value;

                // set the type
                this.Params.CmmoBase.Data.Axis.Options.Input1.Type.Value = switchConfigurations[index].AxisOptionInputType;

                // set the type special
                this.Params.CmmoBase.Data.Axis.Options.Input1.TypeSpecial.Value = switchConfigurations[index].AxisOptionInputTypeSpecial;
            }
        }

        /// <summary>
        /// Layout is suspended while the controls are configured and resumed at the end. AutoCheck
        /// is false on every radio button, so a click does not toggle Checked by itself. The
        /// buttons sit right to left (Off at x 292, normally open at 150, normally closed at 6),
        /// and their tab indexes 23 to 25 make the tab order run from left to right.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxHomingSwitchType = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.radioButtonOff = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.radioButtonNormallyOpen = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.radioButtonNormallyClosed = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.groupBoxHomingSwitchType.SuspendLayout();
            this.SuspendLayout();

            // groupBoxHomingSwitchType
            this.groupBoxHomingSwitchType.ComponentsEnabled = true;
            this.groupBoxHomingSwitchType.Controls.Add(this.radioButtonOff);
            this.groupBoxHomingSwitchType.Controls.Add(this.radioButtonNormallyOpen);
            this.groupBoxHomingSwitchType.Controls.Add(this.radioButtonNormallyClosed);
            this.groupBoxHomingSwitchType.Location = new Point(10, 63);
            this.groupBoxHomingSwitchType.Name = "groupBoxHomingSwitchType";
            this.groupBoxHomingSwitchType.Size = new Size(400, 49);
            this.groupBoxHomingSwitchType.TabIndex = 15;
            this.groupBoxHomingSwitchType.TabStop = false;
            this.groupBoxHomingSwitchType.Text = "Referenzschaltertyp";
            this.groupBoxHomingSwitchType.TranslationKey = null;

            // radioButtonOff
            this.radioButtonOff.AutoCheck = false;
            this.radioButtonOff.Location = new Point(292, 16);
            this.radioButtonOff.Margin = new Padding(0);
            this.radioButtonOff.Name = "radioButtonOff";
            this.radioButtonOff.Size = new Size(102, 24);
            this.radioButtonOff.TabIndex = 25;
            this.radioButtonOff.TabStop = true;
            this.radioButtonOff.Text = "Aus";
            this.radioButtonOff.TranslationKey = null;
            this.radioButtonOff.UseVisualStyleBackColor = true;

            // radioButtonNormallyOpen
            this.radioButtonNormallyOpen.AutoCheck = false;
            this.radioButtonNormallyOpen.Location = new Point(150, 16);
            this.radioButtonNormallyOpen.Margin = new Padding(0);
            this.radioButtonNormallyOpen.Name = "radioButtonNormallyOpen";
            this.radioButtonNormallyOpen.Size = new Size(144, 24);
            this.radioButtonNormallyOpen.TabIndex = 24;
            this.radioButtonNormallyOpen.TabStop = true;
            this.radioButtonNormallyOpen.Text = "NO - Schließer";
            this.radioButtonNormallyOpen.TranslationKey = null;
            this.radioButtonNormallyOpen.UseVisualStyleBackColor = true;

            // radioButtonNormallyClosed
            this.radioButtonNormallyClosed.AutoCheck = false;
            this.radioButtonNormallyClosed.Location = new Point(6, 16);
            this.radioButtonNormallyClosed.Margin = new Padding(0);
            this.radioButtonNormallyClosed.Name = "radioButtonNormallyClosed";
            this.radioButtonNormallyClosed.Size = new Size(144, 24);
            this.radioButtonNormallyClosed.TabIndex = 23;
            this.radioButtonNormallyClosed.TabStop = true;
            this.radioButtonNormallyClosed.Text = "NC- Öffner";
            this.radioButtonNormallyClosed.TranslationKey = null;
            this.radioButtonNormallyClosed.UseVisualStyleBackColor = true;

            // AxisOptionsPage
            this.Controls.Add(this.groupBoxHomingSwitchType);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "AxisOptionsPage";
            this.Size = new Size(1500, 741);
            this.Controls.SetChildIndex(this.groupBoxHomingSwitchType, 0);
            this.groupBoxHomingSwitchType.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
