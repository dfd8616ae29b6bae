/*
 * Immutable description of a feature icon: a main icon name plus an optional small icon name and
 * the corner where that small icon is placed, which is bottom-right unless given. All values are
 * set once in the constructor and never change.
 */
using Zallevia.Commissioning.Common.UI.WPF.AttachedAdornerFeatures.Enumerations;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;

namespace Zallevia.Commissioning.Common.UI.WPF.AttachedAdornerFeatures
{
    public class AttachedAdornerFeatureIconData : ViewModelBase
    {
        public AttachedAdornerFeatureIconData(string iconName,
            string smallIconName = null,
            IconPosition smallIconPosition = IconPosition.BottomRight)
        {
            IconName = iconName;
            SmallIconName = smallIconName;
            SmallIconPosition = smallIconPosition;
        }

        public string IconName { get; }

        public string SmallIconName { get; }

        public IconPosition SmallIconPosition { get; }
    }
}
