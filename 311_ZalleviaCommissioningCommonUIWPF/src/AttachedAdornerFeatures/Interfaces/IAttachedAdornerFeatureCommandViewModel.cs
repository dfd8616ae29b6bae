/*
 * Adds a settable RelayCommand to the adorner feature view model contract.
 */
using Zallevia.Commissioning.Common.UI.WPF.Helpers;

namespace Zallevia.Commissioning.Common.UI.WPF.AttachedAdornerFeatures.Interfaces
{
    public interface IAttachedAdornerFeatureCommandViewModel : IAttachedAdornerFeatureViewModel
    {
        RelayCommand Command { get; set; }
    }
}
