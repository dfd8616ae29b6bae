/*
 * Immutable description of a feature's icons: a main icon name plus an optional small icon and its
 * corner, which default to null and bottom-right. All properties are get-only, so no change is
 * ever raised through the base class.
 */
using Zallevia.Commissioning.Common.UI.WPF.AttachedAdornerFeature.Enumerations;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;

namespace Zallevia.Commissioning.Common.UI.WPF.AttachedAdornerFeature {
    public class AttachedAdornerFeatureIconData : ViewModelBase {
        public AttachedAdornerFeatureIconData(string iconName, string smallIconName = null, IconPosition smallIconPosition = IconPosition.BottomRight) {
            IconName = iconName;
            SmallIconName = smallIconName;
            SmallIconPosition = smallIconPosition;
        }

        public string IconName { get; }

        public string SmallIconName { get; }

        public IconPosition SmallIconPosition { get; }
    }
}
