/*
 * A loading-state contract: loading is set and reset asynchronously per string key, and the reset
 * takes an optional delay that defaults to zero.
 */
using System.ComponentModel;
using System.Threading.Tasks;

namespace Zallevia.Commissioning.Common.UI.WPF.Controls.WaitPageFrame
{
    public interface IWaitPageFrameViewModel : INotifyPropertyChanged
    {
        bool IsLoading { get; }
        bool IsViewHidden { get; }
        Task SetIsLoadingAsync(string key);
        Task ResetIsLoadingAsync(string key, uint delayMilliseconds = 0);
    }
}
