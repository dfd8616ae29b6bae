/*
 * Holds the current operation mode, which starts as Undefined, and changes it through
 * SetOperationMode. That method first raises a changing event that any handler can veto. Only if
 * no handler vetoes does it store the new mode and raise a changed event. SaveOperationMode writes
 * the current mode's name to the application settings.
 */
using Zallevia.Common;
using Zallevia.ToolSuite.Core.Properties;

namespace Zallevia.ToolSuite.Core.Managers.OperationMode
{
    public class OperationModeManager : IOperationModeManager
    {
        private OperationMode _mode;
        private static readonly Log _log = new Log(typeof(OperationModeManager));

        #region Construction & Destruction

        public OperationModeManager()
        {
            _mode = OperationMode.Undefined;
        }

        #endregion

        #region Events

        public event OperationModeChangingHandler OperationModeChanging;

        public event OperationModeChangedHandler OperationModeChanged;

        #endregion

        #region Properties

        public OperationMode OperationMode => _mode;

        #endregion

        #region Methods

        public bool SetOperationMode(OperationMode newMode)
        {
            _log.Info($"SetOperationMode from:{_mode} to:{newMode}");
            bool isChanged = false;

            // Asking for the mode that is already set is logged, raises no events and returns
            // false.
            if (_mode != newMode)
            {
                var oldMode = _mode;
                var eventEtc = new OperationModeChangingEventArgs(oldMode, newMode);
                OperationModeChanging?.Invoke(eventEtc);
                // Handlers run synchronously before this check, so any one of them setting Handled
                // cancels the change and the method returns false.
                if (eventEtc.Handled == false)
                {
                    _mode = newMode;
                    isChanged = true;

                    var eventEtc2 = new OperationModeChangedEventArgs(oldMode, newMode);
                    OperationModeChanged?.Invoke(eventEtc2);
                }
            }

            return isChanged;
        }

        public void SaveOperationMode()
        {
            // The mode is stored as its enum member name, for example Undefined, and Save writes
            // the settings to disk.
            Zallevia.ToolSuite.Core.Properties.Settings.Default.OperationMode = _mode.ToString();
            Zallevia.ToolSuite.Core.Properties.Settings.Default.Save();
        }

        #endregion
    }
}
