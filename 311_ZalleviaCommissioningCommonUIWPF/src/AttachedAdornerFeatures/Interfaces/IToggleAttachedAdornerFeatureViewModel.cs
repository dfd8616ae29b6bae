/*
 * Adds a settable IsChecked flag and separate CheckedIconData to the adorner feature contract.
 */
namespace Zallevia.Commissioning.Common.UI.WPF.AttachedAdornerFeatures.Interfaces
{
    public interface IToggleAttachedAdornerFeatureViewModel : IAttachedAdornerFeatureViewModel
    {
        bool IsChecked { get; set; }

        AttachedAdornerFeatureIconData CheckedIconData { get; }
    }
}
