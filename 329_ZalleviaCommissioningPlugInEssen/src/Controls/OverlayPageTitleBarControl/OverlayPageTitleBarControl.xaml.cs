using System.Diagnostics.CodeAnalysis;
using System.Windows;
using Zallevia.Commissioning.Common.UI.WPF.Controls;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Controls.OverlayPageTitleBarControl
{
    /// <summary>Interaction logic for OverlayPageTitleBarControl.xaml</summary>
    [ExcludeFromCodeCoverage]
    public partial class OverlayPageTitleBarControl : BaseControl
    {

        #region Public Members

        #region DependencyProperties

        /// <summary>The Property for <see cref="CancelCommand"/>.</summary>
        public static readonly DependencyProperty CancelCommandProperty = DependencyProperty.Register(
          "CancelCommand",
          typeof(RelayCommand),
          typeof(OverlayPageTitleBarControl),
          new PropertyMetadata(null));

        /// <summary>The Property for <see cref="OverlayPageTitle"/>.</summary>
        public static readonly DependencyProperty OverlayPageTitleProperty = DependencyProperty.Register(
          "OverlayPageTitle",
          typeof(string),
          typeof(OverlayPageTitleBarControl),
          new PropertyMetadata(string.Empty));

        #endregion DependencyProperties

        /// <summary>Initializes a new instance of OverlayPageTitleBarControl</summary>
        public OverlayPageTitleBarControl() => InitializeComponent();

        /// <summary>
        ///     The <see cref="RelayCommand"/> to execute when the 'Back' button is executed.
        /// </summary>
        public RelayCommand CancelCommand
        {
            // The cast takes no checks. Null comes back when nothing is set, since the metadata
            // default is null. A value of some other type set on the property would throw here.
            get => (RelayCommand)GetValue(CancelCommandProperty);
            set => SetValue(CancelCommandProperty, value);
        }

        /// <summary>
        ///     The title for this overlay.
        /// </summary>
        public string OverlayPageTitle
        {
            // The default is string.Empty, not null, so a bound title shows blank until it is set.
            get => (string)GetValue(OverlayPageTitleProperty);
            set => SetValue(OverlayPageTitleProperty, value);
        }

        #region Overrides of BaseControl

        /// <inheritdoc/>
        protected override void DisposeManaged()
        {
            // Clears the command after the base dispose runs, so any command-related state the
            // base still needs is set up before the link is dropped. Setting null also lets a
            // binding see the change.
            base.DisposeManaged();

            // Prepare dispose
            CancelCommand = null;
        }

        #endregion Overrides of BaseControl

        #endregion Public Members
    }
}
