/*
 * Groups the setpoint-selection ramp settings of the controller interface into one synchronisation
 * unit, titled by the ramps group translation. It synchronises the ramp-enabled flag, the ramp
 * connections and four acceleration and deceleration values, all downloadable and monitored. When
 * the ramp is enabled, the device and display values summarise the four rates as a comma-separated
 * list; otherwise they show the translated false text.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.SyncUnits
{
    public class SyncUnitSetpointRamp : AxisSynchronisationUnit
    {
        public SyncUnitSetpointRamp(IEditorServiceProvider serviceProvider)
            : base(TranslationsAccessor.GetTranslations(serviceProvider).InterfaceSetpointSelectionGroupRamps.ID)
        {
             // The order matters because the getters below index this list: 0 is RampEnabled, 1 is
             // RampConnections, and 2 to 5 are positive acceleration, positive deceleration,
             // negative acceleration and negative deceleration. The first two entries pass a null
             // unit type, and the rest pass the acceleration unit for AxisIndex.
             AddSynchronizedVariables(
                        new SynchronizedVariable(
                        ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.Controller.Interface.SetpointSelection.RampEnabled.FullName,
                        null,
                        SyncAction.Downloadable | SyncAction.MonitorRead | SyncAction.MonitorFreeze),
                    new SynchronizedVariable(
                        ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.Controller.Interface.SetpointSelection.RampConnections.FullName,
                        null,
                        SyncAction.Downloadable | SyncAction.MonitorRead | SyncAction.MonitorFreeze),
                    new SynchronizedVariable(
                        ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.Controller.Interface.SetpointSelection.PositiveAcceleration.FullName,
                        UnitTypeManager.GetAccelerationUnitType(AxisIndex),
                        SyncAction.Downloadable | SyncAction.MonitorRead | SyncAction.MonitorFreeze),
                    new SynchronizedVariable(
                        ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.Controller.Interface.SetpointSelection.PositiveDeceleration.FullName,
                        UnitTypeManager.GetAccelerationUnitType(AxisIndex),
                        SyncAction.Downloadable | SyncAction.MonitorRead | SyncAction.MonitorFreeze),
                    new SynchronizedVariable(
                        ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.Controller.Interface.SetpointSelection.NegativeAcceleration.FullName,
                        UnitTypeManager.GetAccelerationUnitType(AxisIndex),
                        SyncAction.Downloadable | SyncAction.MonitorRead | SyncAction.MonitorFreeze),
                    new SynchronizedVariable(
                        ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.Controller.Interface.SetpointSelection.NegativeDeceleration.FullName,
                        UnitTypeManager.GetAccelerationUnitType(AxisIndex),
                        SyncAction.Downloadable | SyncAction.MonitorRead | SyncAction.MonitorFreeze)
                        );

            ShowDetails = true;
        }

        public override string GetDeviceValue(DrivesPlugin plugin)
        {
            if (plugin == null) throw new ArgumentNullException(nameof(plugin));
            // The device value tests RampEnabled in ParamsClone; RampConnections at index 1 is not
            // part of the summary.
            if (((CmmxBaseDataManager)plugin.DrivesDataManager).ParamsClone.Cmmx.Axis.Controller.Interface.SetpointSelection.RampEnabled.Value)
            {
                var synchronizedVariables = GetSynchronizedVariables();
                // Joins indices 2 to 5 with ", ", so device values 100, 100, 200 and 200 give
                // "100, 100, 200, 200".
                return synchronizedVariables[2].GetDeviceValue(plugin)
                   + ", " + synchronizedVariables[3].GetDeviceValue(plugin)
                   + ", " + synchronizedVariables[4].GetDeviceValue(plugin)
                   + ", " + synchronizedVariables[5].GetDeviceValue(plugin);

            }
            else
            {
                var translationTable = ((CmmxBaseDataManager)plugin.DataManager).Translations;
                // With the ramp off, the rates are not listed, and the translated false text
                // stands for the whole unit.
                return translationTable.SyncDialogBoolValueFalse.TranslatedMsg;
            }
        }

        public override string GetDisplayValue(DrivesPlugin plugin)
        {
            if (plugin == null) throw new ArgumentNullException(nameof(plugin));
            // Display values test RampEnabled in Params rather than ParamsClone, so the device and
            // display getters can take different branches.
            if (((CmmxBaseDataManager)plugin.DrivesDataManager).Params.Cmmx.Axis.Controller.Interface.SetpointSelection.RampEnabled.Value)
            {
                var synchronizedVariables = GetSynchronizedVariables();
                return synchronizedVariables[2].GetDisplayValue(plugin)
                       + ", " + synchronizedVariables[3].GetDisplayValue(plugin)
                       + ", " + synchronizedVariables[4].GetDisplayValue(plugin)
                       + ", " + synchronizedVariables[5].GetDisplayValue(plugin);
            }
            else
            {
                var translationTable = ((CmmxBaseDataManager)plugin.DataManager).Translations;
                return translationTable.SyncDialogBoolValueFalse.TranslatedMsg;
            }
        }
    }
}
