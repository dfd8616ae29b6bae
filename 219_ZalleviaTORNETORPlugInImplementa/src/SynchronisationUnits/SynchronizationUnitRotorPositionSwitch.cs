/*
 * Ties one rotor position switch, picked by index from the PositionTrigger's RotorPositionSwitches
 * list, to the base class's synchronisation. It mirrors the position-switch unit: the constructor
 * registers Active, Low, High and InvertSignal in that order, and both getters join the four
 * looked-up string values with commas. GetDeviceValue takes them from GlobalVariablesClone and
 * GetDisplayValue takes them from GlobalVariables, so only the source differs.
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
    /// SynchronizationUnit for Rotor Position Switches
    /// </summary>
    public class SynchronizationUnitRotorPositionSwitch : SynchronisationUnit
    {
        #region Constructor Region

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parameters">ICMMPASVarsT (interface provides control and monitoring variables) reference</param>
        /// <param name="translationKey">THe translation key of the file</param>
        /// <param name="index">the index</param>
        public SynchronizationUnitRotorPositionSwitch(ICMMPASVarsT parameters, string translationKey, int index)
            : base(translationKey)
        {
            // The order here fixes the positions 0 to 3 that both getters read. index must name an
            // existing entry in RotorPositionSwitches, and parameters must not be null because it
            // is dereferenced at once.
            AddSynchronizedVariables(new SynchronizedVariable[] 
            {
                new SynchronizedVariable(parameters.CmmpAs.Controller.IOConfiguration.PositionTrigger.RotorPositionSwitches[index].Active.FullName),
                new SynchronizedVariable(parameters.CmmpAs.Controller.IOConfiguration.PositionTrigger.RotorPositionSwitches[index].Low.FullName),
                new SynchronizedVariable(parameters.CmmpAs.Controller.IOConfiguration.PositionTrigger.RotorPositionSwitches[index].High.FullName),
                new SynchronizedVariable(parameters.CmmpAs.Controller.IOConfiguration.PositionTrigger.RotorPositionSwitches[index].InvertSignal.FullName)
            });

            ShowDetails = true;
        }

        #endregion Constructor Region

        #region Public Methods Region

        /// <summary>
        /// Gets a Value from the specified device.
        /// </summary>
        /// <param name="plugin">The plugin to access.</param>
        /// <returns>a string that describes "RotorPosition"</returns>
        public override string GetDeviceValue(Zallevia.TORNETOR.PlugInBase.Drives.DrivesPlugin plugin)
        {
            // Rejects a null plugin before any dictionary access, with the parameter name in the
            // exception.
            if ( plugin == null )
            {
                throw new ArgumentNullException("plugin");
            }

            // These are the four variables registered by the constructor, in Active, Low, High,
            // InvertSignal order.
            SynchronizedVariable[] synchronizedVariables = GetSynchronizedVariables();

            // For example Active "1", Low "-500", High "500" and InvertSignal "1" yield
            // "1,-500,500,1"; the values go in unchanged with a bare comma between them.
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
        /// <returns>a string that describes "RotorPosition"</returns>
        public override string GetDisplayValue(Zallevia.TORNETOR.PlugInBase.Drives.DrivesPlugin plugin)
        {
            if ( plugin == null )
            {
                throw new ArgumentNullException("plugin");
            }

            SynchronizedVariable[] synchronizedVariables = GetSynchronizedVariables();
            // Uses the same four positions and format as GetDeviceValue, looked up in
            // GlobalVariables instead of GlobalVariablesClone.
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
