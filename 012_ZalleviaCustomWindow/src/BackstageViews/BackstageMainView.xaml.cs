using System.Windows.Controls;

namespace Zallevia.CustomWindow.BackstageViews
{
    /// <summary>
    /// The backstage: its entries on the left (an entry that is a button runs its command when chosen), the chosen
    /// entry's page beside them (a multi-entry page lists its sub-entries), the command that closes the backstage.
    /// </summary>
    public partial class BackstageMainView : UserControl
    {
        public BackstageMainView()
        {
            InitializeComponent();
        }
    }
}
