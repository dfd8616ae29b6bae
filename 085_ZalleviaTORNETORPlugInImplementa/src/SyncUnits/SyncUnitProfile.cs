/*
 * Represents one row of the controller's profile list as a synchronisation unit with eight
 * synchronised values: velocity, acceleration, deceleration, jerk percentage, start during
 * positioning, course program time, start delay and final velocity. Each value uses the same
 * download, monitor-read and monitor-freeze actions, and the unit turns on both ShowDetails and
 * ShowDifferencesOnly. The title is a translated profile number, and this class leaves the value
 * getters to the base class.
 */
using System;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.SyncUnits
{
    public class SyncUnitProfile : AxisSynchronisationUnit
    {
        /// <summary>
        /// Index into ProfileList, used in the constructor and for the title; it must be a valid
        /// index for that list.
        /// </summary>
        private readonly int _row;
        public SyncUnitProfile(IEditorServiceProvider serviceProvider, int row)
            : base(String.Empty)
        {
            // The unit types follow the kind of variable. Both velocities use the velocity unit,
            // and acceleration and deceleration use the acceleration unit, both looked up by
            // AxisIndex. Jerk uses the fixed "Percent" unit, course program time and start delay
            // use "Time", and the start-during-positioning flag has an empty unit.
            AddSynchronizedVariables(new SynchronizedVariable(
                        TranslationsAccessor.GetTranslations(serviceProvider).ProfileDialogVelocity.ID,
                        ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.Controller.PositionTable.ProfileList[row].Velocity.FullName,
                        UnitTypeManager.GetVelocityUnitType(AxisIndex),
                        SyncAction.Downloadable | SyncAction.MonitorRead | SyncAction.MonitorFreeze),
                new SynchronizedVariable(
                        TranslationsAccessor.GetTranslations(serviceProvider).ProfileDialogAcceleration.ID,
                        ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.Controller.PositionTable.ProfileList[row].Acceleration.FullName,
                        UnitTypeManager.GetAccelerationUnitType(AxisIndex),
                        SyncAction.Downloadable | SyncAction.MonitorRead | SyncAction.MonitorFreeze),
                new SynchronizedVariable(
                        TranslationsAccessor.GetTranslations(serviceProvider).ProfileDialogDeceleration.ID,
                        ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.Controller.PositionTable.ProfileList[row].Deceleration.FullName,
                        UnitTypeManager.GetAccelerationUnitType(AxisIndex),
                        SyncAction.Downloadable | SyncAction.MonitorRead | SyncAction.MonitorFreeze),
                new SynchronizedVariable(
                        TranslationsAccessor.GetTranslations(serviceProvider).ProfileDialogJerk.ID,
                        ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.Controller.PositionTable.ProfileList[row].Jerk.Percentage.FullName,
                        "Percent",
                        SyncAction.Downloadable | SyncAction.MonitorRead | SyncAction.MonitorFreeze),
                new SynchronizedVariable(
                        TranslationsAccessor.GetTranslations(serviceProvider).ProfileDialogStartDuringPositioning.ID,
                        ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.Controller.PositionTable.ProfileList[row].StartDuringPositioning.FullName,
                        String.Empty,
                        SyncAction.Downloadable | SyncAction.MonitorRead | SyncAction.MonitorFreeze),
                new SynchronizedVariable(
                        TranslationsAccessor.GetTranslations(serviceProvider).ProfileDialogTime.ID,
                        ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.Controller.PositionTable.ProfileList[row].CourseProgramTime.FullName,
                        "Time",
                        SyncAction.Downloadable | SyncAction.MonitorRead | SyncAction.MonitorFreeze),
                new SynchronizedVariable(
                        TranslationsAccessor.GetTranslations(serviceProvider).ProfileDialogStartDelay.ID,
                        ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.Controller.PositionTable.ProfileList[row].StartDelay.FullName,
                        "Time",
                        SyncAction.Downloadable | SyncAction.MonitorRead | SyncAction.MonitorFreeze),
                new SynchronizedVariable(
                        TranslationsAccessor.GetTranslations(serviceProvider).ProfileDialogFinalVelocity.ID,
                        ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.Controller.PositionTable.ProfileList[row].FinalVelocity.FullName,
                        UnitTypeManager.GetVelocityUnitType(AxisIndex),
                        SyncAction.Downloadable | SyncAction.MonitorRead | SyncAction.MonitorFreeze)
                );

            _row = row;

            ShowDetails = true;
            // Set in addition to ShowDetails; SyncUnitPosition sets only ShowDetails.
            ShowDifferencesOnly = true;
        }

        public override string GetTranslation(DrivesPlugin plugin)
        {
            if (plugin == null) throw new ArgumentNullException(nameof(plugin));
            // The table comes from plugin.DataManager cast to CmmxBaseDataManager; any other type
            // throws InvalidCastException.
            var translationTable = ((CmmxBaseDataManager)plugin.DataManager).Translations;
            var translatedMsg = translationTable.SyncDialogProfileNr.TranslatedMsg;

            // The row is passed unchanged, so row 3 fills the first placeholder with 3, whereas
            // SyncUnitPosition adds one.
            return string.Format(translatedMsg, _row);
        }
    }
}
