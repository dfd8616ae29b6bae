/*
 * Provides the Siemens DB1500 export page; the base class lists the supported components, tracks
 * their selection and loads options views. Export collects the components of the selected rows and
 * hands them to a Db1500ExportWorkflow together with the project manager and the tool service
 * locator.
 */
using Zallevia.ComponentData.Contract;
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.ViewModels.Projects;
using System.Linq;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Export
{
	internal class Db1500ExportViewModel : ExportViewModelBase
	{
		public Db1500ExportViewModel(SystemInstances systemInstances, BackstageViewModel backstageViewModel)
			: base(Resources.Suite_SiemensDbInfo, SerializationDescriptor.SiemensDb1500, systemInstances, backstageViewModel)
		{
			base.AutomationId = BackstageAutomationIds.ExportAggregateId;
		}

		protected override void Export()
		{
			IToolServiceLocator toolServiceLocator = _systemInstances.Get<IToolServiceLocator>();
			SuiteComponent[] components = base.SelectedComponents.Select((ComponentListItemViewModel vm) => vm.Component).ToArray();
			Db1500ExportWorkflow db1500ExportWorkflow = new Db1500ExportWorkflow(_systemInstances.ProjectManager, toolServiceLocator, components);
			// The workflow task is not awaited, so the command returns at once; its exceptions go
			// to ApplyExceptionHandler.
			db1500ExportWorkflow.ExecuteAsync().ApplyExceptionHandler();
		}
	}
}
