/*
 * Combines the homing target and homing direction variables into one synchronisation entry, shown
 * as a single homing method description. The constructor registers the two variables in a fixed
 * order: target first, direction second. Both value getters read them back by that position and
 * build the text with the same helper. The device value reads from GlobalVariablesClone and the
 * display value reads from GlobalVariables.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util
{
    using System;
    using Zallevia.EditorSDK.Data;
    using Zallevia.EditorSDK.Forms;
    using Zallevia.TORNETOR.PlugInBase.Drives;
    using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
    using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
    using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;

    /// <summary>
    /// Homing method synchronization unit
    /// </summary>
    internal class SynchronisationUnitHomingMethod : SynchronisationUnit
    {
        /// <summary>
        /// Passed to the description helper and used for the row label; it is set only in the
        /// constructor.
        /// </summary>
        private CMMOBaseTranslationTable Translations;

        public SynchronisationUnitHomingMethod(CMMOBaseTranslationTable translations, ComboPanel comboPanelHomingTarget, RadioPanel radioPanelDirection)
            : base(string.Empty, null)
        {
            this.Translations = translations;

            // This order is relied on: index 0 must be the target and index 1 the direction,
            // because both getters read syncVars[0] and syncVars[1] by position. Each variable
            // takes its label key and variable name from the given panel, and both allow only
            // download.
            this.AddSynchronizedVariables(
                                          new SynchronizedVariable(
                                                                   comboPanelHomingTarget.LabelTranslationKey,
                                                                   comboPanelHomingTarget.ValueVarLink.FullName,
                                                                   "Empty",
                                                                   SyncAction.Download),
                                          new SynchronizedVariable(
                                                                   radioPanelDirection.LabelTranslationKey,
                                                                   radioPanelDirection.ValueVarLink.FullName,
                                                                   "Empty",
                                                                   SyncAction.Download));

            // Details are switched off for this entry, whereas the error group and record table
            // units switch them on.
            this.ShowDetails = false;
        }

        public override string GetDeviceValue(DrivesPlugin plugin)
        {
            if (plugin == null)
            {
                throw new System.ArgumentNullException("plugin");
            }

            // Casting the stored integers to the enums does not check their range, so an unknown
            // number reaches the description helper as an undefined enum value.
            var syncVars = this.GetSynchronizedVariables();

            var target =
                (CMMOBaseVarsT.HomingMethodTargetsEnum)
                plugin.DrivesDataManager.GlobalVariablesClone[syncVars[0].VariableName].Value.IntValue;
            var direction =
                (CMMOBaseVarsT.HomingMethodDirectionsEnum)
                plugin.DrivesDataManager.GlobalVariablesClone[syncVars[1].VariableName].Value.IntValue;

            // GetDisplayValue uses the same helper, so equal target and direction values on both
            // sides give identical text.
            return CmmoBaseLogic.GetCurrentHomingMethodDescription(target, direction, this.Translations);
        }

        /// <summary>
        /// Same as GetDeviceValue except that it reads GlobalVariables instead of
        /// GlobalVariablesClone.
        /// </summary>
        public override string GetDisplayValue(DrivesPlugin plugin)
        {
            if (plugin == null)
            {
                throw new System.ArgumentNullException("plugin");
            }

            var syncVars = this.GetSynchronizedVariables();

            var target =
                (CMMOBaseVarsT.HomingMethodTargetsEnum)
                plugin.DrivesDataManager.GlobalVariables[syncVars[0].VariableName].Value.IntValue;
            var direction =
                (CMMOBaseVarsT.HomingMethodDirectionsEnum)
                plugin.DrivesDataManager.GlobalVariables[syncVars[1].VariableName].Value.IntValue;

            return CmmoBaseLogic.GetCurrentHomingMethodDescription(target, direction, this.Translations);
        }

        public override string GetTranslation(DrivesPlugin plugin)
        {
            // The label is the translated homing method caption followed by a colon, so a caption
            // X becomes "X:". The plugin argument is not used and is not null-checked here.
            return this.Translations.ParameterPageHomingHomingMethod.TranslatedMsg + ":";
        }
    }
}
