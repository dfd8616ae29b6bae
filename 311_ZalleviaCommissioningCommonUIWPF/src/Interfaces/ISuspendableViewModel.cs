using System.Threading.Tasks;

namespace Zallevia.Commissioning.Common.UI.WPF.Interfaces
{
    // Implemented by assistant and page view models and the disablable-state view model.

    /// <summary>A view model that stops its work while its view is not shown.</summary>
    public interface ISuspendableViewModel
    {
        bool IsSuspended { get; }

        Task SuspendAsync();

        Task ResumeAsync();
    }
}
