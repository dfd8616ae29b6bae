/*
 * Decides which groups of already configured data must be reset when the user changes a given
 * setting, and which translation keys describe those groups for display. The constructor fills two
 * fixed tables: one from each changing item to its ordered list of affected reset groups, and one
 * from each reset group to a translation key. Queries merge the groups for one or more changes
 * without duplicates in first-seen order, and drop some of them by the control profile and bus
 * protocol read from global variables at call time. The key lookups map that list onto strings in
 * the same order.
 */
using Zallevia.Common;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers
{
    using System.Collections.Generic;

    public class AskUserMatrix
    {
        /// <summary>
        /// Held for the whole lifetime: the constructor uses its TransTable once, and filtered
        /// queries read GlobalVariables through Params.
        /// </summary>
        private readonly IEditorServiceProvider _serviceProvider;

        /// <summary>
        /// Built only in the constructor; each value list keeps registration order, which becomes
        /// the order of query results, and is never handed out directly.
        /// </summary>
        private readonly Dictionary<ChangingItems, List<ResetDataItems>> _affectedResetDataItems =
            new Dictionary<ChangingItems, List<ResetDataItems>>();

        /// <summary>
        /// Reset group to translation key; lookups throw KeyNotFoundException for a group with no
        /// entry.
        /// </summary>
        private readonly Dictionary<ResetDataItems, string> _resetDataTranslations =
            new Dictionary<ResetDataItems, string>();

        /// <summary>
        /// Cast on every access, and reached only when a query meets a MotorOperationModeOperated
        /// change or a DirectMode group, so a wrong GlobalVariables type surfaces there as
        /// InvalidCastException, not at construction.
        /// </summary>
        protected ICMMOBaseVarsT Params
        {
            get
            {
                // get the dedicated plugin parameter class from variables
                return (ICMMOBaseVarsT)_serviceProvider.GlobalVariables;
            }
        }

        /// <summary>
        /// All registrations run here and use Dictionary.Add, so registering the same changing item
        /// or reset group twice throws ArgumentException and aborts construction.
        /// </summary>
        public AskUserMatrix(IEditorServiceProvider sP)
        {
            _serviceProvider = sP;

            // Each call maps one change to the reset groups it invalidates, and the order given is
            // the order callers receive. For example, asking for Controller and BusProtocol
            // together yields Limits, MotorData, Axis, ErrorManagement, Fieldbus, with the second
            // ErrorManagement skipped as a duplicate.
            RegisterAffectedResetDataItems(
                ChangingItems.Controller,
                ResetDataItems.Limits,
                ResetDataItems.MotorData,
                ResetDataItems.Axis,
                ResetDataItems.ErrorManagement);

            // The only change that resets ApplicationData. When the bus protocol is DIO its
            // DirectMode entry is dropped at query time, so eight of these nine groups are
            // returned.
            RegisterAffectedResetDataItems(
                ChangingItems.Motor,
                ResetDataItems.Limits,
                ResetDataItems.ApplicationData,
                ResetDataItems.MotorData,
                ResetDataItems.Axis,
                ResetDataItems.ClosedLoopSettings,
                ResetDataItems.Homing,
                ResetDataItems.TraceConfiguration,
                ResetDataItems.RecordTableDefaults,
                ResetDataItems.DirectMode);

            RegisterAffectedResetDataItems(
                ChangingItems.MotorGear,
                ResetDataItems.Limits,
                ResetDataItems.MotorData,
                ResetDataItems.Axis,
                ResetDataItems.ClosedLoopSettings,
                ResetDataItems.Homing);

            //kind of CANOpen bus communication
            RegisterAffectedResetDataItems(
                ChangingItems.BusProtocol,
                ResetDataItems.Fieldbus,
                ResetDataItems.ErrorManagement);

            //CANOpen -> DIO
            RegisterAffectedResetDataItems(
                ChangingItems.BusProtocolToDio,
                ResetDataItems.RecordTableMinimizeCmmo);

            //DIO -> CANOpen
            RegisterAffectedResetDataItems(
                ChangingItems.BusProtocolFromDio,
                ResetDataItems.RecordTableEnlargeCmmo);

            // The only change that resets PolarityInverse; like Motor, it loses DirectMode under
            // the DIO bus protocol.
            RegisterAffectedResetDataItems(
                ChangingItems.Axis,
                ResetDataItems.Limits,
                ResetDataItems.MotorData,
                ResetDataItems.Axis,
                ResetDataItems.PolarityInverse,
                ResetDataItems.ClosedLoopSettings,
                ResetDataItems.Homing,
                ResetDataItems.JogMode,
                ResetDataItems.RecordTableDefaults,
                ResetDataItems.DirectMode);

            // DirectMode, listed here and for Motor, Axis and CanOpenProfile, is dropped from
            // every result while the bus protocol is DIO, whichever change brought it in.
            RegisterAffectedResetDataItems(
                ChangingItems.WorkingStroke,
                ResetDataItems.Limits,
                ResetDataItems.Axis,
                ResetDataItems.ClosedLoopSettings,
                ResetDataItems.Measurements,
                ResetDataItems.Homing,
                ResetDataItems.RecordTableDefaults,
                ResetDataItems.DirectMode);

            RegisterAffectedResetDataItems(
                ChangingItems.FeedConstant,
                ResetDataItems.Limits,
                ResetDataItems.MotorData,
                ResetDataItems.Axis,
                ResetDataItems.ClosedLoopSettings);

            RegisterAffectedResetDataItems(
                ChangingItems.ExternalGear,
                ResetDataItems.Limits,
                ResetDataItems.MotorData,
                ResetDataItems.Axis,
                ResetDataItems.ClosedLoopSettings,
                ResetDataItems.Homing,
                ResetDataItems.JogMode);

            RegisterAffectedResetDataItems(
                ChangingItems.MountingKit,
                ResetDataItems.Axis,
                ResetDataItems.ClosedLoopSettings,
                ResetDataItems.Homing,
                ResetDataItems.JogMode);

            RegisterAffectedResetDataItems(
                ChangingItems.AsymmetricRampGenerator,
                ResetDataItems.AsymmetricRampGenerator);

            // Each comparator change (force, position, time, velocity) also resets
            // RecordSequenceCondition, so several comparator changes together return that group
            // once.
            RegisterAffectedResetDataItems(
                ChangingItems.ForceComparator,
                ResetDataItems.ForceComparator,
                ResetDataItems.RecordSequenceCondition);

            RegisterAffectedResetDataItems(
                ChangingItems.PositionComparator,
                ResetDataItems.PositionComparator,
                ResetDataItems.RecordSequenceCondition);

            RegisterAffectedResetDataItems(
                ChangingItems.RecordSequence,
                ResetDataItems.RecordSequence);

            RegisterAffectedResetDataItems(
                ChangingItems.TimeComparator,
                ResetDataItems.TimeComparator,
                ResetDataItems.RecordSequenceCondition);

            RegisterAffectedResetDataItems(
                ChangingItems.VelocityComparator,
                ResetDataItems.VelocityComparator,
                ResetDataItems.RecordSequenceCondition);

            // The largest list, with eleven groups. Its ForceComparator and
            // RecordTableForceRecords are not filtered, because the valve-type filter applies only
            // to groups coming from MotorOperationModeOperated.
            RegisterAffectedResetDataItems(
                ChangingItems.ControlProfileValveType,
                ResetDataItems.DigitalIo,
                ResetDataItems.RecordSequence,
                ResetDataItems.RecordTableMinimizeCmmo,
                ResetDataItems.VelocityComparator,
                ResetDataItems.ForceComparator,
                ResetDataItems.TimeComparator,
                ResetDataItems.RecordTableDefaults,
                ResetDataItems.RecordTableForceRecords,
                ResetDataItems.RecordTableVelocityRecords,
                ResetDataItems.AsymmetricRampGenerator,
                ResetDataItems.ErrorManagement);

            RegisterAffectedResetDataItems(
                ChangingItems.ControlProfileBcd,
                ResetDataItems.DigitalIo,
                ResetDataItems.RecordTableEnlargeCmmo,
                ResetDataItems.AutomaticHoming,
                ResetDataItems.ErrorManagement);

            RegisterAffectedResetDataItems(
                ChangingItems.MotorOperationModeControlled,
                ResetDataItems.Homing,
                ResetDataItems.TraceConfiguration);

            // Under the valve-type control profile, ForceComparator and RecordTableForceRecords
            // are dropped from this list at query time, leaving ForceValuesDeactivation, Homing,
            // ClosedLoopSettings and TraceConfiguration.
            RegisterAffectedResetDataItems(
                ChangingItems.MotorOperationModeOperated,
                ResetDataItems.ForceComparator,
                ResetDataItems.ForceValuesDeactivation,
                ResetDataItems.Homing,
                ResetDataItems.ClosedLoopSettings,
                ResetDataItems.RecordTableForceRecords,
                ResetDataItems.TraceConfiguration);

            RegisterAffectedResetDataItems(
                ChangingItems.AxisInputs,
                ResetDataItems.Homing,
                ResetDataItems.TraceConfiguration);

            // Differs from HomingMethodDirection only by also resetting HomingDirection.
            RegisterAffectedResetDataItems(
                ChangingItems.HomingMethodTarget,
                ResetDataItems.Limits,
                ResetDataItems.HomingDirection,
                ResetDataItems.HomingSettings,
                ResetDataItems.Measurements);

            RegisterAffectedResetDataItems(
                ChangingItems.HomingMethodDirection,
                ResetDataItems.Limits,
                ResetDataItems.HomingSettings,
                ResetDataItems.Measurements);

            RegisterAffectedResetDataItems(
                ChangingItems.CanOpenProfile,
                ResetDataItems.AsymmetricRampGenerator,
                ResetDataItems.DirectMode);

            // Cast once here; if TransTable is another type the constructor throws
            // InvalidCastException after the change table is already filled, so no instance is
            // produced.
            var tt = (CMMOBaseTranslationTable)_serviceProvider.TransTable;

            // Stores each entry's ID string, read once now, rather than resolved text.
            RegisterResetDataTranslation(
                ResetDataItems.ApplicationData,
                tt.DialogAskUserDialogResetDataApplicationData.ID);
            RegisterResetDataTranslation(
                ResetDataItems.MotorData,
                tt.DialogAskUserDialogResetDataMotorData.ID);
            RegisterResetDataTranslation(
                ResetDataItems.ClosedLoopSettings,
                tt.DialogAskUserDialogResetDataClosedLoopSettings.ID);
            RegisterResetDataTranslation(
                ResetDataItems.Measurements,
                tt.DialogAskUserDialogResetDataMeasurements.ID);
            RegisterResetDataTranslation(
                ResetDataItems.Fieldbus,
                tt.DialogAskUserDialogResetDataFieldBus.ID);
            RegisterResetDataTranslation(
                ResetDataItems.DigitalIo,
                tt.DialogAskUserDialogResetDataDigitalIo.ID);
            RegisterResetDataTranslation(
                ResetDataItems.Axis,
                tt.DialogAskUserDialogResetDataAxis.ID);
            RegisterResetDataTranslation(
                ResetDataItems.Limits,
                tt.DialogAskUserDialogResetDataLimits.ID);
            RegisterResetDataTranslation(
                ResetDataItems.Homing,
                tt.DialogAskUserDialogResetDataHoming.ID);
            RegisterResetDataTranslation(
                ResetDataItems.JogMode,
                tt.DialogAskUserDialogResetDataJogMode.ID);
            RegisterResetDataTranslation(
                ResetDataItems.AsymmetricRampGenerator,
                tt.DialogAskUserDialogResetDataAsymmetricRampGenerator.ID);
            RegisterResetDataTranslation(
                ResetDataItems.PolarityInverse,
                tt.DialogAskUserDialogResetDataInverseRotationPolarity.ID);
            RegisterResetDataTranslation(
                ResetDataItems.ForceComparator,
                tt.DialogAskUserDialogResetDataForceComparator.ID);
            RegisterResetDataTranslation(
                ResetDataItems.PositionComparator,
                tt.DialogAskUserDialogResetDataPositionComparator.ID);
            RegisterResetDataTranslation(
                ResetDataItems.RecordSequence,
                tt.DialogAskUserDialogResetDataRecordSequence.ID);
            RegisterResetDataTranslation(
                ResetDataItems.TimeComparator,
                tt.DialogAskUserDialogResetDataTimeComparator.ID);
            RegisterResetDataTranslation(
                ResetDataItems.VelocityComparator,
                tt.DialogAskUserDialogResetDataVelocityComparator.ID);
            RegisterResetDataTranslation(
                ResetDataItems.RecordTableEnlargeCmmo,
                tt.DialogAskUserDialogResetDataRecordTableEnlargeCmmo.ID);
            RegisterResetDataTranslation(
                ResetDataItems.RecordTableMinimizeCmmo,
                tt.DialogAskUserDialogResetDataRecordTableMinimizeCmmo.ID);
            RegisterResetDataTranslation(
                ResetDataItems.RecordTableForceRecords,
                tt.DialogAskUserDialogResetDataRecordTableForceRecords.ID);
            RegisterResetDataTranslation(
                ResetDataItems.RecordTableVelocityRecords,
                tt.DialogAskUserDialogResetDataRecordTableVelocityRecords.ID);
            RegisterResetDataTranslation(
                ResetDataItems.RecordTableMaxForce,
                tt.DialogAskUserDialogResetDataRecordTableMaxForce.ID);
            RegisterResetDataTranslation(
                ResetDataItems.ForceValuesDeactivation,
                tt.DialogAskUserDialogResetDataForceValueDeactivation.ID);
            RegisterResetDataTranslation(
                ResetDataItems.TraceConfiguration,
                tt.DialogAskUserDialogResetDataTraceConfiguration.ID);
            RegisterResetDataTranslation(
                ResetDataItems.AutomaticHoming,
                tt.DialogAskUserDialogResetDataAutomaticHoming.ID);
            RegisterResetDataTranslation(
                ResetDataItems.RecordSequenceCondition,
                tt.DialogAskUserDialogResetDataRecordSequenceCondition.ID);
            RegisterResetDataTranslation(
                ResetDataItems.HomingDirection,
                tt.DialogAskUserDialogResetDataHomingDirection.ID);
            RegisterResetDataTranslation(
                ResetDataItems.HomingSettings,
                tt.DialogAskUserDialogResetDataHomingSettings.ID);
            RegisterResetDataTranslation(
                ResetDataItems.RecordTableDefaults,
                tt.DialogAskUserDialogResetDataRecordTableDefaults.ID);
            RegisterResetDataTranslation(
                ResetDataItems.DirectMode,
                tt.DialogAskUserDialogResetDataDirectMode.ID);
            RegisterResetDataTranslation(
                ResetDataItems.ErrorManagement,
                tt.DialogAskUserDialogResetDataErrorManagement.ID);
        }

        /// <summary>
        /// Direct lookup; throws KeyNotFoundException for a group without a registered key.
        /// </summary>
        public string GetResetDataTranslation(ResetDataItems item)
        {
            return _resetDataTranslations[item];
        }

        /// <summary>
        /// Wraps the single change in a list so both overloads share one filtering path.
        /// </summary>
        public List<ResetDataItems> GetAffectedResetDataItems(ChangingItems item)
        {
            return GetAffectedResetDataItems(new List<ChangingItems> { item });
        }

        /// <summary>
        /// Returns a new list on each call, so callers may change it without touching the table. An
        /// empty input gives an empty list, a change with no registration throws
        /// KeyNotFoundException, and repeating a change adds nothing.
        /// </summary>
        public List<ResetDataItems> GetAffectedResetDataItems(List<ChangingItems> items)
        {
            // use list instead of HashSet, because the list is used for display only
            var l = new List<ResetDataItems>();

            foreach (var item in items)
            {
                foreach (var resetDataItem in _affectedResetDataItems[item])
                {
                    // The duplicate check runs before the filters, so a group that a filter
                    // skipped for one change can still be added by a later change in the input.
                    if (l.Contains(resetDataItem))
                        continue;

                    // filter reset data for the valve type control profile
                    if (item == ChangingItems.MotorOperationModeOperated &&
                        Params.CmmoBase.Data.ApplicationData.ControlProfile.Value ==
                        CMMOBaseVarsT.ControlProfilesEnum.ValveType)
                    {
                        // Only these two groups are withheld, and only when they come from the
                        // operated motor mode change.
                        if (resetDataItem == ResetDataItems.ForceComparator ||
                            resetDataItem == ResetDataItems.RecordTableForceRecords)
                            continue;
                    }

                    // Applies to DirectMode from any change: under the DIO bus protocol it is
                    // never returned. Like the valve-type filter, the setting is read at call
                    // time, so results follow the current configuration.
                    if (resetDataItem == ResetDataItems.DirectMode && Params.CmmoBase.Data.Identification.BusProtocol.Value == CMMOBaseVarsT.BusProtocolsEnum.DIO)
                        continue;

                    // Appending keeps first-seen order across the input changes and their
                    // registered lists.
                    l.Add(resetDataItem);
                }
            }

            return l;
        }

        public List<string> GetAffectedResetDataTranslationKeys(ChangingItems item)
        {
            return GetAffectedResetDataTranslationKeys(new List<ChangingItems> { item });
        }

        /// <summary>
        /// Keys come out in the same order as the groups and with the same filtering, so position i
        /// of the result describes group i.
        /// </summary>
        public List<string> GetAffectedResetDataTranslationKeys(List<ChangingItems> items)
        {
            List<ResetDataItems> resetDataItems = GetAffectedResetDataItems(items);

            var l = new List<string>();
            foreach (var item in resetDataItems)
            {
                // Every group that the change table can produce has a key registered in the
                // constructor, so this lookup does not throw for registered changes.
                l.Add(_resetDataTranslations[item]);
            }

            return l;
        }

        private void RegisterResetDataTranslation(ResetDataItems resetData, string resetDataTranslationKey)
        {
            _resetDataTranslations.Add(resetData, resetDataTranslationKey);
        }

        private void RegisterAffectedResetDataItems(
            ChangingItems item,
            params ResetDataItems[] resetDataItems)
        {
            // Copies the params array into a new list, so each change owns its list.
            _affectedResetDataItems.Add(item, new List<ResetDataItems>(resetDataItems));
        }
    }
}
