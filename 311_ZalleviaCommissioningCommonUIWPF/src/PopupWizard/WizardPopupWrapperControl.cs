// The control that shows a wizard in a popup beside the element it belongs to, after the same-named control of the
// common UI components (058). Its data context is the IWizard whose pages it shows; the popup is open while the wizard's
// ShowWizard is set. The commissioning data model module UI (321) derives a focus-blocking one for the trace profile
// wizards; the trace UI (326) places it in its views.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard.Interfaces;

namespace Zallevia.Commissioning.Common.UI.WPF.PopupWizard
{
    public class WizardPopupWrapperControl : ContentControl
    {
        public static readonly DependencyProperty PlacementTargetProperty = DependencyProperty.Register(
            nameof(PlacementTarget), typeof(UIElement), typeof(WizardPopupWrapperControl),
            new PropertyMetadata(null, (d, e) => ((WizardPopupWrapperControl)d).Popup.PlacementTarget = (UIElement)e.NewValue));

        public WizardPopupWrapperControl()
        {
            var page = new ContentPresenter();
            page.SetBinding(ContentPresenter.ContentProperty, new Binding(nameof(IWizard.CurrentWizardViewModel)));
            Popup = new Popup { StaysOpen = true, Placement = PlacementMode.Right, AllowsTransparency = true, Child = page };
            Popup.SetBinding(Popup.IsOpenProperty, new Binding(nameof(IWizard.ShowWizard)) { Mode = BindingMode.TwoWay });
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
