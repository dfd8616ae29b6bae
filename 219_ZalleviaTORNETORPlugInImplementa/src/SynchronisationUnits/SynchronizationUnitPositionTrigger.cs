/*
 * Ties one position trigger, picked by index, to the base class's synchronisation. It registers
 * eight variable names taken from that trigger's own PositionSwitches and RotorPositionSwitches
 * lists, then reports them as one comma-separated string. Unlike the single-switch units, it syncs
 * each list entry's FullName itself rather than fields such as Active or Low. GetDeviceValue reads
 * the names from GlobalVariablesClone and GetDisplayValue reads them from GlobalVariables, both in
 * registration order, so the two strings have the same eight fields.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;

using Zallevia.Common;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;

#endregion Using Directives

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.SynchronisationUnits
{
    /// <summary>
    /// SynchronizationUnit for Position Triggers
    /// </summary>
    public class SynchronizationUnitPositionTrigger : SynchronisationUnit
    {
        #region Constructor Region

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parameters">ICMMPASVarsT reference</param>
        /// <param name="translationKey">The translation key of the file</param>
        /// <param name="index">the index</param>
        public SynchronizationUnitPositionTrigger(ICMMPASVarsT parameters, string translationKey, int index)
            : base(translationKey)
        {
            // Positions 0 to 3 take the trigger's PositionSwitches entries and positions 4 to 7
            // take its RotorPositionSwitches entries. Both getters read exactly these eight
            // positions, so the order here and the hard-coded indexes there must change together.
            // Triggers[index] has to exist, and each of its two lists needs at least four entries,
            // since indexes 0 to 3 are fixed.
            AddSynchronizedVariables(new SynchronizedVariable[]
            {
                new SynchronizedVariable(parameters.CmmpAs.Controller.IOConfiguration.PositionTrigger.Triggers[index].PositionSwitches[0].FullName),
                new SynchronizedVariable(parameters.CmmpAs.Controller.IOConfiguration.PositionTrigger.Triggers[index].PositionSwitches[1].FullName),
                new SynchronizedVariable(parameters.CmmpAs.Controller.IOConfiguration.PositionTrigger.Triggers[index].PositionSwitches[2].FullName),
                new SynchronizedVariable(parameters.CmmpAs.Controller.IOConfiguration.PositionTrigger.Triggers[index].PositionSwitches[3].FullName),
                new SynchronizedVariable(parameters.CmmpAs.Controller.IOConfiguration.PositionTrigger.Triggers[index].RotorPositionSwitches[0].FullName),
                new SynchronizedVariable(parameters.CmmpAs.Controller.IOConfiguration.PositionTrigger.Triggers[index].RotorPositionSwitches[1].FullName),
                new SynchronizedVariable(parameters.CmmpAs.Controller.IOConfiguration.PositionTrigger.Triggers[index].RotorPositionSwitches[2].FullName),
                new SynchronizedVariable(parameters.CmmpAs.Controller.IOConfiguration.PositionTrigger.Triggers[index].RotorPositionSwitches[3].FullName)
            });

            ShowDetails = true;
        }

        #endregion Constructor Region

        #region Public Methods Region

        /// <summary>
        /// Gets a Value from the specified device.
        /// </summary>
        /// <param name="plugin">The plugin to access.</param>
        /// <returns>a string that describes "Position Triggers which is sent to the device</returns>
        public override string GetDeviceValue(Zallevia.TORNETOR.PlugInBase.Drives.DrivesPlugin plugin)
        {
            // Checked before the lookups, so a null plugin surfaces as an ArgumentNullException
            // naming the parameter.
            if ( plugin == null )
            {
                throw new ArgumentNullException("plugin");
            }

            
            // This is the list filled in the constructor; the concatenation below assumes it has
            // at least eight entries in that order.
            SynchronizedVariable[] synchronizedVariables = GetSynchronizedVariables();
            // Builds eight fields in registration order, for example position-switch values
            // "1","0","0","1" and rotor values "0","0","1","0" give "1,0,0,1,0,0,1,0", with no
            // trailing comma and the values inserted unchanged.
            return (plugin.DrivesDataManager.GlobalVariablesClone[synchronizedVariables[0].VariableName].Value.StringValue +
                "," +
                plugin.DrivesDataManager.GlobalVariablesClone[synchronizedVariables[1].VariableName].Value.StringValue +
                "," +
                plugin.DrivesDataManager.GlobalVariablesClone[synchronizedVariables[2].VariableName].Value.StringValue +
                "," +
                plugin.DrivesDataManager.GlobalVariablesClone[synchronizedVariables[3].VariableName].Value.StringValue +
                "," +
                plugin.DrivesDataManager.GlobalVariablesClone[synchronizedVariables[4].VariableName].Value.StringValue +
                "," +
                plugin.DrivesDataManager.GlobalVariablesClone[synchronizedVariables[5].VariableName].Value.StringValue +
                "," +
                plugin.DrivesDataManager.GlobalVariablesClone[synchronizedVariables[6].VariableName].Value.StringValue +
                "," +
                plugin.DrivesDataManager.GlobalVariablesClone[synchronizedVariables[7].VariableName].Value.StringValue);
        }


        /// <summary>
        /// Gets a Value shown to user.
        /// </summary>
        /// <param name="plugin">The plugin to access.</param>
        /// <returns>a string that describes the "Position Triggers"</returns>
        public override string GetDisplayValue(Zallevia.TORNETOR.PlugInBase.Drives.DrivesPlugin plugin)
        {
            if ( plugin == null )
            {
                throw new ArgumentNullException("plugin");
            }


            // Reads the same eight positions as GetDeviceValue; only the source dictionary
            // differs.
            SynchronizedVariable[] synchronizedVariables = GetSynchronizedVariables();
            // Reads GlobalVariables instead of GlobalVariablesClone while producing the same field
            // order, so a field at a given position refers to the same entry in both strings.
            return (plugin.DrivesDataManager.GlobalVariables[synchronizedVariables[0].VariableName].Value.StringValue +
                "," +
                plugin.DrivesDataManager.GlobalVariables[synchronizedVariables[1].VariableName].Value.StringValue +
                "," +
                plugin.DrivesDataManager.GlobalVariables[synchronizedVariables[2].VariableName].Value.StringValue +
                "," +
                plugin.DrivesDataManager.GlobalVariables[synchronizedVariables[3].VariableName].Value.StringValue +
                "," +
                plugin.DrivesDataManager.GlobalVariables[synchronizedVariables[4].VariableName].Value.StringValue +
                "," +
                plugin.DrivesDataManager.GlobalVariables[synchronizedVariables[5].VariableName].Value.StringValue +
                "," +
                plugin.DrivesDataManager.GlobalVariables[synchronizedVariables[6].VariableName].Value.StringValue +
                "," +
                plugin.DrivesDataManager.GlobalVariables[synchronizedVariables[7].VariableName].Value.StringValue);

        }

        #endregion Public Methods Region
    }
}
