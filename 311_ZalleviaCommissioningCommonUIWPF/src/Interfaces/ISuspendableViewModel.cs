using System.Threading.Tasks;

namespace Zallevia.Commissioning.Common.UI.WPF.Interfaces
{
    // Declared nowhere in the checkout; written from its implementers (assistant and page view models, disablable-state view model).

    /// <summary>A view model that stops its work while its view is not shown.</summary>
    public interface ISuspendableViewModel
    {
        bool IsSuspended { get; }

        Task SuspendAsync();

        Task ResumeAsync();
    }
}
