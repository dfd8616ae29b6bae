using System.Windows.Controls;

namespace Zallevia.SuiteFundamentals.Presentation.Views
{
    /// <summary>
    /// Standard implementation for a workspace consist of a title and one or more workspaces
    /// </summary>
    public partial class StandardWorkspaceView
    {
        public StandardWorkspaceView()
        {
            InitializeComponent();
        }
    }



}
