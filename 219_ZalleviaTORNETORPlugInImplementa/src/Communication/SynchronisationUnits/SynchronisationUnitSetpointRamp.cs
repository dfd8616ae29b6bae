/*
 * A synchronisation unit for a velocity or torque setpoint ramp downloads an enable flag, the ramp
 * connection setting and four acceleration and deceleration values, and builds a summary text for
 * them. Both constructors register the same six variables in the same order, and the getters skip
 * index 1 by position, so that order must be kept. The enable flag is also stored in a field and
 * checked first. When it is false, the summary is only the translated text for a false boolean.
 * Otherwise it lists the label and value of every variable except the connection setting.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Communication.SynchronisationUnits
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using TorqueSetpointRampT = CMMPASVarsT.CmmpAsT.ControllerT.IOConfigurationT.SetpointSelectorT.TorqueRegulationT.ISetpointRampT;
    using VelocitySetpointRampT = CMMPASVarsT.CmmpAsT.ControllerT.IOConfigurationT.SetpointSelectorT.VelocityRegulationT.ISetpointRampT;
    using Zallevia.EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInBase.Drives;
    using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
    using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Util;
    using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

    public class SynchronisationUnitSetpointRamp : SynchronisationUnit
    {
        /// <summary>
        /// Lets the getters look up the enable flag by full name in either variable collection
        /// without depending on its list index.
        /// </summary>
        private readonly BoolVar rampEnabled;

        /// <summary>
        /// Velocity-regulation variant; the base label key is the velocity control page ramp title.
        /// </summary>
        public SynchronisationUnitSetpointRamp(BoolVar rampEnabled,
                                               VelocitySetpointRampT setpointRamp, string unitType)
            : base("CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector.VelocityControlPage.Text.SetpointRampTitle")
        {
            List<SynchronizedVariable> synchronizedVariables = new List<SynchronizedVariable>();

            synchronizedVariables.Add(new SynchronizedVariable(rampEnabled.FullName, null, SyncAction.Download));
            // Index 1, the connection type, which both summaries skip.
            synchronizedVariables.Add(new SynchronizedVariable(setpointRamp.RampConnections.FullName, null, SyncAction.Download));
            // The four ramp values carry the caller's unit type and use DownloadDisplayed, unlike
            // the plain Download of the first two entries.
            synchronizedVariables.Add(new SynchronizedVariable(setpointRamp.PositiveAcceleration.FullName, unitType, SyncAction.DownloadDisplayed));
            synchronizedVariables.Add(new SynchronizedVariable(setpointRamp.PositiveDeceleration.FullName, unitType, SyncAction.DownloadDisplayed));
            synchronizedVariables.Add(new SynchronizedVariable(setpointRamp.NegativeAcceleration.FullName, unitType, SyncAction.DownloadDisplayed));
            synchronizedVariables.Add(new SynchronizedVariable(setpointRamp.NegativeDeceleration.FullName, unitType, SyncAction.DownloadDisplayed));

            this.AddSynchronizedVariables(synchronizedVariables.ToArray());

            this.ShowDetails = true;

            this.rampEnabled = rampEnabled;
        }

        /// <summary>
        /// Torque-regulation variant with its own title key; it registers the same variables as the
        /// velocity constructor.
        /// </summary>
        public SynchronisationUnitSetpointRamp(
            BoolVar rampEnabled, 
            TorqueSetpointRampT setpointRamp, string unitType)
            : base("CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector.TorqueControlPage.Text.SetpointRampTitle")
        {
            List<SynchronizedVariable> synchronizedVariables = new List<SynchronizedVariable>();

            synchronizedVariables.Add(new SynchronizedVariable(rampEnabled.FullName, null, SyncAction.Download));
            synchronizedVariables.Add(new SynchronizedVariable(setpointRamp.RampConnections.FullName, null, SyncAction.Download));
            synchronizedVariables.Add(new SynchronizedVariable(setpointRamp.PositiveAcceleration.FullName, unitType, SyncAction.DownloadDisplayed));
            synchronizedVariables.Add(new SynchronizedVariable(setpointRamp.PositiveDeceleration.FullName, unitType, SyncAction.DownloadDisplayed));
            synchronizedVariables.Add(new SynchronizedVariable(setpointRamp.NegativeAcceleration.FullName, unitType, SyncAction.DownloadDisplayed));
            synchronizedVariables.Add(new SynchronizedVariable(setpointRamp.NegativeDeceleration.FullName, unitType, SyncAction.DownloadDisplayed));

            this.AddSynchronizedVariables(synchronizedVariables.ToArray());

            this.ShowDetails = true;

            this.rampEnabled = rampEnabled;
        }

        public override string GetDeviceValue(DrivesPlugin plugin)
        {
            if (plugin == null)
            {
                throw new ArgumentNullException("plugin");
            }

            // The flag in GlobalVariablesClone decides here, regardless of its value in
            // GlobalVariables.
            if (plugin.DrivesDataManager.GlobalVariablesClone[rampEnabled.FullName].Value.BoolValue)
            {
                StringBuilder displayValue = new StringBuilder();
                var synchronizedVariables = GetSynchronizedVariables();
                for (int index = 0; index < synchronizedVariables.Length; index++)
                {
                    // Skips by position; reordering the constructor lists would hide or show the
                    // wrong variable.
                    if (index == 1)
                    {
                        // ignore connections type
                        continue;
                    }

                    var varValue = synchronizedVariables[index].GetDeviceValue(plugin);
                    // A separator goes only between entries, so there is no leading comma.
                    if (displayValue.Length > 0)
                    {
                        displayValue.Append(", ");
                    }
                    // Label and value are concatenated directly, so any spacing must come from the
                    // translation; the entries are index 0 (the flag itself) and indexes 2 to 5.
                    displayValue.Append(synchronizedVariables[index].GetTranslation(plugin) + varValue);
                }

                return displayValue.ToString();
            }

            // With the flag off, no ramp values are listed, only the translated false text.
            return TranslationsAccessor.GetTranslations(plugin.DataManager).SyncDialogBoolValueFalse.TranslatedMsg;
        }

        public override string GetDisplayValue(DrivesPlugin plugin)
        {
            if (plugin == null)
            {
                throw new ArgumentNullException("plugin");
            }

            // Same summary as GetDeviceValue, but the flag is read from GlobalVariables and each
            // entry uses its display value.
            if (plugin.DrivesDataManager.GlobalVariables[rampEnabled.FullName].Value.BoolValue)
            {
                StringBuilder displayValue = new StringBuilder();
                var synchronizedVariables = GetSynchronizedVariables();
                
                for (int index = 0; index < synchronizedVariables.Length; index++)
                {
                    if (index == 1)
                    {
                        // ignore connections type
                        continue;
                    }
                    
                    var varValue = synchronizedVariables[index].GetDisplayValue(plugin);
                    if (displayValue.Length > 0)
                    {
                        displayValue.Append(", ");
                    }
                    displayValue.Append(synchronizedVariables[index].GetTranslation(plugin) + varValue);
                }

                return displayValue.ToString();
            }

            return TranslationsAccessor.GetTranslations(plugin.DataManager).SyncDialogBoolValueFalse.TranslatedMsg;
        }
    }
}
