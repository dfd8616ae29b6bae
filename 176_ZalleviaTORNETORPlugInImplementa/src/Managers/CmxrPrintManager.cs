/*
 * Fills the runtime variables that a printout reads, just before printing. BeforePrint writes gear
 * ratio texts for each configured main, wrist and auxiliary axis, works out which program list
 * rows are active and how many there are, and copies the option card count. All values are read
 * from and written to global parameters through the shared ServiceProvider, so the printout shows
 * the configuration as it stands at print time.
 */
using System.Globalization;

using Zallevia.EditorSDK;

using Constants = Zallevia.TORNETOR.PlugInImplementation.CMXR.Core.Constants;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers
{
	public class CmxrPrintManager : Zallevia.TORNETOR.PlugInBase.PrintManager
	{
		#region Overrides

		/// <summary>
		/// Updates the runtime variables used by the printout.
		/// </summary>
		protected override void BeforePrint()
		{
			// Each step reads configuration parameters and writes only its own runtime variables,
			// so none of the three calls depends on another's results.
			SetupGearRatioTexts();
			UpdateProgramActiveList();
			UpdateNumberOfOptionCards();
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Formats each ratio as the numerator, a spaced colon and the denominator in the current
		/// culture, so a numerator of 5 and a denominator of 1 give "5 : 1". No division takes
		/// place, so a denominator of 0 is printed as it is.
		/// </summary>
		private void SetupGearRatioTexts()
		{
			uint mainAxisCount = Constants.Params.Cmxr.Handling.KinematicAxesCount.GetValue(ServiceProvider);
			// Only the first mainAxisCount entries are rewritten; texts for axes beyond the
			// configured count keep whatever they held before.
			for (int i = 0; i < mainAxisCount; i++)
			{
				int numInt = Constants.Params.Cmxr.AxisLink.MainAxes[i].GearRatioInternal.Numerator.GetValue(ServiceProvider);
				int denInt = Constants.Params.Cmxr.AxisLink.MainAxes[i].GearRatioInternal.Denominator.GetValue(ServiceProvider);
				Constants.Params.Runtime.GearRatioTexts.MainAxes[i].Internal.SetValue(ServiceProvider, string.Format(CultureInfo.CurrentCulture, "{0} : {1}", numInt, denInt));
				int numExt = Constants.Params.Cmxr.AxisLink.MainAxes[i].GearRatioExternal.Numerator.GetValue(ServiceProvider);
				int denExt = Constants.Params.Cmxr.AxisLink.MainAxes[i].GearRatioExternal.Denominator.GetValue(ServiceProvider);
				Constants.Params.Runtime.GearRatioTexts.MainAxes[i].External.SetValue(ServiceProvider, string.Format(CultureInfo.CurrentCulture, "{0} : {1}", numExt, denExt));
			}
			uint wristAxesCount = Constants.Params.Cmxr.Handling.WristAxesCount.GetValue(ServiceProvider);
			for (int i = 0; i < wristAxesCount; i++)
			{
				int num = Constants.Params.Cmxr.AxisLink.WristAxes[i].GearRatioInternal.Numerator.GetValue(ServiceProvider);
				int den = Constants.Params.Cmxr.AxisLink.WristAxes[i].GearRatioInternal.Denominator.GetValue(ServiceProvider);
				Constants.Params.Runtime.GearRatioTexts.WristAxes[i].Internal.SetValue(ServiceProvider, string.Format(CultureInfo.CurrentCulture, "{0} : {1}", num, den));
				num = Constants.Params.Cmxr.AxisLink.WristAxes[i].GearRatioExternal.Numerator.GetValue(ServiceProvider);
				den = Constants.Params.Cmxr.AxisLink.WristAxes[i].GearRatioExternal.Denominator.GetValue(ServiceProvider);
				Constants.Params.Runtime.GearRatioTexts.WristAxes[i].External.SetValue(ServiceProvider, string.Format(CultureInfo.CurrentCulture, "{0} : {1}", num, den));
			}
			uint auxAxesCount = Constants.Params.Cmxr.Handling.AuxiliaryAxesCount.GetValue(ServiceProvider);
			for (int i = 0; i < auxAxesCount; i++)
			{
				int num = Constants.Params.Cmxr.AxisLink.AuxiliaryAxes[i].GearRatioInternal.Numerator.GetValue(ServiceProvider);
				int den = Constants.Params.Cmxr.AxisLink.AuxiliaryAxes[i].GearRatioInternal.Denominator.GetValue(ServiceProvider);
				Constants.Params.Runtime.GearRatioTexts.AuxiliaryAxes[i].Internal.SetValue(ServiceProvider, string.Format(CultureInfo.CurrentCulture, "{0} : {1}", num, den));
				num = Constants.Params.Cmxr.AxisLink.AuxiliaryAxes[i].GearRatioExternal.Numerator.GetValue(ServiceProvider);
				den = Constants.Params.Cmxr.AxisLink.AuxiliaryAxes[i].GearRatioExternal.Denominator.GetValue(ServiceProvider);
				Constants.Params.Runtime.GearRatioTexts.AuxiliaryAxes[i].External.SetValue(ServiceProvider, string.Format(CultureInfo.CurrentCulture, "{0} : {1}", num, den));
			}
		}

		private void UpdateProgramActiveList()
		{
			// Clearing every entry first means rows past the end of the program list print as
			// inactive instead of keeping stale flags.
			foreach (Constants.Params.InnerTypeRuntime.InnerTypeProgramActiveList.InnerTypeEntry programActiveEntry in Constants.Params.Runtime.ProgramActiveList.GetEnumerator(ServiceProvider))
			{
				programActiveEntry.Active.SetValue(ServiceProvider, false);
			}
			int count = 0;
			for (int i = 0; i < Constants.Params.Cmxr.ProgramList.GetCount(ServiceProvider); i++)
			{
				Constants.Params.InnerTypeCmxr.InnerTypeProgramList.InnerTypeEntry programEntry = Constants.Params.Cmxr.ProgramList[i];
				// A program counts as active when its project name variable is non-null and
				// non-empty: with names "A", "" and "B", the flags become true, false, true and
				// the table count is 2.
				string projectName = ServiceProvider.GlobalVariables[programEntry.ProjectName.Fullname].Value.StringValue;
				bool active = projectName != null && projectName.Length > 0;
				Constants.Params.Runtime.ProgramActiveList[i].Active.SetValue(ServiceProvider, active);
				if (active)
					count++;
			}
			Constants.Params.Runtime.ProgramTableCount.SetValue(ServiceProvider, count);
		}

		private void UpdateNumberOfOptionCards()
		{
			int optionCardCount = Constants.Params.Cmxr.Configuration.OptionCards.GetCount(ServiceProvider);
			Constants.Params.Runtime.NumberOfOptionCards.SetValue(ServiceProvider, optionCardCount);
		}

		#endregion
	}
}
