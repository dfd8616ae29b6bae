/*
 * Shared base for managers that decide whether a configuration change resets all pages or only the
 * affected ones, and whether the position table is deleted. It exposes the plugin's parameters,
 * translations and service provider. AskUser picks a result from the device and plugin state and
 * shows the dialog only when asking is allowed. The chosen result is written back to runtime
 * parameters so that later calls made while asking is suppressed can reuse it.
 */
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers
{
    public abstract class AskUserBaseManager
    {
        private readonly CmmxBasePlugIn _plugin;

        protected AskUserBaseManager(CmmxBasePlugIn plugin)
        {
            _plugin = plugin;
            Matrix = new AskUserMatrix(plugin.DataManager);
        }

        protected ICMMXBaseVarsT Params
        {
            get { return (ICMMXBaseVarsT)_plugin.DataManager.GlobalVariables; }
        }

        protected CMMXBaseTranslationTable Translations
        {
            get { return (CMMXBaseTranslationTable) _plugin.DataManager.TransTable; }
        }

        protected IEditorServiceProvider ServiceProvider
        {
            get { return _plugin.DataManager; }
        }

        protected AskUserMatrix Matrix { get; private set; }

        protected AskUserDialogResult AskUser(bool askUser, System.Collections.Generic.List<string> resetDataTranslationKeys)
        {
            // Default when nothing overrides it: reset all pages and delete the position table.
            var result = new AskUserDialogResult(AskUserDialogResult.ResetActions.ResetAllPages, true);
            // During an upload, a sync or a measurement system change, the user is not asked: only
            // affected pages are reset and the position table is kept.
            if ((Params.Runtime.Device.State.Mode.Uploading.Value || Params.Runtime.Device.State.Mode.Syncing.Value) ||
                Params.Runtime.Plugin.Configuration.ChangingMeasurementSystem.Value)
            {
               result = new AskUserDialogResult(AskUserDialogResult.ResetActions.ResetAffectedPages, false);
            } else if (!_plugin.DefaultsManager.TriggerRunning && ((CmmxBaseDataManager)_plugin.DataManager).DisableAskUser <= 0)
            {
                // When askUser is false, the default result stays.
                if (askUser)
                {
                    result = AskUserDialog.ShowDialog(_plugin.DrivesGuiManager.FrameworkForm, ServiceProvider,
                                                      resetDataTranslationKeys);
                }
            }
            else
            {
                // While the defaults trigger runs or asking is disabled, an earlier "no full
                // reset" answer is reused together with its position table choice; otherwise the
                // default stands.
                if (!Params.Runtime.Plugin.Configuration.UserWantsToReset.Value)
                {
                    result = new AskUserDialogResult(AskUserDialogResult.ResetActions.ResetAffectedPages,
                        Params.Runtime.Plugin.Configuration.UserWantsToDeletePositionTable.Value);
                }
            }

            Params.Runtime.Plugin.Configuration.UserWantsToReset.Value = result.ResetAction == AskUserDialogResult.ResetActions.ResetAllPages;
            Params.Runtime.Plugin.Configuration.UserWantsToDeletePositionTable.Value = result.DeletePositionTable;
            return result;
        }
    }
}
