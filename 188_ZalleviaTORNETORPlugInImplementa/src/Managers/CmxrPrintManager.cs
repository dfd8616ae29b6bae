/*
 * Before printing, this manager fills display values into the variable set: a readable "numerator
 * : denominator" text for every main, wrist and auxiliary axis gear ratio, one active flag per
 * program table row plus a count of active rows, and the number of configured option cards. Every
 * value is read from and written back to the variables returned by VariableAccess.GetVariables.
 */
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Exchange;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Project;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;
using System.Globalization;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Communication.CodesysAccess;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationExchange;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers;
using Zallevia.TORNETOR.PlugInBase.Dialogs;


namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers
{
    /// <summary>
    /// Manager class for Cmxr print handling
    /// </summary>
    public class CmxrPrintManager : PrintManager
    {
        /// <summary>
        /// Each read calls VariableAccess.GetVariables again with the inherited ServiceProvider, so
        /// every use below fetches the variable set anew.
        /// </summary>
        public ICMXRC2VarsT Params
        {
            get
            {
                return VariableAccess.GetVariables(ServiceProvider);
            }
        }

		/// <summary>
		/// The three steps write to separate variables and none reads what another writes, so their
		/// order does not change the result.
		/// </summary>
		protected override void BeforePrint()
		{
			SetupGearRatioTexts();
			UpdateProgramActiveList();
            UpdateNumberOfOptionCards();
		}

		private void SetupGearRatioTexts()
		{
			foreach (CMXRC2VarsT.ITypeAxisParametersT mainAxis in Params.Cmxr.AxisLink.MainAxes)
				GenerateReadableGearFactor(mainAxis.GearRatio);
			foreach (CMXRC2VarsT.ITypeAxisParametersT wristAxis in Params.Cmxr.AxisLink.WristAxes)
				GenerateReadableGearFactor(wristAxis.GearRatio);
			foreach (CMXRC2VarsT.ITypeAxisParametersT auxAxis in Params.Cmxr.AxisLink.AuxiliaryAxes)
				GenerateReadableGearFactor(auxAxis.GearRatio);
		}

		/// <summary>
		/// The text is rebuilt from Numerator and Denominator on every print. For example,
		/// numerator 3 and denominator 50 give "3 : 50", with the numbers formatted in the current
		/// culture.
		/// </summary>
		private static void GenerateReadableGearFactor(CMXRC2VarsT.ITypeGearRatioT gearRatio)
		{
			gearRatio.ReadableFactor.Value = string.Format(CultureInfo.CurrentCulture, "{0} : {1}", gearRatio.Numerator.Value, gearRatio.Denominator.Value);
		}

        private void UpdateProgramActiveList()
        {
            // Every flag is cleared first, so any ProgramActiveList entry at an index past the end
            // of ProgramList stays false and keeps no flag from an earlier print.
            foreach (CMXRC2VarsT.RuntimeT.ProgramActiveListT.IEntryT entry in Params.Runtime.ProgramActiveList)
            {
                entry.Active.Value = false;
            }

            int activeEntries = 0;
            // ProgramActiveList is indexed by the same position as ProgramList, so flag i always
            // describes program row i.
            for (int i = 0; i < Params.Cmxr.ProgramList.GetCount(); i++)
            {
                CMXRC2VarsT.CmxrT.ProgramListT.IEntryT programListEntry = Params.Cmxr.ProgramList[i];
                string projectName = programListEntry.ProjectName.Value;

                // A row counts as active when its project name is neither null nor empty. For
                // example, names "A", "", "B" and null give flags true, false, true, false and a
                // ProgramTableCount of 2.
                bool isActive = !string.IsNullOrEmpty(projectName);
                Params.Runtime.ProgramActiveList[i].Active.Value = isActive;
                if (isActive)
                {
                    activeEntries++;
                }
            }

            Params.Runtime.ProgramTableCount.Value = activeEntries;
        }

        private void UpdateNumberOfOptionCards()
        {
            int numberOfOptionCards = Params.Cmxr.Configuration.OptionCards.GetCount();
            Params.Runtime.NumberOfOptionCards.Value = numberOfOptionCards;
        }
    }
}
