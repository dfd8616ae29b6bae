/*
 * Sync unit for a gearbox panel: it registers the numerator and denominator variables for download
 * and shows them joined as a ratio. GetDeviceValue reads GlobalVariablesClone and GetDisplayValue
 * reads GlobalVariables. Both look each value up by the registered variable name.
 */
using System;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.SyncUnits
{
    public class SyncUnitGearBox : SynchronisationUnit
    {
        public SyncUnitGearBox(GearboxPanel gearbox)
            : base(gearbox.LabelTranslationKey)
        {
            if (gearbox == null)
            {
                throw new ArgumentNullException("gearbox");
            }
            // Order matters: index 0 must be the numerator and index 1 the denominator, since both
            // value methods read them by position.
            AddSynchronizedVariables(new SynchronizedVariable(gearbox.NumeratorValueVar, null, SyncAction.Download)
                                     , new SynchronizedVariable(gearbox.DenominatorValueVar, null, SyncAction.Download));
            ShowDetails = true;
        }

        public override string GetDeviceValue(DrivesPlugin plugin)
        {
            if (plugin == null)
            {
                throw new ArgumentNullException("plugin");
            }

            var synchronizedVariables = GetSynchronizedVariables();
            // Example: numerator 3 and denominator 1 give "3:1", built from each variable's
            // StringValue.
            return plugin.DrivesDataManager.GlobalVariablesClone[synchronizedVariables[0].VariableName].Value.StringValue
                   + ":" + plugin.DrivesDataManager.GlobalVariablesClone[synchronizedVariables[1].VariableName].Value.StringValue;
        }

        public override string GetDisplayValue(DrivesPlugin plugin)
        {
            if (plugin == null)
            {
                throw new ArgumentNullException("plugin");
            }

            var synchronizedVariables = GetSynchronizedVariables();
            return
                plugin.DrivesDataManager.GlobalVariables[synchronizedVariables[0].VariableName].Value.StringValue + ":"
                + plugin.DrivesDataManager.GlobalVariables[synchronizedVariables[1].VariableName].Value.StringValue;
        }
    }
}
