/*
 * A synchronisation unit pairs a gear ratio's numerator and denominator variables for download and
 * shows them as one "numerator:denominator" string. Either constructor registers the two variables
 * in that order, so both value getters rely on index 0 being the numerator and index 1 the
 * denominator. The device value is read from GlobalVariablesClone and the display value from
 * GlobalVariables, each looked up by variable name.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Communication.SynchronisationUnits
{
    using System;
    using System.Collections.Generic;
    using Zallevia.TORNETOR.PlugInBase.Drives;
    using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
    using Zallevia.TORNETOR.PlugInBase.Drives.Communication;


    [Obsolete("Use SynchronisationUnitGearReadOnly instead!")]
    public class SynchronisationUnitGearBox : SynchronisationUnit
    {
        /// <summary>
        /// Builds from a gearbox panel and takes the unit's label from the panel's translation key;
        /// neither variable gets a unit type.
        /// </summary>
        public SynchronisationUnitGearBox(GearboxPanel gearbox)
            : base(gearbox.LabelTranslationKey)
        {
            List<SynchronizedVariable> synchronizedVariables = new List<SynchronizedVariable>();

            synchronizedVariables.Add(new SynchronizedVariable(gearbox.NumeratorValueVar, null, SyncAction.Download));
            synchronizedVariables.Add(new SynchronizedVariable(gearbox.DenominatorValueVar, null, SyncAction.Download));

            AddSynchronizedVariables(synchronizedVariables.ToArray());

            ShowDetails = true;
        }

        /// <summary>
        /// Same registration for a plain gearbox object, with the label key supplied by the caller.
        /// </summary>
        public SynchronisationUnitGearBox(Gearbox gearbox, string translationKey)
            : base(translationKey)
        {
            List<SynchronizedVariable> synchronizedVariables = new List<SynchronizedVariable>();

            synchronizedVariables.Add(new SynchronizedVariable(gearbox.NumeratorValueVar, null, SyncAction.Download));
            synchronizedVariables.Add(new SynchronizedVariable(gearbox.DenominatorValueVar, null, SyncAction.Download));

            AddSynchronizedVariables(synchronizedVariables.ToArray());

            ShowDetails = true;
        }


        public override string GetDeviceValue(DrivesPlugin plugin)
        {
            if (plugin == null)
            {
                throw new ArgumentNullException("plugin");
            }

            var synchronizedVariables = GetSynchronizedVariables();

            // Joins the two string values found by name in GlobalVariablesClone, e.g. 3 and 1 give
            // "3:1".
            return plugin.DrivesDataManager.GlobalVariablesClone[synchronizedVariables[0].VariableName].Value.StringValue +
                    ":" +
                    plugin.DrivesDataManager.GlobalVariablesClone[synchronizedVariables[1].VariableName].Value.StringValue;
        }

        public override string GetDisplayValue(DrivesPlugin plugin)
        {
            if (plugin == null)
            {
                throw new ArgumentNullException("plugin");
            }

            var synchronizedVariables = GetSynchronizedVariables();

            // Same join as GetDeviceValue, but read from GlobalVariables instead of the clone.
            return plugin.DrivesDataManager.GlobalVariables[synchronizedVariables[0].VariableName].Value.StringValue +
                    ":" +
                    plugin.DrivesDataManager.GlobalVariables[synchronizedVariables[1].VariableName].Value.StringValue;
        }
    }
}
