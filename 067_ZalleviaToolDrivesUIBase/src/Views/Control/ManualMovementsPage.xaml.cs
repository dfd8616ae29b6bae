using System.Windows;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.Control;

namespace Zallevia.Tool.Drives.UIBase.Views.Control
{
    /// <inheritdoc cref="IToolPage" />
    [PageViewModelType(typeof(ManualMovementsPageViewModel))]
    public partial class ManualMovementsPage : ControlPage
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="ManualMovementsPage"/> class.
        /// </summary>
        public ManualMovementsPage()
        {
            InitializeComponent();
        }

        /// <summary>
        ///     Framework element on size changed.
        /// </summary>
        /// <param name="sender"> The sender. </param>
        /// <param name="e"> The <see cref="SizeChangedEventArgs" /> instance containing the event data. </param>
        private void FrameworkElement_OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
        }
    }
}
