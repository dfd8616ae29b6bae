/*
 * Looks up which reset data items are affected when a given setting changes, and the translation
 * key for each of those items. The constructor fills two dictionaries: one maps each changing item
 * to its affected reset items, and one maps each reset item to the ID of a translation table
 * entry. After construction the lookups only read from these dictionaries. A list of changing
 * items is merged into one list of reset items with no duplicates, and that list can then be
 * turned into translation keys in the same order.
 */
using System.Collections.Generic;
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers
{
    /// <summary>
    /// The matrix never changes after construction, so one instance answers every lookup the same
    /// way.
    /// </summary>
    public class AskUserMatrix
    {
        /// <summary>
        /// Holds each changing item and the reset items it affects, in the order they were
        /// registered. A changing item that was never registered has no entry here, and the lookups
        /// treat it as affecting nothing.
        /// </summary>
        private readonly Dictionary<ChangingItems, List<ResetDataItems>> affectedResetDataItems = new Dictionary<ChangingItems, List<ResetDataItems>>();
        /// <summary>
        /// Holds the translation table ID for each reset item. The lookups index it directly, so an
        /// item with no entry here makes them throw KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<ResetDataItems, string> resetDataTranslations = new Dictionary<ResetDataItems, string>();

        /// <summary>
        /// Registration uses Dictionary.Add, so registering the same changing item or reset item
        /// twice throws ArgumentException while the object is being built. Every reset item named
        /// in the matrix below also gets a translation further down, so the key lookups find an
        /// entry for each item the matrix returns.
        /// </summary>
        public AskUserMatrix(IEditorServiceProvider serviceProvider)
        {
            // The order of the reset items in each call sets the order they come back in. The
            // first changing item in a request that names a reset item decides where that item
            // appears in the merged result.
            RegisterAffectedResetDataItems(ChangingItems.ModuloJogDistance,
                                           ResetDataItems.Controller,
                                           ResetDataItems.MotorData,
                                           ResetDataItems.Axis,
                                           ResetDataItems.DigitalOutputs,
                                           ResetDataItems.ClosedLoopSettings
            );

            RegisterAffectedResetDataItems(ChangingItems.WithinModuloJogDistanceLimitProtocol,
                                           ResetDataItems.Controller,
                                           ResetDataItems.MotorData,
                                           ResetDataItems.Axis,
                                           ResetDataItems.ClosedLoopSettings
            );

            RegisterAffectedResetDataItems(ChangingItems.SfeInputLogic,
                                           ResetDataItems.ControlInterface,
                                           ResetDataItems.OperationModesAndDependencies
            );

            RegisterAffectedResetDataItems(ChangingItems.StoInputLogic,
                                           ResetDataItems.ControlInterface,
                                           ResetDataItems.OperationModesAndDependencies
            );

            RegisterAffectedResetDataItems(ChangingItems.StoReaction,
                                           ResetDataItems.SafetyFunction,
                                           ResetDataItems.DigitalOutputsSafety
            );

            RegisterAffectedResetDataItems(ChangingItems.PauseReaction,
                                           ResetDataItems.Controller
            );

            RegisterAffectedResetDataItems(ChangingItems.StartMode,
                                           ResetDataItems.OperationModes,
                                           ResetDataItems.SetpointSelection,
                                           ResetDataItems.Fieldbus,
                                           ResetDataItems.IoDigitalMode
            );

            RegisterAffectedResetDataItems(ChangingItems.StartInputLogic,
                                           ResetDataItems.OptionsInPositionTable
            );

            RegisterAffectedResetDataItems(ChangingItems.FreeAxisResolutionNumber,
                                           ResetDataItems.OperationModes,
                                           ResetDataItems.MotorData,
                                           ResetDataItems.Axis,
                                           ResetDataItems.ClosedLoopSettings,
                                           ResetDataItems.HomingMethod
            );

            RegisterAffectedResetDataItems(ChangingItems.MotorBrakeRelay,
                                           ResetDataItems.MotorData,
                                           ResetDataItems.Axis,
                                           ResetDataItems.ClosedLoopSettings,
                                           ResetDataItems.HomingMethod
            );

            RegisterAffectedResetDataItems(ChangingItems.Mirrored,
                                           ResetDataItems.MotorData,
                                           ResetDataItems.Axis,
                                           ResetDataItems.ClosedLoopSettings,
                                           ResetDataItems.HomingMethod
            );

            RegisterAffectedResetDataItems(ChangingItems.Reversed,
                                           ResetDataItems.MotorData,
                                           ResetDataItems.Axis,
                                           ResetDataItems.ClosedLoopSettings,
                                           ResetDataItems.Homing,
                                           ResetDataItems.AnalogIo,
                                           ResetDataItems.DirectMode,
                                           ResetDataItems.JogMode
            );

            RegisterAffectedResetDataItems(ChangingItems.LimitsMonitoring,
                                           ResetDataItems.MotorData,
                                           ResetDataItems.Axis,
                                           ResetDataItems.ClosedLoopSettings,
                                           ResetDataItems.SoftwareLimits
            );

            RegisterAffectedResetDataItems(ChangingItems.FaultMaxVelocityError,
                                           ResetDataItems.Axis,
                                           ResetDataItems.ClosedLoopSettings
            );

            RegisterAffectedResetDataItems(ChangingItems.MonitoringStandStillWindow,
                                           ResetDataItems.Axis,
                                           ResetDataItems.ClosedLoopSettings,
                                           ResetDataItems.Homing,
                                           ResetDataItems.DirectMode,
                                           ResetDataItems.JogMode
            );

            RegisterAffectedResetDataItems(ChangingItems.MonitoringInPositionWindow,
                                           ResetDataItems.Axis,
                                           ResetDataItems.ClosedLoopSettings,
                                           ResetDataItems.Homing,
                                           ResetDataItems.DirectMode,
                                           ResetDataItems.JogMode
            );

            RegisterAffectedResetDataItems(ChangingItems.SoftwareLimit1,
                                           ResetDataItems.Limits,
                                           ResetDataItems.Homing,
                                           ResetDataItems.Measure
            );

            RegisterAffectedResetDataItems(ChangingItems.SoftwareLimit2,
                                           ResetDataItems.Limits,
                                           ResetDataItems.Homing,
                                           ResetDataItems.Measure
            );

            RegisterAffectedResetDataItems(ChangingItems.ReferencingActive,
                                           ResetDataItems.Homing
            );

            RegisterAffectedResetDataItems(ChangingItems.FirstPositionNumber,
                                           ResetDataItems.OptionsInPositionTable,
                                           ResetDataItems.RecordSequence
            );

            RegisterAffectedResetDataItems(ChangingItems.ProgramAdvance,
                                           ResetDataItems.SetpointSelection
            );

            RegisterAffectedResetDataItems(ChangingItems.EndlessLoop,
                                           ResetDataItems.SetpointSelection
            );

            RegisterAffectedResetDataItems(ChangingItems.EventSelection,
                                           ResetDataItems.SetpointSelection
            );

            RegisterAffectedResetDataItems(ChangingItems.EventType,
                                           ResetDataItems.OperationModes
            );

            RegisterAffectedResetDataItems(ChangingItems.AdjustingGearToMasterVelocity,
                                           ResetDataItems.Synchronization,
                                           ResetDataItems.SetpointSelection,
                                           ResetDataItems.OperationModes
            );

            RegisterAffectedResetDataItems(ChangingItems.GearRatioEncoderEmulation,
                                           ResetDataItems.EncoderEmulation
            );

            RegisterAffectedResetDataItems(ChangingItems.GearRatioSlaveEncoder,
                                           ResetDataItems.SecondEncoder
            );

            RegisterAffectedResetDataItems(ChangingItems.SlewRateTime,
                                           ResetDataItems.CamFunction
            );

            RegisterAffectedResetDataItems(ChangingItems.ActiveAxis,
                                           ResetDataItems.PositionTrigger
            );

            // The cast throws InvalidCastException if the service provider's translation table is
            // of another type, so this constructor needs the CMMPAS table.
            CMMPASTranslationTable translationTable = (CMMPASTranslationTable)serviceProvider.TransTable;

            // Each reset item is stored with the ID of a table entry, not with its translated
            // text, so callers get keys that they resolve into text themselves.
            RegisterResetDataTranslation(ResetDataItems.ControlInterface, translationTable.ResetDataControlInterface.ID);
            RegisterResetDataTranslation(ResetDataItems.OperationModes, translationTable.ResetDataOperationModes.ID);
            RegisterResetDataTranslation(ResetDataItems.OperationModesAndDependencies, translationTable.ResetDataOperationModesAndDependencies.ID);
            RegisterResetDataTranslation(ResetDataItems.SetpointSelection, translationTable.ResetDataSetpointSelection.ID);
            RegisterResetDataTranslation(ResetDataItems.MotorData, translationTable.ResetDataMotorData.ID);
            RegisterResetDataTranslation(ResetDataItems.ClosedLoopSettings, translationTable.ResetDataClosedLoopSettings.ID);
            RegisterResetDataTranslation(ResetDataItems.HomingMethod, translationTable.ResetDataHomingMethod.ID);
            RegisterResetDataTranslation(ResetDataItems.SoftwareLimits, translationTable.ResetDataSoftwareLimits.ID);
            RegisterResetDataTranslation(ResetDataItems.Synchronization, translationTable.ResetDataSynchronization.ID);
            RegisterResetDataTranslation(ResetDataItems.Fieldbus, translationTable.ResetDataFieldBus.ID);
            RegisterResetDataTranslation(ResetDataItems.IoDigitalMode, translationTable.ResetDataIoDigitalMode.ID);
            RegisterResetDataTranslation(ResetDataItems.DigitalOutputs, translationTable.ResetDataDigitalOutputs.ID);
            RegisterResetDataTranslation(ResetDataItems.DigitalOutputsSafety, translationTable.ResetDataDigitalOutputsSafety.ID);
            RegisterResetDataTranslation(ResetDataItems.Axis, translationTable.ResetDataAxis.ID);
            RegisterResetDataTranslation(ResetDataItems.Limits, translationTable.ResetDataLimits.ID);
            RegisterResetDataTranslation(ResetDataItems.Homing, translationTable.ResetDataHoming.ID);
            RegisterResetDataTranslation(ResetDataItems.Measure, translationTable.ResetDataMeasure.ID);
            RegisterResetDataTranslation(ResetDataItems.DirectMode, translationTable.ResetDataDirectMode.ID);
            RegisterResetDataTranslation(ResetDataItems.JogMode, translationTable.ResetDataJogMode.ID);
            RegisterResetDataTranslation(ResetDataItems.AnalogIo, translationTable.ResetDataAnalogIo.ID);
            RegisterResetDataTranslation(ResetDataItems.OptionsInPositionTable, translationTable.ResetDataOptionsInPositiontable.ID);
            // From here on the IDs come from table entries outside the ResetData group, as listed.
            RegisterResetDataTranslation(ResetDataItems.RecordSequence, translationTable.IOConfigurationDigitalInputsPathProgramTabPage.ID);
            RegisterResetDataTranslation(ResetDataItems.EncoderEmulation, translationTable.TreeViewEncoderEmulation.ID);
            RegisterResetDataTranslation(ResetDataItems.SecondEncoder, translationTable.TreeViewSecondEncoder.ID);
            RegisterResetDataTranslation(ResetDataItems.CamFunction, translationTable.TreeViewCamDisc.ID);
            RegisterResetDataTranslation(ResetDataItems.PositionTrigger, translationTable.TreeViewPositionTrigger.ID);

            RegisterResetDataTranslation(ResetDataItems.Controller, translationTable.TreeViewController.ID);
            RegisterResetDataTranslation(ResetDataItems.SafetyFunction, translationTable.TreeViewSafetyFunction.ID);
        }

        /// <summary>
        /// Indexes the dictionary directly, so an unregistered item throws KeyNotFoundException
        /// instead of returning null.
        /// </summary>
        public string GetResetDataTranslation(ResetDataItems item)
        {
            return resetDataTranslations[item];
        }
        /// <summary>
        /// Wraps the single item in a one-element list, so it gets the same unknown-item and
        /// duplicate handling as a list of items.
        /// </summary>
        public List<ResetDataItems> GetAffectedResetDataItems(ChangingItems item)
        {
            List<ChangingItems> items = new List<ChangingItems>();
            items.Add(item);
            return GetAffectedResetDataItems(items);
        }

        /// <summary>
        /// Merges the reset items of every changing item into one list and keeps only the first
        /// time each reset item appears. For example, ModuloJogDistance followed by
        /// WithinModuloJogDistanceLimitProtocol gives Controller, MotorData, Axis, DigitalOutputs,
        /// ClosedLoopSettings, because the second item adds nothing new. An empty list, or one with
        /// only unregistered items, gives an empty list.
        /// </summary>
        public List<ResetDataItems> GetAffectedResetDataItems(List<ChangingItems> items)
        {
            List<ResetDataItems> result = new List<ResetDataItems>();
            foreach (ChangingItems changingItem in items)
            {
                // A changing item with no registration is skipped quietly rather than throwing.
                if (affectedResetDataItems.ContainsKey(changingItem))
                {
                    foreach (ResetDataItems resetDataItem in affectedResetDataItems[changingItem])
                    {
                        // Checks the result list itself for duplicates, so the output keeps its
                        // first-seen order. StoReaction followed by PauseReaction gives
                        // SafetyFunction, DigitalOutputsSafety, Controller.
                        if (result.Contains(resetDataItem) == false)
                            result.Add(resetDataItem);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Single-item form of the key lookup below, built the same way as the single-item reset
        /// lookup.
        /// </summary>
        public List<string> GetAffectedResetDataTranslationKeys(ChangingItems item)
        {
            List<ChangingItems> items = new List<ChangingItems>();
            items.Add(item);
            return GetAffectedResetDataTranslationKeys(items);
        }
        /// <summary>
        /// Keys come out in the same order as the merged reset items, one key per reset item, so
        /// two results from the same input line up index by index.
        /// </summary>
        public List<string> GetAffectedResetDataTranslationKeys(List<ChangingItems> items)
        {
            List<ResetDataItems> list = GetAffectedResetDataItems(items);
            List<string> result = new List<string>();
            foreach (ResetDataItems item in list)
            {
                // The merged list can only contain items from the matrix, and each of those has a
                // translation, so this lookup finds a key for every item.
                result.Add(resetDataTranslations[item]);
            }
            return result;
        }

        /// <summary>
        /// Used only by the constructor, and Add rejects a second key for the same reset item.
        /// </summary>
        private void RegisterResetDataTranslation(ResetDataItems resetData, string resetDataTranslationKey)
        {
            resetDataTranslations.Add(resetData, resetDataTranslationKey);
        }

        private void RegisterAffectedResetDataItems(ChangingItems item, params ResetDataItems[] resetDataItems)
        {
            // The params array is copied into a new list, so the stored list does not depend on
            // the array passed in.
            affectedResetDataItems.Add(item, new List<ResetDataItems>(resetDataItems));
        }

    }
}
