using System.Windows.Controls;

namespace Zallevia.Tool.Drives.UIBase.Controls
{
	/// <summary>
	/// Interaction logic for WaitPageFrame.xaml
	/// </summary>
	public partial class WaitPageFrame : ContentControl
	{
		public WaitPageFrame()
		{
			// Builds the XAML content, which holds a nested ContentControl named InnerControl.
			InitializeComponent();
		}
	}
}
