using System.ComponentModel;
using System.Threading.Tasks;
using Zallevia.ToolSuite.SDK.Busy;

namespace Zallevia.ToolSuite.SDK
{
    /// <summary>
    /// Waiting on a busy service (the component manager waits for its components before it clears them).
    /// </summary>
    public static class BusyServiceExtensions
    {
        /// <summary>Completes when the service is no longer busy (at once when it is not).</summary>
        public static Task WaitNotBusyAsync(this IBusyService busyService)
        {
            var completion = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            PropertyChangedEventHandler handler = null;
            handler = (sender, args) =>
            {
                if (!busyService.IsBusy)
                {
                    busyService.PropertyChanged -= handler;
                    completion.TrySetResult(true);
                }
            };
            busyService.PropertyChanged += handler;
            handler(busyService, new PropertyChangedEventArgs(nameof(IBusyService.IsBusy)));
            return completion.Task;
        }
    }
}
