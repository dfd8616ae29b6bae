/*
 * Builds the debug tool context menu, which the PageViewModelType attribute links to
 * DebugToolContextMenuViewModel. Its constructor calls
 * ApplicationResourceManager.LoadApplicationResources on the control before InitializeComponent,
 * so those resources are already loaded when the XAML content is built.
 */
using System.Windows;
using System.Windows.Controls;
using Zallevia.Theme;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.BusinessLogic.ProtocolStack.Managing;
using Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG;

namespace Zallevia.Tool.Drives.UIBase.Views.DEBUG
{
	/// <summary> 
	/// Interaction logic for DebugToolContextMenu.xaml 
	/// </summary> 
	[PageViewModelType(typeof(DebugToolContextMenuViewModel))]
	public partial class DebugToolContextMenu : BaseToolContextMenu
	{
		public DebugToolContextMenu()
		{
			ApplicationResourceManager.LoadApplicationResources(this);
			InitializeComponent();
		}
	}

}
