using System;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes
{
	/// <summary>
	/// A SyncUnit for the DiagnosisConfiguration
	/// </summary>
	public class SyncUnitDiagnosisConfiguration : SynchronisationUnit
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
		/// Initializes a new instance of the SyncUnitDiagnosisConfiguration class.
		/// </summary>
		/// <param name="serviceProvider">Service Provider</param>
		/// <param name="axisIndex">AxisIndex</param>
		/// <param name="index">Index</param>
		public SyncUnitDiagnosisConfiguration(IEditorServiceProvider serviceProvider, int axisIndex, int index) : base("", null)
		{
			// The indices are kept so GetTranslation can read the fault entry's name later.
			m_index = index;
			m_axisIndex = axisIndex;		
			SynchronizedVariable[] variableList = new SynchronizedVariable[1];
			
			// A single variable syncing the IsWarning flag of this fault configuration entry,
			// captioned with the warning caption.
			variableList[0] = new SynchronizedVariable(
				TranslationsAccessor.GetTranslations(serviceProvider).OptionsDiagnosisConfigurationWarningCaption.ID,
				ParamsAccessor.GetParams(serviceProvider).CMAX.Axis[axisIndex].OptionsData.Diagnosis.DiagnosisFaultConfigurationList[index].IsWarning.FullName,
				null,
				SyncAction.Activate);
			
			AddSynchronizedVariables(variableList);
	
			// Details are shown so the single warning-or-fault setting is listed in the dialog.
			ShowDetails = true;
		}
	
		/// <summary>
		/// This method returns the translation for the SyncUnit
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
			// The name is read from the live global variables, so the label follows the project's
			// current entry name.
			ICMAXVarsT cmaxVars = ParamsAccessor.GetParams(plugin.DrivesDataManager.GlobalVariables);
			string name = cmaxVars.CMAX.Axis[m_axisIndex].OptionsData.Diagnosis.DiagnosisFaultConfigurationList[m_index].Name.TextValue;
			// The colon is appended so the label is followed by the value in the dialog list.
			return plugin.DataManager.TransTable.Translate(name) + ":";
		}

		/// <summary>
		/// Returns a value of the Variable to display in the SyncDialog
		/// </summary>
		/// <param name="plugin">DrivesPlugin holding the variables</param>
		/// <returns>Formatted String of the variable's value for the SyncDialogs ListBox</returns>
		public override string GetDeviceValue(DrivesPlugin plugin)
		{
			// The base value is a translated boolean; it is replaced by a warning or fault
			// caption.
			return GetMySyncDialogBoolValue(base.GetDeviceValue(plugin), plugin);
		}

		/// <summary>
		/// Returns a value of the Variable to display in the SyncDialog
		/// </summary>
		/// <param name="plugin">DrivesPlugin holding the variables</param>
		/// <returns>Formatted String of the variable's value for the SyncDialogs ListBox</returns>
		public override string GetDisplayValue(DrivesPlugin plugin)
		{
			return GetMySyncDialogBoolValue(base.GetDisplayValue(plugin), plugin);
		}
		
		/// <summary>
		/// Get bool value from my sync dialog
		/// </summary>
		/// <param name="baseValue">baseValue</param>
		/// <param name="plugin">The DrivesPlugin holding the variables</param>
		/// <returns>formatted string of the variable's value for the SyncDialogue ListBox</returns>
		public string GetMySyncDialogBoolValue(string baseValue, DrivesPlugin plugin)
		{
			string displayValue = baseValue;
			CMAXTranslationTable translations = TranslationsAccessor.GetTranslations(plugin.DrivesDataManager);
			// Only the translated true text maps to Warning; every other value, including an empty
			// one, is shown as Fault.
			if (baseValue == plugin.DataManager.TransTable.Translate(translations.SyncDialogBoolValueTrue.ID))
			{
				displayValue = translations.OptionsDiagnosisConfigurationWarningCaption.TranslatedMsg;
			}
			else
			{
				displayValue = translations.OptionsDiagnosisConfigurationFaultCaption.TranslatedMsg;
			}
			return displayValue;
		}
	}
}
