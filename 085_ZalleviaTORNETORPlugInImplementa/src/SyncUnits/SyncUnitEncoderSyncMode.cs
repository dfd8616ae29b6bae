/*
 * Sync unit for the encoder synchronisation mode: it registers the mode's Used flag and its
 * variant for download and shows both as one text. GetDeviceValue reads ParamsClone and
 * GetDisplayValue reads Params. In each method, a true Used flag gives the translated text of the
 * variant. A false flag gives the shared "false" translation, so the variant is ignored. The unit
 * itself allows both sync directions, although each variable is registered with Download.
 */
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.SyncUnits
{
    public class SyncUnitEncoderSyncMode : AxisSynchronisationUnit
    {
         public SyncUnitEncoderSyncMode(IEditorServiceProvider serviceProvider)
            : base(TranslationsAccessor.GetTranslations(serviceProvider).ApplicationDataEncoderSyncMode.ID)
        {
            // Neither variable gets its own translation ID or a unit type; the label comes from
            // the key passed to the base constructor.
            AddSynchronizedVariables(
                new SynchronizedVariable(
                    ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.ApplicationData.Operation.OperationModeData.EncoderSyncMode.Used.FullName,
                    null, SyncAction.Download),
                new SynchronizedVariable(
                    ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.ApplicationData.Operation.OperationModeData.EncoderSyncVariants.FullName,
                    null, SyncAction.Download)
            );
        }

        /// <summary>
        /// Widens the allowed actions to Both, beyond the Download that each registered variable
        /// declares.
        /// </summary>
        public override SyncAction SyncActionsAllowed
        {
            get { return SyncAction.Both; }
        }

        public override string GetDeviceValue(DrivesPlugin plugin)
        {
            if (plugin == null)
            {
                throw new System.ArgumentNullException("plugin");
            }
            // The cast requires the plugin's data manager to be a CmmxBaseDataManager; any other
            // type throws InvalidCastException here.
            if (((CmmxBaseDataManager)plugin.DrivesDataManager).ParamsClone.Cmmx.Axis.ApplicationData.Operation.OperationModeData.EncoderSyncMode.Used.Value)
            {
                var variable = ((CmmxBaseDataManager)plugin.DrivesDataManager).ParamsClone.Cmmx.Axis.ApplicationData.Operation.OperationModeData.EncoderSyncVariants;
                // The variant's text value is passed through the translation table, so the result
                // follows the current language.
                return plugin.DataManager.TransTable.Translate(variable.TextValue);
            }
            else return ((CmmxBaseDataManager)plugin.DrivesDataManager).Translations.SyncDialogBoolValueFalse.TranslatedMsg;
        }

        public override string GetDisplayValue(DrivesPlugin plugin)
        {
            if (plugin == null)
            {
                throw new System.ArgumentNullException("plugin");
            }
            // Same decision as GetDeviceValue, but on Params instead of ParamsClone, so the two
            // sides can show different texts.
            if (((CmmxBaseDataManager)plugin.DrivesDataManager).Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.EncoderSyncMode.Used.Value)
            {
                var variable = ((CmmxBaseDataManager) plugin.DrivesDataManager).Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.EncoderSyncVariants;
                return plugin.DataManager.TransTable.Translate(variable.TextValue);
            }
            else return ((CmmxBaseDataManager)plugin.DrivesDataManager).Translations.SyncDialogBoolValueFalse.TranslatedMsg;
        }
    }
}
