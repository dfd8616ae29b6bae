/*
 * A feature view model with a settable checked state and a separate icon to show while checked.
 */
using Zallevia.Commissioning.Common.UI.WPF.AttachedAdornerFeature.Enumerations;

namespace Zallevia.Commissioning.Common.UI.WPF.AttachedAdornerFeature.Interfaces {
    public interface IToggleAttachedAdornerFeatureViewModel : IAttachedAdornerFeatureViewModel {
        bool IsChecked { get; set; }

        AttachedAdornerFeatureIconData CheckedIconData { get; }
    }
}
