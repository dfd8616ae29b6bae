/*
 * Provides the Rockwell L5X export page. It widens the base rule for offering an options view to
 * any component that has connectors of the AP connection type. Export hands the components of the
 * selected rows to an L5XExportWorkflow.
 */
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.Tool.ToolToToolContractAgreements;
using Zallevia.ToolSuite.ViewModels.Projects;
using Zallevia.SuiteUI.Contract;
using System.Collections.Generic;
using System.Linq;
using Connector = Zallevia.ComponentData.Connector;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Export
{
	internal class L5XExportViewModel : ExportViewModelBase
	{
		public L5XExportViewModel(SystemInstances systemInstances, BackstageViewModel backstageViewModel)
			: base(Resources.Suite_L5XInfo, SerializationDescriptor.RockwellL5X, systemInstances, backstageViewModel)
		{
			base.AutomationId = BackstageAutomationIds.ExportL5XId;
		}

		public override bool IsOptionsViewSupported(SuiteComponent component)
		{
			// A null component never gets an options view, and the connector lookup below is not
			// reached.
			if (component == null)
			{
				return false;
			}
			// The connectors are queried with a null first argument, filtered by the AP connection
			// type id, before the base check runs.
			IEnumerable<Connector> connectors = component.GetConnectors(null, ConnectionTypes.ApConnectionTypeId);
			// Any such connector enables the options view even when the base rules reject the
			// component; Any is evaluated only if the base check returns false.
			return base.IsOptionsViewSupported(component) || connectors.Any();
		}

		protected override void Export()
		{
			IToolServiceLocator toolServiceLocator = _systemInstances.Get<IToolServiceLocator>();
			SuiteComponent[] components = base.SelectedComponents.Select((ComponentListItemViewModel vm) => vm.Component).ToArray();
			L5XExportWorkflow l5XExportWorkflow = new L5XExportWorkflow(_systemInstances.ProjectManager, toolServiceLocator, components);
			// The workflow task is not awaited; its exceptions go to ApplyExceptionHandler and the
			// command returns immediately.
			l5XExportWorkflow.ExecuteAsync().ApplyExceptionHandler();
		}
	}
}
