using System;
using Zallevia.Plugin.IOLink.Interfaces.Diagnosis;
using Zallevia.Plugin.IOLink.Interfaces.NeedyStuff;

namespace Zallevia.Plugin.IOLink.UI.ToolBarMenus
{
	public partial class DiagnosisToolbarMenuViewModel : INeedDiagnosisManager
	{
		public Func<IDiagnosisManager> DiagnosisManager { get; set; }

		/// <summary>
		/// Acknowledges every diagnosis message of the device; the device state page lists what the device still reports.
		/// </summary>
		private void AcknowledgeAll()
		{
			DiagnosisManager?.Invoke()?.AcknowledgeAll();
		}
	}
}
