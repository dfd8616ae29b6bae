/*
 * Code-behind for a WPF user control that only loads its XAML-defined content.
 */
using System.Windows.Controls;

namespace Zallevia.ToolSuite.Tool.ToolViews
{
	public partial class ItemDetailView : UserControl
	{
		public ItemDetailView()
		{
			InitializeComponent();
		}
	}
}
