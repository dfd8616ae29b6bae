/*
 * A WPF bottom bar for an assistant that exposes button captions, four RelayCommand slots (back,
 * next, apply, cancel) and three boolean flags as dependency properties, so a host view or its
 * view model can supply them by binding or by setting them directly. The class holds no state or
 * logic of its own beyond these properties; everything it shows comes from whoever sets them. The
 * constructor loads application resources before InitializeComponent, so those resources are
 * already in place when the control's XAML markup is loaded.
 */
using System.Windows;
using System.Windows.Controls;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.Localization;
using Zallevia.Theme;

namespace Zallevia.Commissioning.Common.UI.WPF.Assistant.Bottom
{
    /// <summary>
    /// Interaction logic for AssistantBottomControl.xaml
    /// </summary>
    public partial class AssistantBottomControl : UserControl
    {
        /// <summary>
        /// The order of the two calls matters: InitializeComponent loads the XAML, so swapping the
        /// lines would mean the resources loaded by LoadApplicationResources are not yet attached
        /// to this control while its markup is being loaded.
        /// </summary>
        public AssistantBottomControl()
        {
            ApplicationResourceManager.LoadApplicationResources(this);
            InitializeComponent();
        }

        #region Dependency Properties

        /// <summary>
        /// The caption default comes from LocalizedTexts once, when the static field is initialized
        /// with the type, so every instance shares that one string and a later language switch does
        /// not change the default; only a binding or an explicit set shows a new text.
        /// </summary>
        public static readonly DependencyProperty BackButtonTextProperty = DependencyProperty.Register(
            nameof(BackButtonText), typeof(string), typeof(AssistantBottomControl),
            new PropertyMetadata(LocalizedTexts.AssistantBottomControlBackText));

        /// <summary>
        /// Bindings, styles and animations write through SetValue directly and never call this
        /// wrapper, so any check or side effect added to the setter would not run for them; a
        /// property-changed callback in the metadata would be needed instead.
        /// </summary>
        public string BackButtonText
        {
            get { return (string)GetValue(BackButtonTextProperty); }
            set { SetValue(BackButtonTextProperty, value); }
        }

        public static readonly DependencyProperty NextButtonTextProperty = DependencyProperty.Register(
            nameof(NextButtonText), typeof(string), typeof(AssistantBottomControl),
            new PropertyMetadata(LocalizedTexts.AssistantBottomControlNextText));

        public string NextButtonText
        {
            get { return (string)GetValue(NextButtonTextProperty); }
            set { SetValue(NextButtonTextProperty, value); }
        }

        /// <summary>
        /// The apply caption defaults to the finish text, not an apply text, so a host that leaves
        /// it unset shows the finish wording.
        /// </summary>
        public static readonly DependencyProperty ApplyButtonTextProperty = DependencyProperty.Register(
            nameof(ApplyButtonText), typeof(string), typeof(AssistantBottomControl),
            new PropertyMetadata(LocalizedTexts.AssistantBottomControlFinishText));

        public string ApplyButtonText
        {
            get { return (string)GetValue(ApplyButtonTextProperty); }
            set { SetValue(ApplyButtonTextProperty, value); }
        }

        public static readonly DependencyProperty CancelButtonTextProperty = DependencyProperty.Register(
            nameof(CancelButtonText), typeof(string), typeof(AssistantBottomControl),
            new PropertyMetadata(LocalizedTexts.AssistantBottomControlCancelText));

        public string CancelButtonText
        {
            get { return (string)GetValue(CancelButtonTextProperty); }
            set { SetValue(CancelButtonTextProperty, value); }
        }

        /// <summary>
        /// Each command property is typed RelayCommand rather than ICommand, so only a RelayCommand
        /// or a subclass can be assigned or bound; the default is null, and the button gets no
        /// command until the host supplies one.
        /// </summary>
        public static readonly DependencyProperty NavigateBackCommandProperty = DependencyProperty.Register(
            nameof(NavigateBackCommand), typeof(RelayCommand), typeof(AssistantBottomControl),
            new PropertyMetadata(default(RelayCommand)));

        public RelayCommand NavigateBackCommand
        {
            get { return (RelayCommand)GetValue(NavigateBackCommandProperty); }
            set { SetValue(NavigateBackCommandProperty, value); }
        }

        public static readonly DependencyProperty NavigateNextCommandProperty = DependencyProperty.Register(
            nameof(NavigateNextCommand), typeof(RelayCommand), typeof(AssistantBottomControl),
            new PropertyMetadata(default(RelayCommand)));

        public RelayCommand NavigateNextCommand
        {
            get { return (RelayCommand)GetValue(NavigateNextCommandProperty); }
            set { SetValue(NavigateNextCommandProperty, value); }
        }

        public static readonly DependencyProperty ApplyCommandProperty = DependencyProperty.Register(
            nameof(ApplyCommand), typeof(RelayCommand), typeof(AssistantBottomControl),
            new PropertyMetadata(default(RelayCommand)));

        public RelayCommand ApplyCommand
        {
            get { return (RelayCommand)GetValue(ApplyCommandProperty); }
            set { SetValue(ApplyCommandProperty, value); }
        }

        public static readonly DependencyProperty CancelCommandProperty = DependencyProperty.Register(
            nameof(CancelCommand), typeof(RelayCommand), typeof(AssistantBottomControl),
            new PropertyMetadata(default(RelayCommand)));

        public RelayCommand CancelCommand
        {
            get { return (RelayCommand)GetValue(CancelCommandProperty); }
            set { SetValue(CancelCommandProperty, value); }
        }

        /// <summary>
        /// The three flags are registered as bool with a default of false, so the getter's cast
        /// always receives a boxed bool and a host that sets nothing gets false for all three.
        /// </summary>
        public static readonly DependencyProperty IsNavigateNextHeroProperty = DependencyProperty.Register(
            nameof(IsNavigateNextHero), typeof(bool), typeof(AssistantBottomControl),
            new PropertyMetadata(false));

        public bool IsNavigateNextHero
        {
            get { return (bool)GetValue(IsNavigateNextHeroProperty); }
            set { SetValue(IsNavigateNextHeroProperty, value); }
        }

        public static readonly DependencyProperty IsApplyHeroProperty = DependencyProperty.Register(
            nameof(IsApplyHero), typeof(bool), typeof(AssistantBottomControl),
            new PropertyMetadata(false));

        public bool IsApplyHero
        {
            get { return (bool)GetValue(IsApplyHeroProperty); }
            set { SetValue(IsApplyHeroProperty, value); }
        }

        public static readonly DependencyProperty IsCancelingAvailableProperty = DependencyProperty.Register(
            nameof(IsCancelingAvailable), typeof(bool), typeof(AssistantBottomControl),
            new PropertyMetadata(false));

        public bool IsCancelingAvailable
        {
            get { return (bool)GetValue(IsCancelingAvailableProperty); }
            set { SetValue(IsCancelingAvailableProperty, value); }
        }

        #endregion
    }
}
