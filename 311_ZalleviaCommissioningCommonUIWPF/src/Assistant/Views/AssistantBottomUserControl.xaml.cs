/*
 * Code-behind for the assistant's bottom bar. It exposes four button captions, four navigation
 * commands and three flags as dependency properties, so a host can bind them and the control's
 * XAML can read them. None of the properties registers a change callback, so setting a value runs
 * no code here, and any effect comes from whatever binds to it. Resources are loaded before the
 * markup is initialised.
 */
using System.Windows;
using System.Windows.Controls;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Theme;

namespace Zallevia.Commissioning.Common.UI.WPF.Assistant.Views {
    /// <summary>
    /// Interaction logic for AssistantBottomUserControl.xaml
    /// </summary>
    public partial class AssistantBottomUserControl : UserControl {
        /// <summary>
        /// Any StaticResource reference in the markup is resolved during InitializeComponent, so
        /// the resources it relies on must be loaded before that call.
        /// </summary>
        public AssistantBottomUserControl() {
            this.LoadApplicationResources();
            InitializeComponent();
        }

        /// <summary>
        /// These are plain CLR wrappers over the dependency properties. Bindings and styles call
        /// the registered property directly and skip these accessors, so logic added to a getter or
        /// setter would not run for bound values.
        /// </summary>
        public string BackButtonText {
            get => (string)GetValue(BackButtonTextProperty);
            set => SetValue(BackButtonTextProperty, value);
        }

        public string NextButtonText {
            get => (string)GetValue(NextButtonTextProperty);
            set => SetValue(NextButtonTextProperty, value);
        }

        public string ApplyButtonText {
            get => (string)GetValue(ApplyButtonTextProperty);
            set => SetValue(ApplyButtonTextProperty, value);
        }

        public string CancelButtonText {
            get => (string)GetValue(CancelButtonTextProperty);
            set => SetValue(CancelButtonTextProperty, value);
        }

        /// <summary>
        /// The command properties are typed as RelayCommand, not ICommand, so a binding source must
        /// supply that concrete type. Each defaults to null, which means there is no command until
        /// the host sets one.
        /// </summary>
        public RelayCommand NavigateBackCommand {
            get => (RelayCommand)GetValue(NavigateBackCommandProperty);
            set => SetValue(NavigateBackCommandProperty, value);
        }

        public RelayCommand NavigateNextCommand {
            get => (RelayCommand)GetValue(NavigateNextCommandProperty);
            set => SetValue(NavigateNextCommandProperty, value);
        }

        public RelayCommand ApplyCommand {
            get => (RelayCommand)GetValue(ApplyCommandProperty);
            set => SetValue(ApplyCommandProperty, value);
        }

        public RelayCommand CancelCommand {
            get => ( RelayCommand)GetValue(CancelCommandProperty);
            set => SetValue(CancelCommandProperty, value);
        }

        /// <summary>
        /// The getter's unboxing cast always succeeds because the property type is bool and the
        /// registered default is false, never null.
        /// </summary>
        public bool IsNavigateNextHero {
            get => (bool)GetValue(IsNavigateNextHeroProperty);
            set => SetValue(IsNavigateNextHeroProperty, value);
        }

        public bool IsApplyHero {
            get => (bool)GetValue(IsApplyHeroProperty);
            set => SetValue(IsApplyHeroProperty, value);
        }

        public bool IsCancelingAvailable {
            get => (bool)GetValue(IsCancelingAvailableProperty);
            set => SetValue(IsCancelingAvailableProperty, value);
        }


        /// <summary>
        /// The caption properties use parameterless metadata, so their default is null rather than
        /// an empty string, and text bound to them shows nothing until a caption is supplied.
        /// </summary>
        public static readonly DependencyProperty BackButtonTextProperty =
            DependencyProperty.Register(nameof(BackButtonText), typeof(string),
                typeof(AssistantBottomUserControl), new PropertyMetadata());
        public static readonly DependencyProperty NextButtonTextProperty =
            DependencyProperty.Register(nameof(NextButtonText), typeof(string),
                typeof(AssistantBottomUserControl), new PropertyMetadata());
        public static readonly DependencyProperty ApplyButtonTextProperty =
            DependencyProperty.Register(nameof(ApplyButtonText), typeof(string),
                typeof(AssistantBottomUserControl), new PropertyMetadata());
        public static readonly DependencyProperty CancelButtonTextProperty =
            DependencyProperty.Register(nameof(CancelButtonText), typeof(string),
                typeof(AssistantBottomUserControl), new PropertyMetadata());
        /// <summary>
        /// Each registration's name, type and owner must match its wrapper. nameof keeps the name
        /// in step, and the type given here is what the getter's cast relies on.
        /// </summary>
        public static readonly DependencyProperty NavigateBackCommandProperty =
            DependencyProperty.Register(nameof(NavigateBackCommand), typeof(RelayCommand), typeof(AssistantBottomUserControl),
                new PropertyMetadata(null));
        public static readonly DependencyProperty NavigateNextCommandProperty =
            DependencyProperty.Register(nameof(NavigateNextCommand), typeof(RelayCommand), typeof(AssistantBottomUserControl),
                new PropertyMetadata(null));
        public static readonly DependencyProperty ApplyCommandProperty =
            DependencyProperty.Register(nameof(ApplyCommand), typeof(RelayCommand), typeof(AssistantBottomUserControl),
                new PropertyMetadata(null));
        public static readonly DependencyProperty CancelCommandProperty =
            DependencyProperty.Register(nameof(CancelCommand), typeof(RelayCommand), typeof(AssistantBottomUserControl),
                new PropertyMetadata(null));
        public static readonly DependencyProperty IsNavigateNextHeroProperty =
            DependencyProperty.Register(nameof(IsNavigateNextHero), typeof(bool), typeof(AssistantBottomUserControl),
                new PropertyMetadata(false));
        public static readonly DependencyProperty IsApplyHeroProperty =
            DependencyProperty.Register(nameof(IsApplyHero), typeof(bool), typeof(AssistantBottomUserControl),
                new PropertyMetadata(false));
        public static readonly DependencyProperty IsCancelingAvailableProperty =
            DependencyProperty.Register(nameof(IsCancelingAvailable), typeof(bool), typeof(AssistantBottomUserControl), new PropertyMetadata(false));
    }
}
