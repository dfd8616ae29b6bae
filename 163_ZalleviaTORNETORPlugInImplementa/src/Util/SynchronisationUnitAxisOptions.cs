using System;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives;
using static Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util
{
    /// <summary>
    /// This class provides a syncunit for reading the value that is displayed in Setup.
    /// </summary>
    /// <remarks></remarks>
    public class SynchronisationUnitAxisOptions: SynchronisationUnit
    {
        /// <summary>
        /// Stores the translation table. The translations are read by <see cref="GetDisplayValue"/> or
		/// by <see cref="GetDeviceValue"/> to set the value as string via translation mechanism.
        /// </summary>
		private CMMOBaseTranslationTable Translations;
        /// <summary>
        /// Stores the global variables container.
        /// </summary>
        private ICMMOBaseVarsT Params;
        /// <summary>
        /// Stores the input 1 or 2.
        /// </summary>
        private int InputNumber;

        /// <summary>
        /// initializes the class using the transaltion table and the parameters enumeration
        /// </summary>
        /// <param name="translations">the translation table</param>
        /// <param name="parameters">the parameter enumeration</param>
        /// <param name="inputNumber">1 or 2 for defining the Input- page</param>
        /// <remarks></remarks>
        public SynchronisationUnitAxisOptions(CMMOBaseTranslationTable translations, ICMMOBaseVarsT parameters,
            int inputNumber)
            : base("", null)
        {
            // Translations also supplies the row label and the ID of the synchronised variable.
            Translations = translations;
            Params = parameters;
            // Expected to be 1 or 2. Any other value leaves syncVars[0] null here, but
            // GetTranslation still returns the general axis options label.
            InputNumber = inputNumber;

            //create the synchronized variables
            SynchronizedVariable[] syncVars = new SynchronizedVariable[1];
            // Each input page binds to its own SelectedType variable, so one instance covers
            // exactly one input.
            if (InputNumber == 1)
            {
                // AlwaysRefreshFromDevice tells the base class to read this value from the device
                // again each time.
                syncVars[0] = new SynchronizedVariable(Translations.ParameterPageAxisOptionsInput1.ID, Params.CmmoBase.Data.Axis.Options.Input1.SelectedType.FullName,
                    "Empty", SyncAction.AlwaysRefreshFromDevice);
            }
            else if (InputNumber == 2)
            {
                syncVars[0] = new SynchronizedVariable(Translations.ParameterPageAxisOptionsInput2.ID, Params.CmmoBase.Data.Axis.Options.Input2.SelectedType.FullName,
                    "Empty", SyncAction.AlwaysRefreshFromDevice);
            }
            // Must run before GetDeviceValue and GetDisplayValue, which both read
            // syncVars[0].VariableName.
            AddSynchronizedVariables(syncVars);

            //don't show details
            this.ShowDetails = false;
        }

        #region Synch-Unit abstract methods
        /// <summary>
        /// this function reads the value from the device.
        /// 
        /// The value is read from the device global vairable clone, 
        /// the decimal number is converted to a string that represents the LIO text and this string
        /// is shown in Setup.
        /// </summary>
        /// <returns>the current value displayed</returns>
        /// <remarks></remarks>
        public override string GetDeviceValue(DrivesPlugin plugin)
        {
            // Checked first because the data manager is reached through plugin right below.
            if (plugin == null)
            {
                throw new ArgumentNullException("plugin");
            }

			// Reads the clone, which holds the values as read from the device, while
			// GetDisplayValue reads the working global variables. Comparing the two shows a
			// difference.
			SynchronizedVariable[] syncVars = GetSynchronizedVariables();
			// The integer is cast to the enum without a range check; the description lookup gets
			// the raw number back.
			AxisOptionsInputSelectedTypeEnum selectedType = (AxisOptionsInputSelectedTypeEnum)
				plugin.DrivesDataManager.GlobalVariablesClone[syncVars[0].VariableName].Value.IntValue;

			string inputDescription = CmmoBaseLogic.GetAxisInputDescription((int)selectedType, Translations);

			return inputDescription;
        }

        /// <summary>
        /// this function reads the value from the device global variables.
        /// 
        /// The value is read from the device global vairables, 
        /// the decimal number is converted to a string that represents the LIO text and this string
        /// is shown in Setup.
        /// </summary>
        /// <returns>the value displayed in Setup</returns>
        /// <remarks></remarks>
        public override string GetDisplayValue(DrivesPlugin plugin)
        {
            // Same null check as GetDeviceValue so both sides fail the same way.
            if (plugin == null)
            {
                throw new ArgumentNullException("plugin");
            }

			SynchronizedVariable[] syncVars = GetSynchronizedVariables();
			AxisOptionsInputSelectedTypeEnum selectedType = (AxisOptionsInputSelectedTypeEnum)
				plugin.DrivesDataManager.GlobalVariables[syncVars[0].VariableName].Value.IntValue;

			string inputDescription = CmmoBaseLogic.GetAxisInputDescription((int)selectedType, Translations);

			return inputDescription;
        }
        
        /// <summary>
        /// this function defines the text on the left side of the row displayed in Setup for the unit.
        /// </summary>
        /// <param name="plugin">current plugin-instance is passed</param>
        /// <returns>the text on the left side of the row</returns>
        /// <remarks></remarks>
        public override string GetTranslation(DrivesPlugin plugin)
        {
            // Label text ends with ":" so it can stand as the left column of the Setup row.
            if (InputNumber == 1)
            {
                return Translations.ParameterPageAxisOptionsInput1.TranslatedMsg + ":";
            }
            else if (InputNumber == 2)
            {
                return Translations.ParameterPageAxisOptionsInput2.TranslatedMsg + ":";
            }
            else
            {
                return Translations.ParameterPageAxisOptions.TranslatedMsg + ":";
            }
        }
        #endregion

    }
}
