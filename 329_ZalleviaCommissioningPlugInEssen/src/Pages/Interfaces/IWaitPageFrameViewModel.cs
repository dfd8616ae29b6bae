/*
 * Contract for a page frame that shows a loading state, set and reset per string key, with an
 * optional reset delay.
 */
using System.Threading.Tasks;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Interfaces
{
    public interface IWaitPageFrameViewModel
    {
        bool IsLoading { get; }
        bool IsViewHidden { get; }
        Task SetIsLoadingAsync(string key);
        Task ResetIsLoadingAsync(string key, uint delayMilliseconds = 0U);
    }
}
