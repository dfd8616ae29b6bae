using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;
using System;
using System.Threading.Tasks;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Communication.Events
{
    /// <summary>
    /// Event args for the analysis interrupted event.
    /// </summary>
    public class CableQualityAnalysisInterruptedEventArgs : EventArgs
    {
        /// <summary>
        /// RestartMaster is handed to handlers so they can restart the master after the
        /// interruption; the returned task must be awaited to see it finish or fail.
        /// </summary>
        public CableQualityAnalysisInterruptedEventArgs(ApAnalysisBreak cause, string deviceName, Func<Task> restartMaster)
        {
            Cause = cause;
            DeviceName = deviceName;
            RestartMaster = restartMaster;
        }

        /// <summary>
        /// Gets the cause of the interrupt.
        /// </summary>
        public ApAnalysisBreak Cause { get; }

        /// <summary>
        /// The affected device name.
        /// </summary>
        public string DeviceName { get; }

        /// <summary>
        /// The action to restart the master.
        /// </summary>
        public Func<Task> RestartMaster { get; }
    }
}
