/*
 * Builds the top-level Export entry of the project backstage, grouping the L5X, PCK, DB1500 and
 * archive export pages with the first of them as primary item. Each time the user navigates to it,
 * it records a telemetry event and syncs the CODESYS export page with whether a CODESYS instance
 * is available. The page is appended when CODESYS is present and removed when it is not, so the
 * sub-item list follows the current state on every visit.
 */
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.ViewModels.Backstage.SaveAs;
using Zallevia.Theme.Icons;
using System.Collections.ObjectModel;
using System.Linq;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Export
{
	public class ExportMultiItemViewModel : MultiItemViewModel
	{
		private readonly SystemInstances _systemInstances;

		public ExportMultiItemViewModel(SystemInstances systemInstances, ProjectBackstageViewModel backstageViewModel)
		{
			_systemInstances = systemInstances;
			base.BackstageViewModel = backstageViewModel;
			// Sub-items change on navigation, so animations are turned off for this group.
			base.UseAnimations = false;
			base.Caption = Resources.Suite_Export;
			base.AutomationId = BackstageAutomationIds.ExportId;
			base.Icon = ControlIcons.GetIcon("upload2");
			base.SubItems = new ObservableCollection<BackstageItemViewModel>
			{
				new L5XExportViewModel(systemInstances, backstageViewModel),
				new PckExportViewModel(systemInstances, backstageViewModel),
				new Db1500ExportViewModel(systemInstances, backstageViewModel),
				new ArchiveViewModel(systemInstances, backstageViewModel)
			};
			base.PrimaryItem = base.SubItems.First();
		}

		public override void OnNavigateToItem()
		{
			// The telemetry manager is optional; without one no event is recorded.
			_systemInstances.TelemetryManager?.TrackEvent(TelemetryNames.BackstageItemExport);
			base.OnNavigateToItem();
			// Looking the page up by automation id keeps at most one CODESYS page in the list
			// across repeated visits.
			BackstageItemViewModel backstageItemViewModel = base.SubItems.FirstOrDefault((BackstageItemViewModel x) => x.AutomationId == BackstageAutomationIds.ExportCodesysId);
			if (_systemInstances.CodesysManager.GetCoDeSys() != null)
			{
				if (backstageItemViewModel == null)
				{
					// A new page is appended to the end, after the fixed pages, and is built fresh
					// each time CODESYS becomes available again.
					base.SubItems.Add(new CodesysExportViewModel(_systemInstances, base.BackstageViewModel));
				}
			}
			else if (backstageItemViewModel != null)
			{
				base.SubItems.Remove(backstageItemViewModel);
			}
		}
	}
}
