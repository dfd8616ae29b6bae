/*
 * Shows one error group of the controller's error management as a synchronisation entry. The
 * constructor registers four variables of group i in a fixed order: motion end, output stage,
 * error type and diagnosis save. The value getters read them back by position and format them as
 * "error type: motion end (output stage, diagnosis save)". The device value reads from
 * GlobalVariablesClone and the display value from GlobalVariables. The row label inserts the
 * group's fault number, in hex, into a translated message.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util
{
    using System;
    using System.Globalization;
    using Zallevia.EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInBase.Drives;
    using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
    using Zallevia.TORNETOR.PlugInBase.Drives.Manager;

    /// <summary>
    /// Error management synchronization unit
    /// </summary>
    public class SynchronisationUnitMessage : SynchronisationUnit
    {
        /// <summary>
        /// Index of the error group; GetTranslation uses it to find the group's fault number
        /// variable.
        /// </summary>
        private int row;
        private ICMMOBaseVarsT Params;
        private CMMOBaseTranslationTable Translations;

        /// <summary>
        /// Every registered variable uses the same error management caption as its label and no
        /// unit, and each allows only download. The index i must be valid for ErrorGroups, or the
        /// lookups fail here.
        /// </summary>
        public SynchronisationUnitMessage(int i, ICMMOBaseVarsT paramsCmmoBase, CMMOBaseTranslationTable translations)
            : base(string.Empty, null)
        {
            Params = paramsCmmoBase;
            this.Translations = translations;

            this.AddSynchronizedVariables(
                new SynchronizedVariable(
                    Translations.ParameterPageErrorManagement.TranslatedMsg,
                    this.Params.CmmoBase.Data.Controller.ErrorManagement.ErrorGroups[i].MotionEnd.FullName,
                    null,
                    SyncAction.Download),
                new SynchronizedVariable(
                    Translations.ParameterPageErrorManagement.TranslatedMsg,
                    this.Params.CmmoBase.Data.Controller.ErrorManagement.ErrorGroups[i].OutputStage.FullName,
                    null,
                    SyncAction.Download),
                new SynchronizedVariable(
                    Translations.ParameterPageErrorManagement.TranslatedMsg,
                    this.Params.CmmoBase.Data.Controller.ErrorManagement.ErrorGroups[i].ErrorType.FullName,
                    null,
                    SyncAction.Download),
                new SynchronizedVariable(
                    Translations.ParameterPageErrorManagement.TranslatedMsg,
                    this.Params.CmmoBase.Data.Controller.ErrorManagement.ErrorGroups[i].DiagnosisSave.FullName,
                    null,
                    SyncAction.Download));

            // The row is stored after the variables are built, because the constructor reads the
            // group through i directly.
            this.row = i;

            this.ShowDetails = true;
        }

        public override string GetTranslation(DrivesPlugin plugin)
        {
            if (plugin == null)
            {
                throw new System.ArgumentNullException("plugin");
            }

            // The message is looked up by its ID in the plugin's translation table rather than
            // taken from the stored table's text.
            var text = plugin.DataManager.TransTable.Translate(
                                                               this.Translations.DialogDeviceDataSyncDialogError.ID);
            var cmxFaultNumber =
                plugin.DataManager.GlobalVariables[
                                                   this.Params.CmmoBase.Data.Controller.ErrorManagement.ErrorGroups[this.row]
                                                           .FaultNumber.FullName].Value.IntValue;
            // Formats the fault number as uppercase hex with at least two digits, so 5 gives
            // "0x05", 26 gives "0x1A" and 300 gives "0x12C".
            var faultNumberString = "0x" + cmxFaultNumber.ToString("X2", CultureInfo.CurrentCulture);
            // The translated text serves as a composite format string with the hex number as
            // argument {0}. If the text has no placeholder, the number is dropped. A stray brace
            // makes string.Format throw a FormatException.
            return string.Format(CultureInfo.CurrentCulture, text, faultNumberString);
        }

        public override string GetDeviceValue(DrivesPlugin plugin)
        {
            if (plugin == null)
            {
                throw new System.ArgumentNullException("plugin");
            }

            // Indexes 0 to 3 below must match the registration order in the constructor.
            // Reordering either side would read, for example, an enum from the output stage
            // variable.
            var syncVars = this.GetSynchronizedVariables();

            var motionEnd =
                (CMMOBaseVarsT.MotionEndOptionsEnum)
                plugin.DrivesDataManager.GlobalVariablesClone[syncVars[0].VariableName].Value.IntValue;
            var outputStage =
                (bool)plugin.DrivesDataManager.GlobalVariablesClone[syncVars[1].VariableName].Value.BoolValue;
            var errorType =
                (CMMOBaseVarsT.ErrorTypesEnum)
                plugin.DrivesDataManager.GlobalVariablesClone[syncVars[2].VariableName].Value.IntValue;
            var diagnosisSave =
                (bool)plugin.DrivesDataManager.GlobalVariablesClone[syncVars[3].VariableName].Value.BoolValue;

            // A new enum type instance named "T" is created only to reach its EnumEntries and
            // translate the numeric motion end value. The next line does the same for the error
            // type.
            string motionEndEnumText = new CMMOBaseVarsT.MotionEndOptionsT("T", new VariantFactory()).EnumEntries.GetTranslatedText((int)motionEnd, this.Translations);
            string errorTypeEnumText = new CMMOBaseVarsT.ErrorTypesT("T", new VariantFactory()).EnumEntries.GetTranslatedText((int)errorType, this.Translations);

            // For error type text E, motion end text M, output stage on and diagnosis save
            // inactive, the result is "E: M (" followed by the on text, ", ", the inactive text
            // and ")".
            string syncText = errorTypeEnumText + ": " + motionEndEnumText + " (";
            if (outputStage)
            {
                syncText += Translations.ParameterPageErrorManagementOutputStageOn;
            }
            else
            {
                syncText += Translations.ParameterPageErrorManagementOutputStageOff;
            }
            syncText += ", ";
            if (diagnosisSave)
            {
                syncText += Translations.ParameterPageErrorManagementDiagnosisSaveActive;
            }
            else
            {
                syncText += Translations.ParameterPageErrorManagementDiagnosisSaveInactive;
            }
            syncText += ")";
            return syncText;
        }

        /// <summary>
        /// Identical to GetDeviceValue apart from reading GlobalVariables instead of
        /// GlobalVariablesClone. A change to the text format must be made in both methods, or the
        /// two sides will no longer match.
        /// </summary>
        public override string GetDisplayValue(DrivesPlugin plugin)
        {
            if (plugin == null)
            {
                throw new System.ArgumentNullException("plugin");
            }

            var syncVars = this.GetSynchronizedVariables();

            var motionEnd = (CMMOBaseVarsT.MotionEndOptionsEnum)plugin.DrivesDataManager.GlobalVariables[syncVars[0].VariableName].Value.IntValue;
            var outputStage = (bool)plugin.DrivesDataManager.GlobalVariables[syncVars[1].VariableName].Value.BoolValue;
            var errorType = (CMMOBaseVarsT.ErrorTypesEnum)plugin.DrivesDataManager.GlobalVariables[syncVars[2].VariableName].Value.IntValue;
            var diagnosisSave = (bool)plugin.DrivesDataManager.GlobalVariables[syncVars[3].VariableName].Value.BoolValue;
            
            string motionEndEnumText = new CMMOBaseVarsT.MotionEndOptionsT("T", new VariantFactory()).EnumEntries.GetTranslatedText((int)motionEnd, this.Translations);
            string errorTypeEnumText = new CMMOBaseVarsT.ErrorTypesT("T", new VariantFactory()).EnumEntries.GetTranslatedText((int)errorType, this.Translations);

            string syncText = errorTypeEnumText + ": " + motionEndEnumText + " (";
            if (outputStage)
            {
                syncText += Translations.ParameterPageErrorManagementOutputStageOn;
            }
            else
            {
                syncText += Translations.ParameterPageErrorManagementOutputStageOff;
            }
            syncText += ", ";
            if (diagnosisSave)
            {
                syncText += Translations.ParameterPageErrorManagementDiagnosisSaveActive;
            }
            else
            {
                syncText += Translations.ParameterPageErrorManagementDiagnosisSaveInactive;
            }
            syncText += ")";
            return syncText;
        }
    }
}
