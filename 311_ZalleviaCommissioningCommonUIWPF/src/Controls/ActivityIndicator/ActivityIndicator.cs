/*
 * Computes the IsAnimationsEnabled flag, which is true only when the indicator is not paused,
 * IsVisible is true, Visibility is Visible and Opacity is above zero. Changes to IsPaused,
 * IsVisible, Visibility, Opacity or IsEnabled re-run AnimateOnPurpose to recompute it, as do
 * initialization and Loaded. The value-change handlers are added in the constructor, removed on
 * Unloaded and re-added on Loaded. A control that is unloaded and later reloaded is therefore
 * watched again.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.Commissioning.Common.UI.WPF.Controls.ActivityIndicator
{
    public class ActivityIndicator : Control
    {
        public static readonly DependencyProperty IsPausedProperty;
        public static readonly DependencyProperty IsAnimationsEnabledProperty;

        static ActivityIndicator()
        {
            // Changing IsPaused recomputes the flag through OnIsPausedChanged; the default of
            // false leaves the indicator unpaused.
            IsPausedProperty = DependencyProperty.Register("IsPaused", typeof(bool), typeof(ActivityIndicator),
                new PropertyMetadata(false, OnIsPausedChanged));

            // Starts false; only AnimateOnPurpose changes it, through the private setter.
            IsAnimationsEnabledProperty = DependencyProperty.Register("IsAnimationsEnabled", typeof(bool),
                typeof(ActivityIndicator), new PropertyMetadata(false));

            DefaultStyleKeyProperty.OverrideMetadata(typeof(ActivityIndicator),
                new FrameworkPropertyMetadata(typeof(ActivityIndicator)));
        }

        public ActivityIndicator()
        {
            // These subscriptions begin before Loaded, so property changes made while the control
            // is still being built also recompute the flag.
            DependencyPropertyDescriptor.FromProperty(IsVisibleProperty, typeof(ActivityIndicator))
                .AddValueChanged(this, OnIsVisibleChanged);
            DependencyPropertyDescriptor.FromProperty(OpacityProperty, typeof(ActivityIndicator))
                .AddValueChanged(this, OnOpacityChanged);
            DependencyPropertyDescriptor.FromProperty(VisibilityProperty, typeof(ActivityIndicator))
                .AddValueChanged(this, OnVisibilityChanged);
            DependencyPropertyDescriptor.FromProperty(IsEnabledProperty, typeof(ActivityIndicator))
                .AddValueChanged(this, OnIsEnabledChanged);
            // Loaded re-subscribes after any earlier Unloaded and recomputes at once, since the
            // watched values may have changed while the control was unloaded.
            Loaded += (s, e) => { WatchAll(true); AnimateOnPurpose(); };
            Unloaded += (s, e) => WatchAll(false);
        }

        private void WatchAll(bool on)
        {
            Watch(IsVisibleProperty, OnIsVisibleChanged, on);
            Watch(OpacityProperty, OnOpacityChanged, on);
            Watch(VisibilityProperty, OnVisibilityChanged, on);
            Watch(IsEnabledProperty, OnIsEnabledChanged, on);
        }

        private void Watch(DependencyProperty property, System.EventHandler handler, bool on)
        {
            var descriptor = DependencyPropertyDescriptor.FromProperty(property, typeof(ActivityIndicator));
            // Removing first makes repeated calls harmless: Loaded following the constructor's
            // subscriptions still leaves one handler per property, and on=false only removes it.
            descriptor.RemoveValueChanged(this, handler);
            if (on)
                descriptor.AddValueChanged(this, handler);
        }

        public bool IsPaused
        {
            get { return (bool)GetValue(IsPausedProperty); }
            set { SetValue(IsPausedProperty, value); }
        }

        public bool IsAnimationsEnabled
        {
            get { return (bool)GetValue(IsAnimationsEnabledProperty); }
            // The private setter lets outside code read the flag without being able to set it
            // through this property.
            private set { SetValue(IsAnimationsEnabledProperty, value); }
        }

        private static void OnIsPausedChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((ActivityIndicator)sender).AnimateOnPurpose();
        }

        private void OnVisibilityChanged(object sender, System.EventArgs args)
        {
            AnimateOnPurpose();
        }

        private void OnIsVisibleChanged(object sender, System.EventArgs args)
        {
            AnimateOnPurpose();
        }

        private void OnOpacityChanged(object sender, System.EventArgs args)
        {
            AnimateOnPurpose();
        }

        private void OnIsEnabledChanged(object sender, System.EventArgs args)
        {
            AnimateOnPurpose();
        }

        protected override void OnInitialized(System.EventArgs e)
        {
            base.OnInitialized(e);

            // Gives the flag an initial value as soon as the element is initialized, before Loaded
            // runs.
            AnimateOnPurpose();
        }

        private void AnimateOnPurpose()
        {
            // Example: IsPaused false, IsVisible true and Visibility Visible with Opacity 0 gives
            // false; raising Opacity to 0.5 fires OnOpacityChanged and the flag becomes true.
            IsAnimationsEnabled = !IsPaused && IsVisible && Visibility.Visible == Visibility && Opacity > 0;
        }
    }
}
