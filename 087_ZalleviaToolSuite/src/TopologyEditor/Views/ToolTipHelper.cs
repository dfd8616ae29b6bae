/*
 * Holds the one tooltip timer shared by all callers and stops a timer before it is replaced.
 * ResetToolTipTimer stops and clears the current timer, and does nothing when none is set.
 */
using System.Windows;
using System.Windows.Threading;

namespace Zallevia.ToolSuite.TopologyEditor.Views
{
    public static class ToolTipHelper
    {
        private static DispatcherTimer _toolTipTimer;

        public static DispatcherTimer ToolTipTimer
        {
            get
            {
                return _toolTipTimer;
            }
            set
            {
                ResetToolTipTimer();
                _toolTipTimer = value;
            }
        }

        public static void ResetToolTipTimer()
        {
            if (_toolTipTimer != null)
            {
                _toolTipTimer.Stop();
                _toolTipTimer = null;
            }
            }
    }
}
