using Zallevia.Interfaces.DeviceCommunication.Enums;

namespace Zallevia.Interfaces.DeviceCommunication
{
    /// <summary>
    /// Methods and data to update the UI.
    /// </summary>
    public interface IToolProgress
    {
        /// <summary>
        /// Method to report progress bar update.
        /// </summary>
        /// <param name="overallProgress">Percentage of overall progress. Number must be between 0.0 and 100.0.</param>
        /// <param name="subProgress">Percentage of sub progress. Number must be between 0.0 and 100.0.</param>
        /// <param name="progressState">Current progress state description.</param>
        void UpdateProgress(double overallProgress, double subProgress, ProgressState progressState);
    }
}
