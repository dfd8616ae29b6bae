/*
 * Ties one position switch, picked by index, to the synchronisation mechanism of its base class.
 * The constructor registers four variable names, Active, Low, High and InvertSignal, in that
 * order. Both getters rely on that order when they read positions 0 to 3 back through
 * GetSynchronizedVariables. GetDeviceValue looks the names up in GlobalVariablesClone and
 * GetDisplayValue looks them up in GlobalVariables; each joins the four string values with commas,
 * so the two results share one format.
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
    /// SynchronizationUnit for Position Switches
    /// </summary> 
    public class SynchronizationUnitPositionSwitch : SynchronisationUnit
    {
        #region Constructor Region

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parameters">ICMMPASVarsT (interface provides control and monitoring variables) reference</param>
        /// <param name="translationKey">The translation key of the file</param>
        /// <param name="index">the index</param>
        public SynchronizationUnitPositionSwitch(ICMMPASVarsT parameters, string translationKey, int index)
            : base(translationKey)
        {
            // The array order is the contract with both getters, which index the registered list
            // by position, so adding, removing or reordering an entry here means changing both
            // concatenations too. index must select an existing entry of PositionSwitches, and a
            // null parameters fails with a NullReferenceException at the first access.
            AddSynchronizedVariables(new SynchronizedVariable[] 
            {
                new SynchronizedVariable(parameters.CmmpAs.Controller.IOConfiguration.PositionTrigger.PositionSwitches[index].Active.FullName),
                new SynchronizedVariable(parameters.CmmpAs.Controller.IOConfiguration.PositionTrigger.PositionSwitches[index].Low.FullName),
                new SynchronizedVariable(parameters.CmmpAs.Controller.IOConfiguration.PositionTrigger.PositionSwitches[index].High.FullName),
                new SynchronizedVariable(parameters.CmmpAs.Controller.IOConfiguration.PositionTrigger.PositionSwitches[index].InvertSignal.FullName)
            });

            ShowDetails = true;
        }

        #endregion Constructor Region

        #region Public Methods Region

        /// <summary>
        /// Gets a Value from the specified device.
        /// </summary>
        /// <param name="plugin">The plugin to access.</param>
        /// <returns>a string that describes "Position Switches"</returns>
        public override string GetDeviceValue(Zallevia.TORNETOR.PlugInBase.Drives.DrivesPlugin plugin)
        {
            // Fails fast with the parameter name instead of a NullReferenceException inside the
            // long concatenation below.
            if ( plugin == null )
            {
                throw new ArgumentNullException("plugin");
            }

            // Holds the four variables from the constructor, where positions 0 to 3 are Active,
            // Low, High and InvertSignal.
            SynchronizedVariable[] synchronizedVariables = GetSynchronizedVariables();
            // Joins the values with no spaces, for example Active "1", Low "100", High "250" and
            // InvertSignal "0" give "1,100,250,0"; the values are inserted as they are.
            return (plugin.DrivesDataManager.GlobalVariablesClone[synchronizedVariables[0].VariableName].Value.StringValue +
                "," +
                plugin.DrivesDataManager.GlobalVariablesClone[synchronizedVariables[1].VariableName].Value.StringValue +
                "," +
                plugin.DrivesDataManager.GlobalVariablesClone[synchronizedVariables[2].VariableName].Value.StringValue +
                "," +
                plugin.DrivesDataManager.GlobalVariablesClone[synchronizedVariables[3].VariableName].Value.StringValue);

            
        }
        

        /// <summary>
        /// Gets a Value shown to user.
        /// </summary>
        /// <param name="plugin">The plugin to access.</param>
        /// <returns>a string that describes "Position Switches"</returns>
        public override string GetDisplayValue(Zallevia.TORNETOR.PlugInBase.Drives.DrivesPlugin plugin)
        {
            if ( plugin == null )
            {
                throw new ArgumentNullException("plugin");
            }

            SynchronizedVariable[] synchronizedVariables = GetSynchronizedVariables();
            // Uses the same lookup and format as GetDeviceValue, but against GlobalVariables
            // rather than GlobalVariablesClone, so the two strings line up field by field.
            return (plugin.DrivesDataManager.GlobalVariables[synchronizedVariables[0].VariableName].Value.StringValue +
                "," +
                plugin.DrivesDataManager.GlobalVariables[synchronizedVariables[1].VariableName].Value.StringValue +
                "," +
                plugin.DrivesDataManager.GlobalVariables[synchronizedVariables[2].VariableName].Value.StringValue +
                "," +
                plugin.DrivesDataManager.GlobalVariables[synchronizedVariables[3].VariableName].Value.StringValue);
            
            
        }

        #endregion Public Methods Region
    }
}
