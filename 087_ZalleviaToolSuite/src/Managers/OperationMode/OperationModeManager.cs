/*
 * Holds the current application mode, starting at Undefined. SetOperationMode first raises
 * OperationModeChanging, where a subscriber may veto the switch through Handled. Only if no
 * subscriber vetoes does it store the new mode and raise OperationModeChanged. SaveOperationMode
 * writes the mode name into the application settings.
 */
using Zallevia.ToolSuite.Core.Managers;
using Zallevia.ToolSuite.Managers.OperationMode;
using log4net;
using log4net.Config;

namespace Zallevia.ToolSuite.Managers.OperationMode
{
    public class OperationModeManager
    {
        public event OperationModeChangingHandler OperationModeChanging;

        public event OperationModeChangedHandler OperationModeChanged;
               
        public OperationModeManager()
        {
            _mode = global::Zallevia.ToolSuite.Managers.OperationMode.OperationMode.Undefined;
        }

        public OperationMode OperationMode => _mode;

        /// <summary>
        /// Returns true only when the mode actually changed. Requesting the current mode raises no
        /// events and returns false, but the log entry is still written.
        /// </summary>
        public bool SetOperationMode(OperationMode newMode)
        {
            _log.Info($"SetOperationMode from:{_mode} to:{newMode}");

            bool modeChanged = false;
            if (_mode != newMode)
            {
                var oldMode = _mode;
                var eventArgs = new OperationModeChangingEventArgs(oldMode, newMode);
                // Every subscriber receives the same args object, so a later handler sees and can
                // reset the Handled value set by an earlier handler.
                OperationModeChanging?.Invoke(eventArgs);

                if (eventArgs.Handled == false)
                {
                    // The mode is stored before OperationModeChanged fires, so a handler that
                    // reads OperationMode already sees the new value.
                    _mode = newMode;
                    modeChanged = true;

                    var eventArgs2 = new OperationModeChangedEventArgs(oldMode, newMode);
                    OperationModeChanged?.Invoke(eventArgs2);
                }
            }

            return modeChanged;
        }

        /// <summary>
        /// Writes the mode name into the OperationMode setting and persists all settings.
        /// </summary>
        public void SaveOperationMode()
        {
            Properties.Settings.Default.OperationMode = _mode.ToString();
            Properties.Settings.Default.Save();
        }

        private OperationMode _mode;
        private static readonly ILog _log = LogManager.GetLogger(typeof(OperationModeManager));

    }
}
