/*
 * Derives an internal HMI page view model whose project name parameter address always returns
 * null, because it has no initializer.
 */
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation.ControlModuleHmiPageViewModel;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
	class DesignerControlModuleHmiPageViewModel : ControlModuleHmiPageViewModel
	{
		protected override ParameterAddress ProjectNameParameterAddress { get; }
	}
}
