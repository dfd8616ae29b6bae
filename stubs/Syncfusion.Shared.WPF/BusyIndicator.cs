// Stand-in for Syncfusion.Shared.WPF (Syncfusion's WPF controls, not served here): the busy indicator, its progress bar
// and the hyperlink label that the suite's loading view (083) shows, with the properties its markup sets. The busy
// indicator is a plain content control holding the busy state, header and overlay settings (the view's styles switch
// its template on IsBusy); it draws no animation. WPF-only: it compiles and behaves plainly.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Syncfusion.Windows.Controls.Notification
{
    /// <summary>The animations a busy indicator can show.</summary>
    public enum AnimationTypes
    {
        ProgressBar,
        ExpandingCircle
    }
}

namespace Syncfusion.UI.Xaml.Controls.Base
{
    using Syncfusion.Windows.Controls.Notification;

    /// <summary>
    /// Shows its content; <see cref="IsBusy"/> tells whether it stands for running work, the other properties how that
    /// is shown.
    /// </summary>
    public class SfBusyIndicator : ContentControl
    {
        public static readonly DependencyProperty IsBusyProperty = DependencyProperty.Register(
            nameof(IsBusy), typeof(bool), typeof(SfBusyIndicator), new PropertyMetadata(false));

        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register(
            nameof(Header), typeof(object), typeof(SfBusyIndicator), new PropertyMetadata(null));

        public static readonly DependencyProperty OverlayFillProperty = DependencyProperty.Register(
            nameof(OverlayFill), typeof(Brush), typeof(SfBusyIndicator), new PropertyMetadata(null));

        public static readonly DependencyProperty OverlayOpacityProperty = DependencyProperty.Register(
            nameof(OverlayOpacity), typeof(double), typeof(SfBusyIndicator), new PropertyMetadata(1.0));

        public static readonly DependencyProperty OverlayTemplateProperty = DependencyProperty.Register(
            nameof(OverlayTemplate), typeof(DataTemplate), typeof(SfBusyIndicator), new PropertyMetadata(null));

        public static readonly DependencyProperty ProgressBarStyleProperty = DependencyProperty.Register(
            nameof(ProgressBarStyle), typeof(Style), typeof(SfBusyIndicator), new PropertyMetadata(null));

        public static readonly DependencyProperty DisplayAfterProperty = DependencyProperty.Register(
            nameof(DisplayAfter), typeof(TimeSpan), typeof(SfBusyIndicator), new PropertyMetadata(TimeSpan.Zero));

        public static readonly DependencyProperty AnimationTypeProperty = DependencyProperty.Register(
            nameof(AnimationType), typeof(AnimationTypes), typeof(SfBusyIndicator), new PropertyMetadata(AnimationTypes.ProgressBar));

        public bool IsBusy
        {
            get => (bool)GetValue(IsBusyProperty);
            set => SetValue(IsBusyProperty, value);
        }

        public object Header
        {
            get => GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        public Brush OverlayFill
        {
            get => (Brush)GetValue(OverlayFillProperty);
            set => SetValue(OverlayFillProperty, value);
        }

        public double OverlayOpacity
        {
            get => (double)GetValue(OverlayOpacityProperty);
            set => SetValue(OverlayOpacityProperty, value);
        }

        public DataTemplate OverlayTemplate
        {
            get => (DataTemplate)GetValue(OverlayTemplateProperty);
            set => SetValue(OverlayTemplateProperty, value);
        }

        public Style ProgressBarStyle
        {
            get => (Style)GetValue(ProgressBarStyleProperty);
            set => SetValue(ProgressBarStyleProperty, value);
        }

        public TimeSpan DisplayAfter
        {
            get => (TimeSpan)GetValue(DisplayAfterProperty);
            set => SetValue(DisplayAfterProperty, value);
        }

        public AnimationTypes AnimationType
        {
            get => (AnimationTypes)GetValue(AnimationTypeProperty);
            set => SetValue(AnimationTypeProperty, value);
        }
    }
}

namespace Syncfusion.Windows.Controls.Navigation
{
    /// <summary>The progress bar of the busy indicator.</summary>
    public class ProgressBarAdv : ProgressBar
    {
    }

    /// <summary>A label that runs its command when clicked.</summary>
    public class HyperLinkLabel : ContentControl
    {
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register(
            nameof(Command), typeof(ICommand), typeof(HyperLinkLabel), new PropertyMetadata(null));

        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
            nameof(Text), typeof(string), typeof(HyperLinkLabel), new PropertyMetadata(null, (d, e) => ((HyperLinkLabel)d).Content = e.NewValue));

        public HyperLinkLabel()
        {
            Cursor = Cursors.Hand;
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            if (Command?.CanExecute(null) == true)
            {
                Command.Execute(null);
                e.Handled = true;
            }
        }
    }
}
