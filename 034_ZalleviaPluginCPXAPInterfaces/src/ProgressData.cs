// The progress report the CPX-AP logic hands to IProgress<IProgressData> while it goes online.
namespace Zallevia.Plugin.CPX_AP.Interfaces
{
    using Zallevia.Common.Contract;

    public class ProgressData : IProgressData
    {
        public ProgressData(int? percentageCompleted)
        {
            Percentage = percentageCompleted;
        }

        public ProgressData(int? percentageCompleted, LocalizedString currentlyRunningTask)
        {
            Percentage = percentageCompleted;
            Message = currentlyRunningTask;
        }

        public int? Percentage { get; }

        public LocalizedString Message { get; }
    }
}
