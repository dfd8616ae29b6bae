/*
 * A parameter page for the axis's first input, where three radio buttons bound to one TypeSpecial
 * variable choose the homing switch type: off, normally open or normally closed. Three linked
 * variables describe the input: Type, TypeSpecial and SelectedType. Two change handlers keep them
 * consistent: a TypeSpecial change derives Type and then SelectedType, while a SelectedType change
 * looks up Type and TypeSpecial in the switch configuration list. Both handlers do nothing while
 * an axis-input reset runs. The page also builds the upload and download adapter for these
 * options, and it copies and pastes the three variables.
 */
using static Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
using System.Collections;
using System.Collections.Generic;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.ParameterPages.Axis
{
    using Zallevia.EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInBase.Drives;
    using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
    using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;

    public partial class AxisOptionsPage : CmmoBaseMainPage
    {
        #region Konstruktoren

        public AxisOptionsPage()
            : base()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Builds a new adapter on every read, with one synchronisation unit for the axis options
        /// and the upload and download command names used by this page.
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                List<SynchronisationUnit> synchronisationUnits = new List<SynchronisationUnit>();
                synchronisationUnits.Add(new SynchronisationUnitAxisOptions(Translations, Params, 1));
                return new CommunicationAdapter(Translations.ParameterPageAxis.ID, new string[] { "UploadAxisOptions" }, new string[] { "DownloadAxisOptions" }, synchronisationUnits.ToArray());
            }
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Only the first input's variable is checked, so the page is valid exactly when that
        /// variable reports Valid.
        /// </summary>
        public override bool IsValid()
        {
            return Params.CmmoBase.Data.Axis.Options.Input1.GetVar().Valid;
        }

        /// <summary>
        /// Reads the current string value of Type, TypeSpecial and SelectedType from the global
        /// variable table, each keyed by its full variable name.
        /// </summary>
        public override CopyPasteVariable[] GetCopyVariables()
        {
            ArrayList copyVariables = new ArrayList();

            string varName = Params.CmmoBase.Data.Axis.Options.Input1.Type.FullName;
            copyVariables.Add(new CopyPasteVariable(varName, ServiceProvider.GlobalVariables[varName].Value.StringValue));

            varName = Params.CmmoBase.Data.Axis.Options.Input1.TypeSpecial.FullName;
            copyVariables.Add(new CopyPasteVariable(varName, ServiceProvider.GlobalVariables[varName].Value.StringValue));

            varName = Params.CmmoBase.Data.Axis.Options.Input1.SelectedType.FullName;
            copyVariables.Add(new CopyPasteVariable(varName, ServiceProvider.GlobalVariables[varName].Value.StringValue));

            return (CopyPasteVariable[])copyVariables.ToArray(typeof(CopyPasteVariable));
        }

        /// <summary>
        /// When IsPastePossible rejects the set, nothing is written and no message is given.
        /// </summary>
        public override void PasteVariables(CopyPasteVariable[] pastedVariables)
        {
            if (!IsPastePossible(pastedVariables))
            {
                return;
            }

            PasteValuesIntoVariables(pastedVariables);
        }

        #endregion

        #region Hilfsmethoden

        /// <summary>
        /// Each button's GroupIndex is the integer value of the enum member it stands for, and all
        /// three share TypeSpecial as GroupVarLink, which binds them as one group over that single
        /// variable. For example, TypeSpecial OPEN matches the normally-open button's index.
        /// </summary>
        protected override void SetupDataBinding()
        {
            this.radioButtonOff.GroupIndex = (int)AxisOptionsInputTypesSpecialEnum.AXISOPTIONS_INPUTTYPESSPECIAL_NONE;
            this.radioButtonNormallyOpen.GroupIndex = (int)AxisOptionsInputTypesSpecialEnum.AXISOPTIONS_INPUTTYPESSPECIAL_OPEN;
            this.radioButtonNormallyClosed.GroupIndex = (int)AxisOptionsInputTypesSpecialEnum.AXISOPTIONS_INPUTTYPESSPECIAL_CLOSED;

            this.radioButtonOff.GroupVarLink = Params.CmmoBase.Data.Axis.Options.Input1.TypeSpecial;
            this.radioButtonNormallyOpen.GroupVarLink = Params.CmmoBase.Data.Axis.Options.Input1.TypeSpecial;
            this.radioButtonNormallyClosed.GroupVarLink = Params.CmmoBase.Data.Axis.Options.Input1.TypeSpecial;
        }

        /// <summary>
        /// Replaces the null translation keys and German default texts that the designer sets on
        /// the group box and the buttons.
        /// </summary>
        protected override void SetupTranslations()
        {
            this.groupBoxHomingSwitchType.TranslationKey = Translations.ParameterPageAxisOptionsHomingSwitchType.ID;
            this.radioButtonOff.TranslationKey = Translations.EnumAxisOptionsInputTypesSpecialNone.ID;
            this.radioButtonNormallyClosed.TranslationKey = Translations.EnumAxisOptionsInputTypesSpecialClosed.ID;
            this.radioButtonNormallyOpen.TranslationKey = Translations.EnumAxisOptionsInputTypesSpecialOpen.ID;
        }

        protected override void SetupHelp()
        {
            this.HelpInfo.HelpFile = "HomingSwitch";
            this.radioButtonOff.HelpInfo.Bookmark = "HomingSwitchTypeOff";
            this.radioButtonNormallyOpen.HelpInfo.Bookmark = "HomingSwitchTypeOpen";
            this.radioButtonNormallyClosed.HelpInfo.Bookmark = "HomingSwitchTypeClosed";
        }

        /// <summary>
        /// Both handlers are subscribed after base initialization, and CleanupSP removes the same
        /// two, so any new subscription added here must also be removed there.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            Params.CmmoBase.Data.Axis.Options.Input1.TypeSpecial.ValueChanged += this.TypeSpecial_ValueChanged;
            Params.CmmoBase.Data.Axis.Options.Input1.SelectedType.ValueChanged += this.SelectedType_ValueChanged;
        }

        /// <summary>
        /// Unsubscribes before base cleanup, in the reverse order of InitSP.
        /// </summary>
        protected override void CleanupSP()
        {
            Params.CmmoBase.Data.Axis.Options.Input1.TypeSpecial.ValueChanged -= this.TypeSpecial_ValueChanged;
            Params.CmmoBase.Data.Axis.Options.Input1.SelectedType.ValueChanged -= this.SelectedType_ValueChanged;

            base.CleanupSP();
        }

        #endregion

        #region Events

        /// <summary>
        /// Only NONE maps to a referencing switch; OPEN, CLOSED and any other value map to a limit
        /// switch. SelectedType is then derived from the new Type together with TypeSpecial, so
        /// Type must be set first.
        /// </summary>
        private void TypeSpecial_ValueChanged(object sender, System.EventArgs e)
        {
            // While an axis-input reset runs, the variables are left as the reset sets them.
            if (Params.CmmoBase.Runtime.AxisInputsResetRunning.Value == false)
            {
                switch (Params.CmmoBase.Data.Axis.Options.Input1.TypeSpecial.Value)
                {
                    case AxisOptionsInputTypesSpecialEnum.AXISOPTIONS_INPUTTYPESSPECIAL_NONE:
                        Params.CmmoBase.Data.Axis.Options.Input1.Type.Value = AxisOptionsInputTypesEnum.AXISOPTIONS_INPUTTYPES_REFERENCINGSWITCH;
                        break;

                    default:
                        Params.CmmoBase.Data.Axis.Options.Input1.Type.Value = AxisOptionsInputTypesEnum.AXISOPTIONS_INPUTTYPES_LIMITSWITCH;
                        break;
                }
                Params.CmmoBase.Data.Axis.Options.Input1.SelectedType.Value = CmmoBase.Managers.CmmoBaseLogic.GetAxisInputSwitchConfiguration(Params.CmmoBase.Data.Axis.Options.Input1.Type.Value, Params.CmmoBase.Data.Axis.Options.Input1.TypeSpecial.Value);
            }
        }

        /// <summary>
        /// The SelectedType enum value is used directly as an index into the switch configuration
        /// list, so the list order must match the enum. For example, a selection with value 2 reads
        /// entry 2 for both Type and TypeSpecial.
        /// </summary>
        private void SelectedType_ValueChanged(object sender, System.EventArgs e)
        {
            if (Params.CmmoBase.Runtime.AxisInputsResetRunning.Value == false)
            {
                List<SwitchConfiguration> switchConfigurations = SwitchConfiguration.SwitchConfigurations;
                AxisOptionsInputSelectedTypeEnum currentSelection = Params.CmmoBase.Data.Axis.Options.Input1.SelectedType.Value;
                Params.CmmoBase.Data.Axis.Options.Input1.Type.Value = switchConfigurations[(int)currentSelection].AxisOptionInputType;
                Params.CmmoBase.Data.Axis.Options.Input1.TypeSpecial.Value = switchConfigurations[(int)currentSelection].AxisOptionInputTypeSpecial;
            }
        }
        #endregion
    }
}
