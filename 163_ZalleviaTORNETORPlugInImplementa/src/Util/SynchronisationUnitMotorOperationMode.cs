using System;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives;
using static Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util
{
    /// <summary>
    /// This class provides a syncunit for reading the value that is displayed in Setup.
    /// </summary>
    /// <remarks></remarks>
    public class SynchronisationUnitMotorOperationMode : SynchronisationUnit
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
        /// initializes the class using the transaltion table and the parameters enumeration
        /// </summary>
        /// <param name="translations">the translation table</param>
        /// <param name="parameters">the parameter enumeration</param>
        /// <remarks></remarks>
		public SynchronisationUnitMotorOperationMode(CMMOBaseTranslationTable translations, ICMMOBaseVarsT parameters)
            : base("", null)
        {
            // Translations supplies both the variable ID and the label used in GetTranslation.
            Translations = translations;
            Params = parameters;

            //create the synchronized variables
            SynchronizedVariable[] syncVars = new SynchronizedVariable[1];
			// One variable only, with no input number to choose from, unlike the axis options
			// unit.
			syncVars[0] = new SynchronizedVariable(Translations.ParameterPageMotorDataMotorOperationOperationMode.ID, Params.CmmoBase.Data.Motor.Operation.OperationMode.FullName,
				"Empty", SyncAction.AlwaysRefreshFromDevice);

			// Registers the variable so that the base class and both value getters can find it by
			// index 0.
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
            if (plugin == null)
            {
                throw new ArgumentNullException("plugin");
            }

			// The clone holds the values read from the device; GetDisplayValue reads the working
			// variables instead.
			SynchronizedVariable[] syncVars = GetSynchronizedVariables();

			// Cast without a range check, so a number not in the enum reaches the translation
			// lookup unchanged.
			MotorOperationModesEnum opMode = (MotorOperationModesEnum)
				plugin.DrivesDataManager.GlobalVariablesClone[syncVars[0].VariableName].Value.IntValue;

			// A new enum type object is built on every call only to get its translated entries.
			// Translations serves as the table.
			string translationText = (new MotorOperationModesT("T", new VariantFactory())).EnumEntries.GetTranslatedText((int)opMode, Translations);

			return translationText;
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
            // Checked before plugin.DrivesDataManager is used below.
            if (plugin == null)
            {
                throw new ArgumentNullException("plugin");
            }

			SynchronizedVariable[] syncVars = GetSynchronizedVariables();

			MotorOperationModesEnum opMode = (MotorOperationModesEnum)
				plugin.DrivesDataManager.GlobalVariables[syncVars[0].VariableName].Value.IntValue;

			string translationText = (new MotorOperationModesT("T", new VariantFactory())).EnumEntries.GetTranslatedText((int)opMode, Translations);

			return translationText;
        }

        /// <summary>
        /// this function defines the text on the left side of the row displayed in Setup for the unit.
        /// </summary>
        /// <param name="plugin">current plugin-instance is passed</param>
        /// <returns>the text on the left side of the row</returns>
        /// <remarks></remarks>
        public override string GetTranslation(DrivesPlugin plugin)
        {
			// Fixed label, since this unit always shows the motor operation mode.
			return Translations.ParameterPageMotorDataMotorOperationOperationMode.TranslatedMsg + ":";
        }
        #endregion

    }
}
