// The control that shows a wizard in a popup beside the element it belongs to; its data context is the IWizard whose
// pages it shows, and the popup is open while the wizard's ShowWizard is set. The drives UI (067) and the commissioning
// trace UI (321/326) place it in their views and context menus, handle its mouse events, set its placement target and
// merge its resource dictionary.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace Zallevia.Tool.CommonUIComponents.PopupWizard
{
    public class WizardPopupWrapperControl : ContentControl
    {
        public static readonly DependencyProperty PlacementTargetProperty = DependencyProperty.Register(
            nameof(PlacementTarget), typeof(UIElement), typeof(WizardPopupWrapperControl),
            new PropertyMetadata(null, (d, e) => ((WizardPopupWrapperControl)d).Popup.PlacementTarget = (UIElement)e.NewValue));

        public WizardPopupWrapperControl()
        {
            var page = new ContentPresenter();
            page.SetBinding(ContentPresenter.ContentProperty, new Binding(nameof(Wizards.IWizard.CurrentWizardViewModel)));
            Popup = new Popup { StaysOpen = true, Placement = PlacementMode.Right, AllowsTransparency = true, Child = page };
            Popup.SetBinding(Popup.IsOpenProperty, new Binding(nameof(Wizards.IWizard.ShowWizard)) { Mode = BindingMode.TwoWay });
            Content = Popup;
        }

        /// <summary>The popup that holds the wizard's current page.</summary>
        public Popup Popup { get; }

        /// <summary>The element the popup opens beside.</summary>
        public UIElement PlacementTarget
        {
            get => (UIElement)GetValue(PlacementTargetProperty);
            set => SetValue(PlacementTargetProperty, value);
        }
    }
}
