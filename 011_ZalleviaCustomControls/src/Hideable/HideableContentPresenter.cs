using System.Windows;
using System.Windows.Controls;

namespace Zallevia.CustomControls.Hideable
{
    /// <summary>
    /// Presents its content and takes no room while there is none or while it is hidden.
    /// </summary>
    public class HideableContentPresenter : ContentPresenter
    {
        public static readonly DependencyProperty HideableHiddenProperty = Hideable.HideableHiddenProperty.AddOwner(typeof(HideableContentPresenter));

        static HideableContentPresenter()
        {
            ContentProperty.OverrideMetadata(typeof(HideableContentPresenter), new FrameworkPropertyMetadata(null, OnContentChanged));
        }

        public HideableContentPresenter()
        {
            Visibility = Visibility.Collapsed;
        }

        public bool HideableHidden
        {
            get => (bool)GetValue(HideableHiddenProperty);
            set => SetValue(HideableHiddenProperty, value);
        }

        private static void OnContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var presenter = (HideableContentPresenter)d;
            presenter.Visibility = e.NewValue == null || presenter.HideableHidden ? Visibility.Collapsed : Visibility.Visible;
        }
    }
}
