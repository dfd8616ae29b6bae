// The diagnosis options page adds one per fault filter, as it adds a SyncUnitDiagnosisEventFilter per event filter; it
// is that sibling for the fault filter list.
using System;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes
{
	/// <summary>
	/// A SyncUnit for a diagnosis fault filter
	/// </summary>
	public class SyncUnitDiagnosisFaultFilter : SynchronisationUnit
	{
		/// <summary>
		/// AxisIndex
		/// </summary>
		private readonly int m_axisIndex;
		
		/// <summary>
		/// Index
		/// </summary>
		private readonly int m_index;
		
		/// <summary>
		/// Initializes a new instance of the SyncUnitDiagnosisFaultFilter class.
		/// </summary>
		/// <param name="serviceProvider">ServiceProvider</param>
		/// <param name="axisIndex">the axisIndex</param>
		/// <param name="index">Index</param>
		public SyncUnitDiagnosisFaultFilter(IEditorServiceProvider serviceProvider, int axisIndex, int index) : base("", null)
		{
			// The indices are kept so GetTranslation can read the fault filter's name later.
			m_index = index;
			m_axisIndex = axisIndex;		
			SynchronizedVariable[] variableList = new SynchronizedVariable[1];
			
			// A single variable syncing the Status of this fault filter entry, captioned with the
			// status caption.
			variableList[0] = new SynchronizedVariable(
				TranslationsAccessor.GetTranslations(serviceProvider).OptionsDiagnosisConfigurationStatusCaption.ID,
				ParamsAccessor.GetParams(serviceProvider).CMAX.Axis[axisIndex].OptionsData.Diagnosis.DiagnosisFaultFilterList[index].Status.FullName,
				null,
				SyncAction.Activate);
			
			AddSynchronizedVariables(variableList);
	
			// Details are shown so the status is listed in the dialog.
			ShowDetails = true;
		}
	
		/// <summary>
		/// This methods returns the translation for the SyncUnit
		/// </summary>
		/// <param name="plugin">DrivesPlugin which contains the translations</param>
		/// <returns>Formatted String for display in the Synchronize Dialog representing the Unit</returns>
		/// <exception cref="ArgumentNullException">is thrown if the parameter plugin is null</exception>
		public override string GetTranslation(DrivesPlugin plugin)
		{
			if (null == plugin)
			{
				throw new ArgumentNullException("plugin");
			}
			// The data manager is cast to a service provider to look up the parameters; the name
			// comes from the current entry.
			string name = ParamsAccessor.GetParams((IEditorServiceProvider)plugin.DrivesDataManager).CMAX.Axis[m_axisIndex].OptionsData.Diagnosis.DiagnosisFaultFilterList[m_index].Name.TextValue;
			// The colon is appended so the label is followed by the value in the dialog list.
			return plugin.DataManager.TransTable.Translate(name) + ":";
		}
	}
}
