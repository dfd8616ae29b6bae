using System;
using System.Windows.Input;
using Zallevia.Shortcuts.Contract;
using Zallevia.Shortcuts.PlugInSide.ActionService;
using Zallevia.ToolSuite.Core.Managers.OperationMode;
using Zallevia.ToolSuite.SDK.Threading;
using KeyData = Zallevia.Shortcuts.Contract.KeyData;

namespace Zallevia.ToolSuite.Shortcuts
{
    public partial class SuiteKeyDataActions
    {
        // Ids chosen because no file names them (the ones above are the suite's given ids).
        private static readonly Guid SaveProjectActionId = Guid.Parse("3E1D6B52-7A41-4C8E-9D10-0A8F2B6C5E01");
        private static readonly Guid SaveProjectAsActionId = Guid.Parse("3E1D6B52-7A41-4C8E-9D10-0A8F2B6C5E02");
        private static readonly Guid OpenProjectActionId = Guid.Parse("3E1D6B52-7A41-4C8E-9D10-0A8F2B6C5E03");
        private static readonly Guid NewProjectActionId = Guid.Parse("3E1D6B52-7A41-4C8E-9D10-0A8F2B6C5E04");
        private static readonly Guid NextContextActionId = Guid.Parse("3E1D6B52-7A41-4C8E-9D10-0A8F2B6C5E05");
        private static readonly Guid PreviousContextActionId = Guid.Parse("3E1D6B52-7A41-4C8E-9D10-0A8F2B6C5E06");
        private static readonly Guid ChangeTabActionId = Guid.Parse("3E1D6B52-7A41-4C8E-9D10-0A8F2B6C5E07");
        private static readonly Guid ChangeTabBackwardsActionId = Guid.Parse("3E1D6B52-7A41-4C8E-9D10-0A8F2B6C5E08");
        private static readonly Guid ChangePanesActionId = Guid.Parse("3E1D6B52-7A41-4C8E-9D10-0A8F2B6C5E09");
        private static readonly Guid ChangePanesBackwardsActionId = Guid.Parse("3E1D6B52-7A41-4C8E-9D10-0A8F2B6C5E0A");
        private static readonly Guid ConnectToDeviceActionId = Guid.Parse("3E1D6B52-7A41-4C8E-9D10-0A8F2B6C5E0B");
        private static readonly Guid DisconnectFromDeviceActionId = Guid.Parse("3E1D6B52-7A41-4C8E-9D10-0A8F2B6C5E0C");
        private static readonly Guid ToggleMenuActionId = Guid.Parse("3E1D6B52-7A41-4C8E-9D10-0A8F2B6C5E0D");
        private static readonly Guid CloseStartPageActionId = Guid.Parse("3E1D6B52-7A41-4C8E-9D10-0A8F2B6C5E0E");
        private static readonly Guid CloseBackstageActionId = Guid.Parse("3E1D6B52-7A41-4C8E-9D10-0A8F2B6C5E0F");
        private static readonly Guid ShowGreyOverlayActionId = Guid.Parse("3E1D6B52-7A41-4C8E-9D10-0A8F2B6C5E10");
        private static readonly Guid HideGreyOverlayActionId = Guid.Parse("3E1D6B52-7A41-4C8E-9D10-0A8F2B6C5E11");
        private static readonly Guid ShowEngineeringDataActionId = Guid.Parse("3E1D6B52-7A41-4C8E-9D10-0A8F2B6C5E12");

        /// <summary>
        /// The suite's own actions and their default keys: project file commands, moving between tabs, panes and
        /// contexts, connecting the active device, the menu bar, closing the start page and backstage, help; the
        /// developer actions (focus, test notification, grey overlay, engineering data) without keys.
        /// </summary>
        private void RegisterSuiteActions()
        {
            AddSuiteAction(SaveProjectActionId, "Save project", SaveCurrentProjectAction, Key.S, ModifierKeys.Control);
            AddSuiteAction(SaveProjectAsActionId, "Save project as", SaveAsCurrentProjectAction, Key.S, ModifierKeys.Control | ModifierKeys.Shift);
            AddSuiteAction(OpenProjectActionId, "Open project", OpenProjectAction, Key.O, ModifierKeys.Control, OperationMode.StartPage);
            AddSuiteAction(NewProjectActionId, "New project", NewProjectAction, Key.N, ModifierKeys.Control, OperationMode.StartPage);
            AddSuiteAction(NextContextActionId, "Next context", NextContextAction, Key.PageDown, ModifierKeys.Control);
            AddSuiteAction(PreviousContextActionId, "Previous context", PreviousContextAction, Key.PageUp, ModifierKeys.Control);
            AddSuiteAction(ChangeTabActionId, "Next sidebar tab", ChangeTabAction, Key.Tab, ModifierKeys.Control);
            AddSuiteAction(ChangeTabBackwardsActionId, "Previous sidebar tab", ChangeTabBackwardsAction, Key.Tab, ModifierKeys.Control | ModifierKeys.Shift);
            AddSuiteAction(ChangePanesActionId, "Next pane", ChangePanesAction, Key.F6, ModifierKeys.None);
            AddSuiteAction(ChangePanesBackwardsActionId, "Previous pane", ChangePanesBackwardsAction, Key.F6, ModifierKeys.Shift);
            AddSuiteAction(ConnectToDeviceActionId, "Connect to device", ConnectToDeviceAction, Key.F5, ModifierKeys.Control);
            AddSuiteAction(DisconnectFromDeviceActionId, "Disconnect from device", DisconnectToDeviceAction, Key.F5, ModifierKeys.Control | ModifierKeys.Shift);
            AddSuiteAction(ToggleMenuActionId, "Show or hide the menu bar", ToggleMenuAction, Key.F10, ModifierKeys.None);
            AddSuiteAction(CloseStartPageActionId, "Close the start page", CloseStartPage, Key.Escape, ModifierKeys.None, OperationMode.StartPage);
            AddSuiteAction(CloseBackstageActionId, "Close the backstage", CloseBackstage, Key.Escape, ModifierKeys.None);
            AddSuiteAction(HelpActionId, "Help", ShowHelpAction, Key.F1, ModifierKeys.None, OperationMode.StartPage);

            _suiteActionService.AddAction(CreateSimpleAction(CurrentFocusActionId, "Show the current focus", GetCurrentFocusAction));
            _suiteActionService.AddAction(CreateSimpleAction(TestActionId, "Send a test notification", SendNotification));
            _suiteActionService.AddAction(CreateSimpleAction(ShowGreyOverlayActionId, "Show the grey overlay", _ => ShowGreyOverlayActionAsync().ApplyExceptionHandler()));
            _suiteActionService.AddAction(CreateSimpleAction(HideGreyOverlayActionId, "Hide the grey overlay", HideGreyOverlayAction));
            _suiteActionService.AddAction(CreateSimpleAction(ShowEngineeringDataActionId, "Show the engineering data of the selected device", ShowEngineeringData));
        }

        private void AddSuiteAction(Guid id, string description, Action<KeyData> action, Key key, ModifierKeys modifierKeys, params OperationMode[] executeModes)
        {
            _suiteActionService.AddActionWithKeyData(CreateSimpleAction(id, description, action, executeModes), new KeyData(key, modifierKeys), true);
        }
    }
}
