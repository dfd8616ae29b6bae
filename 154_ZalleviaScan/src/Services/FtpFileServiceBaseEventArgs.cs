/*
 * Progress event data for FTP services: an action name, an optional file name, a timestamp, the
 * sub-progress of the current step and an overall progress derived from the step counters.
 */
using System;

namespace Zallevia.Scan.Services
{
    public class FtpFileServiceBaseEventArgs : EventArgs
    {
        public string Action { get; private set; }
        
        /// <summary>
        /// 0.0 - not started to 1.0 - finished
        /// </summary>
        public double SubProgress { get; set; }

        /// <summary>
        /// 0.0 - not started to 1.0 - finished
        /// </summary>
        public double OverallProgress { get; set; }

        public string File { get; private set; }

        public DateTime DateTime { get; private set; }

        /// <summary>
        /// Each of maxStep steps is worth 1/maxStep; finished steps count fully and the current one
        /// by its fraction, e.g. step 2 of 5 at 0.5 gives 0.2 + 0.1 = 0.3.
        /// </summary>
        private double Progress(uint currentStep, uint maxStep, double progress)
        {
            var step = 1.0 / maxStep;
            return step * (currentStep - 1) + step * progress;
        }

        /// <summary>
        /// Marks the start of a step: sub-progress is 0 and File stays null.
        /// </summary>
        public FtpFileServiceBaseEventArgs(string action, uint currentStep, uint maxStep)
        {            
            DateTime = DateTime.Now;
            OverallProgress = Progress(currentStep, maxStep, 0);
            SubProgress = 0;
            Action = action;
        }

        public FtpFileServiceBaseEventArgs(string action, uint currentStep, uint maxStep, double progress) : this(action, string.Empty, currentStep, maxStep, progress)
        {            
        }

        public FtpFileServiceBaseEventArgs(string action, string file, uint currentStep, uint maxStep, double progress)
        {
            DateTime = DateTime.Now;
            OverallProgress = Progress(currentStep, maxStep, progress);
            File = file;
            SubProgress = progress;
            Action = action;
        }        
    }
}
