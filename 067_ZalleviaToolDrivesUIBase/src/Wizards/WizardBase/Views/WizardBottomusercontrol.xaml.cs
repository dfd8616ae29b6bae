/*
 * Provides the wizard footer control with back, next, apply and cancel buttons, whose layout comes
 * from the XAML built by InitializeComponent. Each button's caption and command is a dependency
 * property that the parent binds. Captions default to localised strings from the drives
 * Translation class, and commands default to null. Three booleans mark next or apply as the
 * highlighted hero button and say whether cancelling is offered. The constructor loads application
 * resources into the control before InitializeComponent, so the markup can find them while it is
 * parsed.
 */
using System.Windows;
using System.Windows.Controls;
using Zallevia.Theme;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.Localisation;
using DrivesTranslation = Zallevia.Tool.Drives.Localisation.Translation;

namespace Zallevia.Tool.Drives.UIBase.Wizards.WizardBase.Views
{
    public partial class WizardBottomUserControl : UserControl
    {
        /// <summary>
        /// The default caption is read once, when the static fields initialise, so a control that
        /// keeps the default does not pick up a later change of translation; set BackButtonText to
        /// follow it. The same holds for the other three caption defaults.
        /// </summary>
        public static readonly DependencyProperty BackButtonTextProperty =
            DependencyProperty.Register(nameof(BackButtonText), typeof(string), typeof(WizardBottomUserControl), new PropertyMetadata(DrivesTranslation.WizardBottomUserControlBackText));

        public static readonly DependencyProperty NextButtonTextProperty =
            DependencyProperty.Register(nameof(NextButtonText), typeof(string), typeof(WizardBottomUserControl), new PropertyMetadata(DrivesTranslation.WizardBottomUserControlNextText));

        public static readonly DependencyProperty ApplyButtonTextProperty =
            DependencyProperty.Register(nameof(ApplyButtonText), typeof(string), typeof(WizardBottomUserControl), new PropertyMetadata(DrivesTranslation.WizardBottomUserControlApplyText));

        public static readonly DependencyProperty CancelButtonTextProperty =
            DependencyProperty.Register(nameof(CancelButtonText), typeof(string), typeof(WizardBottomUserControl), new PropertyMetadata(DrivesTranslation.WizardBottomUserControlCancelText));

        /// <summary>
        /// Commands default to null, so no command runs from a button until the parent binds one.
        /// </summary>
        public static readonly DependencyProperty NavigateBackCommandProperty =
            DependencyProperty.Register(nameof(NavigateBackCommand), typeof(RelayCommand), typeof(WizardBottomUserControl), new PropertyMetadata(null));

        public static readonly DependencyProperty NavigateNextCommandProperty =
            DependencyProperty.Register(nameof(NavigateNextCommand), typeof(RelayCommand), typeof(WizardBottomUserControl), new PropertyMetadata(null));

        public static readonly DependencyProperty ApplyCommandProperty =
            DependencyProperty.Register(nameof(ApplyCommand), typeof(RelayCommand), typeof(WizardBottomUserControl), new PropertyMetadata(null));

        public static readonly DependencyProperty CancelCommandProperty =
            DependencyProperty.Register(nameof(CancelCommand), typeof(RelayCommand), typeof(WizardBottomUserControl), new PropertyMetadata(null));

        /// <summary>
        /// IsNavigateNextHero and IsApplyHero are independent and both false by default; nothing
        /// here stops both from being true at once.
        /// </summary>
        public static readonly DependencyProperty IsNavigateNextHeroProperty =
            DependencyProperty.Register(nameof(IsNavigateNextHero), typeof(bool), typeof(WizardBottomUserControl), new PropertyMetadata(false));

        public static readonly DependencyProperty IsApplyHeroProperty =
            DependencyProperty.Register(nameof(IsApplyHero), typeof(bool), typeof(WizardBottomUserControl), new PropertyMetadata(false));

        /// <summary>
        /// False by default, so cancelling counts as unavailable until the parent sets it to true.
        /// </summary>
        public static readonly DependencyProperty IsCancelingAvailableProperty =
            DependencyProperty.Register(nameof(IsCancelingAvailable), typeof(bool), typeof(WizardBottomUserControl), new PropertyMetadata(false));

        public WizardBottomUserControl()
        {
            // Must run before InitializeComponent; swapping the two calls would parse the XAML
            // before these resources are present.
            ApplicationResourceManager.LoadApplicationResources(this);
            InitializeComponent();
        }

        /// <summary>
        /// These CLR wrappers only forward to GetValue and SetValue. WPF bindings and styles set
        /// the dependency properties directly and bypass the wrappers, so logic added here would
        /// not run for bound values.
        /// </summary>
        public string BackButtonText
        {
            get => (string)GetValue(BackButtonTextProperty);
            set => SetValue(BackButtonTextProperty, value);
        }

        public string NextButtonText
        {
            get => (string)GetValue(NextButtonTextProperty);
            set => SetValue(NextButtonTextProperty, value);
        }

        public string ApplyButtonText
        {
            get => (string)GetValue(ApplyButtonTextProperty);
            set => SetValue(ApplyButtonTextProperty, value);
        }

        public string CancelButtonText
        {
            get => (string)GetValue(CancelButtonTextProperty);
            set => SetValue(CancelButtonTextProperty, value);
        }

        public RelayCommand NavigateBackCommand
        {
            get => (RelayCommand)GetValue(NavigateBackCommandProperty);
            set => SetValue(NavigateBackCommandProperty, value);
        }

        public RelayCommand NavigateNextCommand
        {
            get => (RelayCommand)GetValue(NavigateNextCommandProperty);
            set => SetValue(NavigateNextCommandProperty, value);
        }

        public RelayCommand ApplyCommand
        {
            get => (RelayCommand)GetValue(ApplyCommandProperty);
            set => SetValue(ApplyCommandProperty, value);
        }

        public RelayCommand CancelCommand
        {
            get => (RelayCommand)GetValue(CancelCommandProperty);
            set => SetValue(CancelCommandProperty, value);
        }

        public bool IsNavigateNextHero
        {
            get => (bool)GetValue(IsNavigateNextHeroProperty);
            set => SetValue(IsNavigateNextHeroProperty, value);
        }

        public bool IsApplyHero
        {
            get => (bool)GetValue(IsApplyHeroProperty);
            set => SetValue(IsApplyHeroProperty, value);
        }

        public bool IsCancelingAvailable
        {
            get => (bool)GetValue(IsCancelingAvailableProperty);
            set => SetValue(IsCancelingAvailableProperty, value);
        }
    }
}
