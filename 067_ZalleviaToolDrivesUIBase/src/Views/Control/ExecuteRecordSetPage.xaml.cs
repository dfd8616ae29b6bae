using System.Windows.Input;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.Control;

namespace Zallevia.Tool.Drives.UIBase.Views.Control
{
    /// <inheritdoc cref="IToolPage" />
    [PageViewModelType(typeof(ExecuteRecordSetPageViewModel))]
    public partial class ExecuteRecordSetPage : ControlPage
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="ExecuteRecordSetPage"/> class.
        /// </summary>
        public ExecuteRecordSetPage()
        {
            InitializeComponent();
        }

        /// <summary>
        ///     On double click.
        /// </summary>
        /// <param name="sender"> The sender. </param>
        /// <param name="e"> The <see cref="MouseButtonEventArgs"/> instance containing the event data. </param>
        private void OnDoubleClick(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }
    }
}
