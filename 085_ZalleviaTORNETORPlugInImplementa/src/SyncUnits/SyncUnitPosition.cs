/*
 * Represents one row of the controller's position table as a synchronisation unit. The row's mode,
 * position, profile and three course program fields are synchronised with download, monitor-read
 * and monitor-freeze actions, together with a hidden display-enable flag. The title is a
 * translated position number. Each value getter first checks that row's DisplayEnable flag and
 * returns "-" when it is off. Device values test the flag in ParamsClone, and display values test
 * it in Params.
 */
using System;

using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.SyncUnits
{
    public class SyncUnitPosition : AxisSynchronisationUnit
    {
        /// <summary>
        /// Zero-based index into PositionList, kept for the title and the flag checks; it must be a
        /// valid index for that list.
        /// </summary>
        private readonly int _row;

        /// <summary>
        /// The key passed to the base is empty, and the title comes from the GetTranslation
        /// override instead.
        /// </summary>
        public SyncUnitPosition(IEditorServiceProvider serviceProvider, int row)
            : base(String.Empty)
        {
            // Each visible entry pairs a translation ID with the row's variable full name, a unit
            // type and the sync actions. Only the position value carries a unit type, that of axis
            // 0; the others pass an empty string. The last entry is hidden and names only
            // DisplayEnable, which the getters below read.
            AddSynchronizedVariables(new SynchronizedVariable(
                        TranslationsAccessor.GetTranslations(serviceProvider).PositionDetailsPositionType.ID,
                        ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.Controller.PositionTable.PositionList[row].Mode.FullName,
                        String.Empty,
                        SyncAction.Downloadable | SyncAction.MonitorRead | SyncAction.MonitorFreeze),
                new SynchronizedVariable(
                        TranslationsAccessor.GetTranslations(serviceProvider).PositionDialogPosition.ID,
                        ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.Controller.PositionTable.PositionList[row].Position.FullName,
                        UnitTypeManager.GetPositionUnitType(0),
                        SyncAction.Downloadable | SyncAction.MonitorRead | SyncAction.MonitorFreeze),
                new SynchronizedVariable(
                        TranslationsAccessor.GetTranslations(serviceProvider).PositionDialogProfile.ID,
                        ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.Controller.PositionTable.PositionList[row].Profile.FullName,
                        String.Empty,
                        SyncAction.Downloadable | SyncAction.MonitorRead | SyncAction.MonitorFreeze),
                new SynchronizedVariable(
                        TranslationsAccessor.GetTranslations(serviceProvider).PositionDialogSequence.ID,
                        ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.Controller.PositionTable.PositionList[row].CourseProgramCommand.FullName,
                        String.Empty,
                        SyncAction.Downloadable | SyncAction.MonitorRead | SyncAction.MonitorFreeze),
                new SynchronizedVariable(
                        TranslationsAccessor.GetTranslations(serviceProvider).PositionDialogDestination.ID,
                        ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.Controller.PositionTable.PositionList[row].CourseProgramPosition.FullName,
                        String.Empty,
                        SyncAction.Downloadable | SyncAction.MonitorRead | SyncAction.MonitorFreeze),
                new SynchronizedVariable(
                        TranslationsAccessor.GetTranslations(serviceProvider).PositionDialogNext.ID,
                        ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.Controller.PositionTable.PositionList[row].CourseProgramNext.FullName,
                        String.Empty,
                        SyncAction.Downloadable | SyncAction.MonitorRead | SyncAction.MonitorFreeze),
                new HiddenSynchronizedVariable(
                        ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.Controller.PositionTable.PositionList[row].DisplayEnable.FullName)
                );

            _row = row;

            ShowDetails = true;
        }

        public override string GetTranslation(DrivesPlugin plugin)
        {
            if (plugin == null) throw new ArgumentNullException(nameof(plugin));
            // Translations come from plugin.DataManager, while the flag checks below use
            // plugin.DrivesDataManager; both are cast to CmmxBaseDataManager.
            var translationTable = ((CmmxBaseDataManager)plugin.DataManager).Translations;
            var translatedMsg = translationTable.SyncDialogPositionNr.TranslatedMsg;

            // The row is shown one-based, so row 0 fills the message's first placeholder with 1.
            return string.Format(translatedMsg, _row + 1);
        }

        public override string GetDeviceValue(DrivesPlugin plugin)
        {
            if (plugin == null) throw new ArgumentNullException(nameof(plugin));
            // Checks the flag in ParamsClone, the same source that GetDeviceValueDetails uses.
            if (((CmmxBaseDataManager)plugin.DrivesDataManager).ParamsClone.Cmmx.Axis.Controller.PositionTable.PositionList[_row].DisplayEnable.Value)
            {
                return base.GetDeviceValue(plugin);
            }
            else
            {
                // Placeholder returned when the row's display is disabled.
                return "-";
            }
        }

        public override string GetDisplayValue(DrivesPlugin plugin)
        {
            if (plugin == null) throw new ArgumentNullException(nameof(plugin));
            // Display values check Params rather than ParamsClone, so the device side and the
            // display side can disagree on whether a row shows.
            if (((CmmxBaseDataManager)plugin.DrivesDataManager).Params.Cmmx.Axis.Controller.PositionTable.PositionList[_row].DisplayEnable.Value)
            {
                return base.GetDisplayValue(plugin);
            }
            else
            {
                return "-";
            }
        }

        public override string GetDisplayValueDetails(DrivesPlugin plugin)
        {
            if (plugin == null) throw new ArgumentNullException(nameof(plugin));
            if (((CmmxBaseDataManager)plugin.DrivesDataManager).Params.Cmmx.Axis.Controller.PositionTable.PositionList[_row].DisplayEnable.Value)
            {
                return base.GetDisplayValueDetails(plugin);
            }
            else
            {
                return "-";
            }
        }

        public override string GetDeviceValueDetails(DrivesPlugin plugin)
        {
            if (plugin == null) throw new ArgumentNullException(nameof(plugin));
            // Mirrors the ParamsClone check in GetDeviceValue for the details text.
            if (((CmmxBaseDataManager)plugin.DrivesDataManager).ParamsClone.Cmmx.Axis.Controller.PositionTable.PositionList[_row].DisplayEnable.Value)
            {
                return base.GetDeviceValueDetails(plugin);
            }
            else
            {
                return "-";
            }
        }
    }
}
