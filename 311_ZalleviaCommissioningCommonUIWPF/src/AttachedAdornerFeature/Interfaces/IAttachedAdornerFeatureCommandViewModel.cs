/*
 * A feature view model that also carries a command, which callers can read and replace.
 */
using Zallevia.Commissioning.Common.UI.WPF.Helpers;

namespace Zallevia.Commissioning.Common.UI.WPF.AttachedAdornerFeature.Interfaces {
    public interface IAttachedAdornerFeatureCommandViewModel : IAttachedAdornerFeatureViewModel {
        RelayCommand Command { get; set; }
    }
}
