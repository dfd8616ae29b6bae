/*
 * A TextBox used as a spin field. The Up and Down arrow keys run bindable commands instead of
 * moving the caret. Return pushes the text to its binding source at once. Focus and double-click
 * select the whole text so typing replaces it. OnApplyTemplate hooks the PART_ContentHost scroll
 * viewer so that a first click on an unfocused control only focuses it. IsValid and IsCritical are
 * registered as attached properties and carry state for a style or template to show.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Zallevia.CustomControls
{
    public class UpDownControl : TextBox
    {
        /// <summary>
        /// The template's PART_ContentHost, used only to receive mouse-down events.
        /// </summary>
        private ScrollViewer _contentHost;
        /// <summary>
        /// The static fields for these three command properties are not readonly, unlike the
        /// others.
        /// </summary>
        public static DependencyProperty CommandParameterProperty;
        public static DependencyProperty UpCommandProperty;
        public static DependencyProperty DownCommandProperty;
        public static readonly DependencyProperty IsValidProperty;
        public static readonly DependencyProperty IsCriticalProperty;

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }

        public ICommand UpCommand
        {
            get => (ICommand)GetValue(UpCommandProperty);
            set => SetValue(UpCommandProperty, value);
        }

        public ICommand DownCommand
        {
            get => (ICommand)GetValue(DownCommandProperty);
            set => SetValue(DownCommandProperty, value);
        }

        public bool IsValid
        {
            get => (bool)GetValue(IsValidProperty);
            set => SetValue(IsValidProperty, value);
        }

        public bool IsCritical
        {
            get => (bool)GetValue(IsCriticalProperty);
            set => SetValue(IsCriticalProperty, value);
        }

        static UpDownControl()
        {
            CommandParameterProperty = DependencyProperty.Register("CommandParameter", typeof(object), typeof(UpDownControl));
            UpCommandProperty = DependencyProperty.Register("UpCommand", typeof(ICommand), typeof(UpDownControl));
            DownCommandProperty = DependencyProperty.Register("DownCommand", typeof(ICommand), typeof(UpDownControl));
            // Defaults are IsValid true and IsCritical false, so an untouched control shows as
            // valid and not critical.
            IsValidProperty = DependencyProperty.RegisterAttached("IsValid", typeof(bool), typeof(UpDownControl),
                new PropertyMetadata(true));
            IsCriticalProperty =
                DependencyProperty.RegisterAttached("IsCritical", typeof(bool), typeof(UpDownControl),
                    new PropertyMetadata(false));
            DefaultStyleKeyProperty.OverrideMetadata(typeof(UpDownControl),
                new FrameworkPropertyMetadata(typeof(UpDownControl)));
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            if (Template == null)
                return;

            _contentHost =
                Template.FindName("PART_ContentHost", this) as
                    ScrollViewer;

            // handledEventsToo is true because the text host marks mouse-down as handled itself,
            // and without it this handler would never run.
            _contentHost?.AddHandler(MouseLeftButtonDownEvent, new RoutedEventHandler(ContentHostOnMouseLeftButtonDown), true);
        }

        /// <summary>
        /// When focus is not yet inside the control, the click only moves focus here, and
        /// OnGotKeyboardFocus then selects all. Marking the click handled keeps the rest of the
        /// route from acting on the same click.
        /// </summary>
        private void ContentHostOnMouseLeftButtonDown(object sender, RoutedEventArgs routedEventArgs)
        {
            if (IsKeyboardFocusWithin)
                return;

            Focus();
            routedEventArgs.Handled = true;
        }

        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            // Selecting everything on focus means the next keystroke replaces the whole value.
            SelectAll();
            base.OnGotKeyboardFocus(e);
        }

        protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
        {
            SelectAll();
            base.OnMouseDoubleClick(e);
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Return:
                    // UpdateSource pushes the current text even when the binding updates only on
                    // lost focus. There is no binding when the Text property is not bound, hence
                    // the null check.
                    var binding = GetBindingExpression(TextProperty);
                    binding?.UpdateSource();
                    // The text is selected again after committing, so the user can type the next
                    // value straight away.
                    SelectAll();
                    break;

                case Key.Up:
                    // CanExecute is asked with the control itself as parameter, while Execute
                    // receives CommandParameter.
                    if (UpCommand != null && UpCommand.CanExecute(this))
                        UpCommand.Execute(CommandParameter);
                    // Marked handled even when no command runs, so the arrow key never moves the
                    // caret or focus. The base method still runs afterwards.
                    e.Handled = true;
                    break;

                case Key.Down:
                    if (DownCommand != null && DownCommand.CanExecute(this))
                        DownCommand.Execute(CommandParameter);
                    e.Handled = true;
                    break;
            }

            base.OnPreviewKeyDown(e);
        }
    }
}
