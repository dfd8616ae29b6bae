/*
 * Command handlers for a drive's optimize data, variable table, parameter import and export, and
 * hardware configuration, all reading and writing the shared Params tree for the axis chosen by
 * OnlineAxisIndex. Optimize data keeps working values under Params.Runtime.OptimizeData beside an
 * Original snapshot. The Initialize and Read handlers run a device method and then copy the
 * working values into Original. The Reset handlers copy Original back into the working values, and
 * the Accept handlers copy the working values into both the axis parameter set and Original. The
 * hardware handlers check IsOnline and report through e.ReturnValue: 1 on success, and -1 when
 * offline or when a communication error is caught.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Zallevia.Common.Logging;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Manager.Communication;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager.MethodParameter;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Exceptions;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.AxisX;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.AxisY;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Translation;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager
{
    /// <summary>
    /// This class is a CommunicationManager that handles 
    /// different communication methods.
    /// </summary>
    public partial class CMAXCommManager : DrivesCommManager
    {
        #region Method Implementations


        /// <summary>
        /// Uses the values that are to be seted on the Axis
        /// </summary>
        /// <param name="command">The executed command.</param>
        /// <param name="e">The command event arguments.</param>
        private void AcceptPositionData(string command, CommandEventArgs e)
        {
            // check the PositionTableEntry values for validity and then accept the values to the bus page of the axis
            if (Params.Runtime.OptimizeData.PositionData.PositionTableEntry.GetVar().Valid)
            {
                // The change state of the matching records page is taken before the axis values
                // are overwritten, because the writes below may flag the page as changed and the
                // earlier state would then be lost. When the entry is not valid, the whole method
                // does nothing and shows no message.
                PageDataChangeObserver pageDataChangeObserver = ((CMAXDataManager)plugin.DataManager).PageDataChangeObserver;
                bool pageWasModified;
                // Axis index 0 maps to the X page and any other index maps to the Y page; the
                // reset at the end of the method uses the same rule.
                if (OnlineAxisIndex == 0)
                {
                    pageWasModified = pageDataChangeObserver.IsDataChanged(typeof(DriveRecordsXPage));
                }
                else
                {
                    pageWasModified = pageDataChangeObserver.IsDataChanged(typeof(DriveRecordsYPage));
                }

                // PositionTableIndex selects which row of the online axis's position table
                // receives the four optimized values; no other row is touched.
                int index = Params.Runtime.OptimizeData.PositionData.PositionTableIndex.Value;
                Params.CMAX.Axis[OnlineAxisIndex].PositionTable[index].PNU403.Value       = Params.Runtime.OptimizeData.PositionData.PositionTableEntry.PNU403.Value;
                Params.CMAX.Axis[OnlineAxisIndex].PositionTable[index].AuxiliaryMass.Value= Params.Runtime.OptimizeData.PositionData.PositionTableEntry.AuxiliaryMass.Value;
                Params.CMAX.Axis[OnlineAxisIndex].PositionTable[index].Acceleration.Value = Params.Runtime.OptimizeData.PositionData.PositionTableEntry.Acceleration.Value;
                Params.CMAX.Axis[OnlineAxisIndex].PositionTable[index].Deceleration.Value = Params.Runtime.OptimizeData.PositionData.PositionTableEntry.Deceleration.Value;

                // Original moves up to the accepted values, so a later ResetPositionData restores
                // what was just accepted rather than what was last read from the device.
                Params.Runtime.OptimizeData.PositionData.PositionTableEntry.Original.PNU403.Value            = Params.Runtime.OptimizeData.PositionData.PositionTableEntry.PNU403.Value;
                Params.Runtime.OptimizeData.PositionData.PositionTableEntry.Original.AuxiliaryMass.Value     = Params.Runtime.OptimizeData.PositionData.PositionTableEntry.AuxiliaryMass.Value;
                Params.Runtime.OptimizeData.PositionData.PositionTableEntry.Original.Acceleration.Value      = Params.Runtime.OptimizeData.PositionData.PositionTableEntry.Acceleration.Value;
                Params.Runtime.OptimizeData.PositionData.PositionTableEntry.Original.Deceleration.Value      = Params.Runtime.OptimizeData.PositionData.PositionTableEntry.Deceleration.Value;

                // If the page had no pending changes before, its change flag is cleared again, so
                // accepting optimize data alone does not leave the page looking edited; a page
                // that was already changed keeps its flag.
                if (!pageWasModified)
                {
                    pageDataChangeObserver.ResetDataChanged(OnlineAxisIndex == 0 ? typeof(DriveRecordsXPage) : typeof(DriveRecordsYPage));
                }
            }
        }

        /// <summary>
        /// Uses the values that are to be seted on the Degin machine
        /// </summary>
        /// <param name="command">The executed command.</param>
        /// <param name="e">The command event arguments.</param>
        private void AcceptPositionController(string command, CommandEventArgs e)
        {
            // check the PositionController values for validity and then accept the values to the bus page of the axis
            if (Params.Runtime.OptimizeData.PositionController.GetVar().Valid)
            {
                // Same pattern as AcceptPositionData on the position controller pages: record
                // whether the page was already changed before the gain, damping and filter factors
                // are written.
                PageDataChangeObserver pageDataChangeObserver = ((CMAXDataManager)plugin.DataManager).PageDataChangeObserver;
                bool pageWasModified;
                if (OnlineAxisIndex == 0)
                {
                    pageWasModified = pageDataChangeObserver.IsDataChanged(typeof(ControllerDataPositionXPage));
                }
                else
                {
                    pageWasModified = pageDataChangeObserver.IsDataChanged(typeof(ControllerDataPositionYPage));
                }

                // The three factors go into the position control of the online axis; Original
                // follows below so that ResetPositionController returns to these accepted values.
                Params.CMAX.Axis[OnlineAxisIndex].ControllerData.PositionControl.GainFactor.Value = Params.Runtime.OptimizeData.PositionController.GainFactor.Value;
                Params.CMAX.Axis[OnlineAxisIndex].ControllerData.PositionControl.DampingFactor.Value = Params.Runtime.OptimizeData.PositionController.DampingFactor.Value;
                Params.CMAX.Axis[OnlineAxisIndex].ControllerData.PositionControl.FilterFactor.Value = Params.Runtime.OptimizeData.PositionController.FilterFactor.Value;

                Params.Runtime.OptimizeData.PositionController.Original.GainFactor.Value          = Params.Runtime.OptimizeData.PositionController.GainFactor.Value;
                Params.Runtime.OptimizeData.PositionController.Original.DampingFactor.Value       = Params.Runtime.OptimizeData.PositionController.DampingFactor.Value;
                Params.Runtime.OptimizeData.PositionController.Original.FilterFactor.Value        = Params.Runtime.OptimizeData.PositionController.FilterFactor.Value;

                // The page's change flag is restored only when it was clear before the writes,
                // keeping earlier edits on the page visible as changes.
                if (!pageWasModified)
                {
                    pageDataChangeObserver.ResetDataChanged(OnlineAxisIndex == 0 ? typeof(ControllerDataPositionXPage) : typeof(ControllerDataPositionYPage));
                }
            }
        }

        /// <summary>
        /// Uses the values that are to be seted on the Degin machine
        /// </summary>
        /// <param name="command">The executed command.</param>
        /// <param name="e">The command event arguments.</param>
        private void AcceptForceController(string command, CommandEventArgs e)
        {
            // check the ForceController values for validity and then accept the values to the bus page of the axis
            if (Params.Runtime.OptimizeData.ForceController.GetVar().Valid)
            {
                // Same pattern again for the force controller pages, recorded before the gain,
                // dynamic amplification and filter factors are written.
                PageDataChangeObserver pageDataChangeObserver = ((CMAXDataManager)plugin.DataManager).PageDataChangeObserver;
                bool pageWasModified;
                if (OnlineAxisIndex == 0)
                {
                    pageWasModified = pageDataChangeObserver.IsDataChanged(typeof(ControllerDataForceXPage));
                }
                else
                {
                    pageWasModified = pageDataChangeObserver.IsDataChanged(typeof(ControllerDataForceYPage));
                }

                // The force controller values land in the online axis's force control; Original is
                // updated after them so a reset keeps the accepted values.
                Params.CMAX.Axis[OnlineAxisIndex].ControllerData.ForceControl.GainFactor.Value = Params.Runtime.OptimizeData.ForceController.GainFactor.Value;
                Params.CMAX.Axis[OnlineAxisIndex].ControllerData.ForceControl.DynamicAmplification.Value = Params.Runtime.OptimizeData.ForceController.DynamicAmplification.Value;
                Params.CMAX.Axis[OnlineAxisIndex].ControllerData.ForceControl.FilterFactor.Value = Params.Runtime.OptimizeData.ForceController.FilterFactor.Value;

                Params.Runtime.OptimizeData.ForceController.Original.GainFactor.Value = Params.Runtime.OptimizeData.ForceController.GainFactor.Value;
                Params.Runtime.OptimizeData.ForceController.Original.DynamicAmplification.Value = Params.Runtime.OptimizeData.ForceController.DynamicAmplification.Value;
                Params.Runtime.OptimizeData.ForceController.Original.FilterFactor.Value = Params.Runtime.OptimizeData.ForceController.FilterFactor.Value;

                // Clears the change flag only when the force page was unchanged before, so
                // accepting does not by itself mark the page as edited.
                if (!pageWasModified)
                {
                    pageDataChangeObserver.ResetDataChanged(OnlineAxisIndex == 0 ? typeof(ControllerDataForceXPage) : typeof(ControllerDataForceYPage));
                }
            }
        }

        /// <summary>
        /// Uses the PositionTableEntry values that were read from the OptimizeData-Record on device.
        /// </summary>
        /// <param name="command">The executed command.</param>
        /// <param name="e">The command event arguments.</param>
        private void ResetPositionData(string command, CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "ResetPositionData"))
            {
                // Copies the Original snapshot back over the working values, discarding edits made
                // since the last read, initialize or accept. No validity check is made and no
                // device method is run here.
                Params.Runtime.OptimizeData.PositionData.PositionTableEntry.PNU403.Value = Params.Runtime.OptimizeData.PositionData.PositionTableEntry.Original.PNU403.Value;
                Params.Runtime.OptimizeData.PositionData.PositionTableEntry.AuxiliaryMass.Value = Params.Runtime.OptimizeData.PositionData.PositionTableEntry.Original.AuxiliaryMass.Value;
                Params.Runtime.OptimizeData.PositionData.PositionTableEntry.Acceleration.Value = Params.Runtime.OptimizeData.PositionData.PositionTableEntry.Original.Acceleration.Value;
                Params.Runtime.OptimizeData.PositionData.PositionTableEntry.Deceleration.Value = Params.Runtime.OptimizeData.PositionData.PositionTableEntry.Original.Deceleration.Value;
            }
        }

        /// <summary>
        /// Uses the PositionController values that were read from the valid OptimizeData-Record on device.
        /// </summary>
        /// <param name="command">The executed command.</param>
        /// <param name="e">The command event arguments.</param>
        private void ResetPositionController(string command, CommandEventArgs e)
        {
            // Restores the three position controller factors from Original with no device method,
            // so it only undoes local edits.
            Params.Runtime.OptimizeData.PositionController.GainFactor.Value         = Params.Runtime.OptimizeData.PositionController.Original.GainFactor.Value;
            Params.Runtime.OptimizeData.PositionController.DampingFactor.Value      = Params.Runtime.OptimizeData.PositionController.Original.DampingFactor.Value;
            Params.Runtime.OptimizeData.PositionController.FilterFactor.Value       = Params.Runtime.OptimizeData.PositionController.Original.FilterFactor.Value;
        }

        /// <summary>
        /// Uses the ForceController values that were read from the valid OptimizeData-Record on device.
        /// </summary>
        /// <param name="command">The executed command.</param>
        /// <param name="e">The command event arguments.</param>
        private void ResetForceController(string command, CommandEventArgs e)
        {
            // Restores the three force controller values from Original in the same way; nothing is
            // read from the device.
            Params.Runtime.OptimizeData.ForceController.GainFactor.Value = Params.Runtime.OptimizeData.ForceController.Original.GainFactor.Value;
            Params.Runtime.OptimizeData.ForceController.DynamicAmplification.Value = Params.Runtime.OptimizeData.ForceController.Original.DynamicAmplification.Value;
            Params.Runtime.OptimizeData.ForceController.FilterFactor.Value = Params.Runtime.OptimizeData.ForceController.Original.FilterFactor.Value;
        }

        /// <summary>
        /// Initializes PositionController members
        /// </summary>
        /// <param name="command">The executed command.</param>
        /// <param name="e">The command event arguments.</param>
        private void InitializePositionControllerOptimizeData(string command, CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "InitializePositionControllerOptimizeData"))
            {
                try
                {
                    // Original is refreshed only after the device method returns. If the call
                    // throws CommunicationMethodExecutionException, the copy lines are skipped and
                    // Original keeps its previous values.
                    ExecuteSyncMethodExtended("InitializePositionControllerOptimizeData");
                    Params.Runtime.OptimizeData.PositionController.Original.GainFactor.Value = Params.Runtime.OptimizeData.PositionController.GainFactor.Value;
                    Params.Runtime.OptimizeData.PositionController.Original.DampingFactor.Value = Params.Runtime.OptimizeData.PositionController.DampingFactor.Value;
                    Params.Runtime.OptimizeData.PositionController.Original.FilterFactor.Value = Params.Runtime.OptimizeData.PositionController.FilterFactor.Value;
                }
                catch (CommunicationMethodExecutionException ex)
                {
                    // The error is logged and not rethrown, so the command caller sees a normal
                    // return.
                    logger.Error("Method InitializeOptimizeData is aborted because of communcation error", ex);
                }
            }
        }

        /// <summary>
        /// Initializes ForceController members
        /// </summary>
        /// <param name="command">The executed command.</param>
        /// <param name="e">The command event arguments.</param>
        private void InitializeForceControllerOptimizeData(string command, CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "InitializeForceControllerOptimizeData"))
            {
                try
                {
                    // As in the position controller case, the snapshot is taken only if the device
                    // method completes without a communication exception.
                    ExecuteSyncMethodExtended("InitializeForceControllerOptimizeData");
                    Params.Runtime.OptimizeData.ForceController.Original.GainFactor.Value = Params.Runtime.OptimizeData.ForceController.GainFactor.Value;
                    Params.Runtime.OptimizeData.ForceController.Original.DynamicAmplification.Value = Params.Runtime.OptimizeData.ForceController.DynamicAmplification.Value;
                    Params.Runtime.OptimizeData.ForceController.Original.FilterFactor.Value = Params.Runtime.OptimizeData.ForceController.FilterFactor.Value;
                }
                catch (CommunicationMethodExecutionException ex)
                {
                    // Logged and not rethrown, so a failed initialize leaves the force
                    // controller's Original values as they were.
                    logger.Error("Method InitializeOptimizeData is aborted because of communcation error", ex);
                }
            }
        }

        /// <summary>
        /// Executes the Method InitializeDefaultsOptimizeData
        /// </summary>
        /// <param name="command">The executed command.</param>
        /// <param name="e">The command event arguments.</param>
        private void InitializeDefaultsOptimizeData(string command, CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "InitializeDefaultsOptimizeData"))
            {
                // There is no try/catch here, so a communication error from this call reaches the
                // caller and no Original field is updated.
                ExecuteSyncMethodExtended("InitializeDefaultsOptimizeData");

                // set original values independently of defaults because of protection
                if (Params.Runtime.OptimizeData.PositionData.PositionTableEntry.IsDefaultMass.Value)
                {
                    // Only fields whose IsDefault flag is set take the new value into Original;
                    // the others, and PNU403 in every case, keep their earlier snapshot. Example:
                    // with IsDefaultMass true and IsDefaultAcceleration false, the Original
                    // AuxiliaryMass follows the default and the Original Acceleration stays, so a
                    // later reset restores the default mass but the old acceleration.
                    Params.Runtime.OptimizeData.PositionData.PositionTableEntry.Original.AuxiliaryMass.Value = Params.Runtime.OptimizeData.PositionData.PositionTableEntry.AuxiliaryMass.Value;
                }
                if (Params.Runtime.OptimizeData.PositionData.PositionTableEntry.IsDefaultAcceleration.Value)
                {
                    Params.Runtime.OptimizeData.PositionData.PositionTableEntry.Original.Acceleration.Value = Params.Runtime.OptimizeData.PositionData.PositionTableEntry.Acceleration.Value;
                }
                if (Params.Runtime.OptimizeData.PositionData.PositionTableEntry.IsDefaultDeceleration.Value)
                {
                    Params.Runtime.OptimizeData.PositionData.PositionTableEntry.Original.Deceleration.Value = Params.Runtime.OptimizeData.PositionData.PositionTableEntry.Deceleration.Value;
                }
            }
        }

        /// <summary>
        /// Executes the Method ReadOptimizeRecord
        /// </summary>
        /// <param name="command">The executed command.</param>
        /// <param name="e">The command event arguments.</param>
        private void ReadOptimizeRecord(string command, CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "ReadOptimizeRecord"))
            {
                try
                {
                    // Original is taken from the four position table fields only when the read
                    // completes; a caught communication error leaves the previous snapshot in
                    // place.
                    ExecuteSyncMethodExtended("ReadOptimizeRecord");

                    Params.Runtime.OptimizeData.PositionData.PositionTableEntry.Original.PNU403.Value            = Params.Runtime.OptimizeData.PositionData.PositionTableEntry.PNU403.Value;
                    Params.Runtime.OptimizeData.PositionData.PositionTableEntry.Original.AuxiliaryMass.Value     = Params.Runtime.OptimizeData.PositionData.PositionTableEntry.AuxiliaryMass.Value;
                    Params.Runtime.OptimizeData.PositionData.PositionTableEntry.Original.Acceleration.Value      = Params.Runtime.OptimizeData.PositionData.PositionTableEntry.Acceleration.Value;
                    Params.Runtime.OptimizeData.PositionData.PositionTableEntry.Original.Deceleration.Value      = Params.Runtime.OptimizeData.PositionData.PositionTableEntry.Deceleration.Value;
                }
                catch (CommunicationMethodExecutionException ex)
                {
                    logger.Error("Method ReadOptimizeRecord is aborted because of communcation error", ex);
                }
            }
        }

        /// <summary>
        /// Method to read the data in VariableTable from Drive and displayes the results in the cycle observation of Diagnoseoscilloscope.
        /// </summary>
        /// <param name="command">The executed command.</param>
        /// <param name="e">The command event arguments.</param>
        private void ReadVariables(string command, CommandEventArgs e)
        {
            // The variable table must be valid before it is read; otherwise the user gets an error
            // message box and no device method runs.
            if (Params.CMAX.VariableTable.GetVar().Valid)
            {
                ExecuteSyncMethod("ReadVariableTable");
            }
            else
            {
                ((DrivesGuiManager)plugin.GUIManager).ShowMessageBox(Translations.MessageBoxInvalidVariablesMessage.ID,
                                                                   Translations.MessageBoxInvalidVariablesTitle.ID,
                                                                   MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Method to write the selected assignments to the drive and then read them to be displayed in the controller
        /// </summary>
        /// <param name="command">The executed command.</param>
        /// <param name="e">The command event arguments.</param>
        private void WriteVariables(string command, CommandEventArgs e)
        {
            if (Params.CMAX.VariableTable.GetVar().Valid)
            {
                // The flag is cleared before the write, so it stays cleared even if the write or
                // the read-back throws.
                Params.Runtime.Device.PartialDownloadPossible.Value = false;
                ExecuteSyncMethod("WriteVariableTable");
                // Reading back right after the write refreshes the table with what the device
                // holds once the write is done.
                ExecuteSyncMethod("ReadVariableTable");
            }
            else
            {
                ((DrivesGuiManager)plugin.GUIManager).ShowMessageBox(Translations.MessageBoxInvalidVariablesMessage.ID,
                                                                   Translations.MessageBoxInvalidVariablesTitle.ID,
                                                                   MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Method to start or stop the cyclic ReadVariableTable.
        /// </summary>
        /// <param name="command">The executed command.</param>
        /// <param name="e">The command event arguments.</param>
        private void ObserveVariables(string command, CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "ObserveVariables"))
            {
                // e.Parameter must be a boxed bool. True registers the cyclic table read with an
                // interval argument of 1000, and false removes it. Null throws
                // NullReferenceException and any other type throws InvalidCastException on
                // unboxing.
                if ((bool)e.Parameter)
                    AddCyclicAsyncCall("ReadVariableTable", 1000);
                else
                    RemoveCyclicAsyncCall("ReadVariableTable");
            }
        }

        /// <summary>
        /// Opens the parameter import dialog modally. DisableAskUser is raised before the dialog
        /// and lowered after it closes, as a counter, so each caller adds and removes its own
        /// level. Unlike export, no validity check runs before import.
        /// </summary>
        private void OnPNUImport(string command, CommandEventArgs e)
        {
            ((CMAXGuiManager)plugin.GUIManager).DisableAskUser++;

            PNUImportDialog importDialog = new PNUImportDialog(ServiceProvider, importManager, ((CMAXGuiManager)plugin.GUIManager).ExportableNodes);
            importDialog.ShowDialog(((CMAXGuiManager)plugin.GUIManager).FrameworkForm);

            ((CMAXGuiManager)plugin.GUIManager).DisableAskUser--;
        }

        /// <summary>
        /// The export dialog opens only when plugin.IsValid() holds; for invalid data a validation
        /// error box is shown instead and nothing is exported.
        /// </summary>
        private void OnPNUExport(string command, CommandEventArgs e)
        {
            if (plugin.IsValid())
            {
                PNUExportDialog exportDialog = new PNUExportDialog(ServiceProvider, exportManager, ((CMAXGuiManager)plugin.GUIManager).ExportableNodes);
                exportDialog.ShowDialog(((CMAXGuiManager)plugin.GUIManager).FrameworkForm);
            }
            else
            {
                ((DrivesGuiManager)plugin.GUIManager).ShowMessageBox(Translations.PNUExportInvalidData.ID,
                                                                   Translations.MessageDialogValidationErrorTitle.ID,
                                                                   MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
        #region HCT

        /// <summary>
        /// Reads the configuration status and, only when the device reports NoConfiguration, also
        /// reads the configured hardware types; any other status skips the second read. There is no
        /// exception handling, so communication errors reach the caller.
        /// </summary>
        private void ReadConfiguredHardwareTypes(string command, CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "ReadConfiguredHardwareTypes"))
            {
                ExecuteSyncMethodExtended("ReadConfigurationStatus");
                if (Params.Runtime.DeviceStatus.ConfigurationStatus.Value == CMAXVarsT.ConfigurationStatusEnum.NoConfiguration)
                {
                    ExecuteSyncMethodExtended("ReadHardwareConfigurationTypes");
                }
            }
        }

        /// <summary>
        /// Returns "true" if Configurationstatus is: MovementTestNeeded or ControllerReady.
        /// </summary>
        /// <returns></returns>
        private bool IsHardwareConfigurationInitialized()
        {
            using (new AutoMethodLogger(logger, "IsHardwareConfigurationInitialized"))
            {
                ExecuteSyncMethodExtended("ReadConfigurationStatus");
                // The status was just reread above. MovementTestNeeded and ControllerReady count
                // as initialized, and NoConfiguration and every other status fall through to
                // false.
                switch (Params.Runtime.DeviceStatus.ConfigurationStatus.Value)
                {
                    case CMAXVarsT.ConfigurationStatusEnum.MovementTestNeeded:
                    case CMAXVarsT.ConfigurationStatusEnum.ControllerReady:
                        return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Runs the automatic hardware identification read when online. e.ReturnValue is set to 1
        /// before the call, so it stays 1 on success. Only CommunicationMethodExecutionException is
        /// caught, and it turns the value into -1; being offline also gives -1 without any device
        /// call.
        /// </summary>
        private void ReadAutoHardwareConfigurationTypes(string command, CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "ReadAutoHardwareConfigurationTypes"))
            {
                if (IsOnline())
                {
                    try
                    {
                        e.ReturnValue = 1;
                        ExecuteSyncMethodExtended("ReadAutoHardwareConfigurationTypes");
                    }
                    catch (CommunicationMethodExecutionException ex)
                    {
                        logger.Error("Method ReadAutoHardwareConfigurationTypes aborted because of communication error.", ex);
                        e.ReturnValue = -1;
                    }
                }
                else
                {
                    e.ReturnValue = -1;
                }
            }
        }

        /// <summary>
        /// Writes the axis types, then rereads the configuration status to see whether the device
        /// accepted them.
        /// </summary>
        private void WriteHardwareConfigurationTypes(string command, CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "WriteHardwareConfigurationTypes"))
            {
                if (IsOnline())
                {
                    try
                    {
                        e.ReturnValue = 1;
                        ExecuteSyncMethodExtended("WriteHardwareConfigurationTypes");
                        ExecuteSyncMethodExtended("ReadConfigurationStatus");
                        // A rejected write is reported only in the output window: e.ReturnValue
                        // stays 1, so callers see -1 only when offline or on a caught
                        // communication error.
                        switch (Params.Runtime.DeviceStatus.ConfigurationStatus.Value)
                        {
                            case CMAXVarsT.ConfigurationStatusEnum.MovementTestNeeded:
                            case CMAXVarsT.ConfigurationStatusEnum.ControllerReady:
                                // all OK
                                break;
                            case CMAXVarsT.ConfigurationStatusEnum.NoConfiguration:
                            default:
                                Plugin.WriteToOutputWindow(OutputMessageType.Error, "Axis types not accepted!");
                                break;
                        }
                    }
                    catch (CommunicationMethodExecutionException ex)
                    {
                        logger.Error("Method WriteHardwareConfigurationTypes aborted because of communication error.", ex);
                        e.ReturnValue = -1;
                    }
                }
                else
                {
                    e.ReturnValue = -1;
                }
            }
        }

        /// <summary>
        /// Reads the device system-of-units table first, then runs the
        /// "ReadCompleteAutoHardwareConfiguration" method list entry under a progress dialog titled
        /// with the ReadDeviceConfiguration text. It returns through e.ReturnValue in the same way
        /// as the other hardware handlers.
        /// </summary>
        private void ReadCompleteAutoHardwareConfiguration(string command, CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "ReadCompleteAutoHardwareConfiguration"))
            {
                if (IsOnline())
                {
                    try
                    {
                        e.ReturnValue = 1;
                        ExecuteSyncMethod("ReadDeviceSystemOfUnitsTable");
                        ProgressDialog.ProgressMethod(Plugin, Translations.ReadDeviceConfiguration.ID, MethodList["ReadCompleteAutoHardwareConfiguration"]);
                    }
                    catch (CommunicationMethodExecutionException ex)
                    {
                        logger.Error("Method ReadCompleteAutoHardwareConfiguration aborted because of communication error.", ex);
                        e.ReturnValue = -1;
                    }
                }
                else
                {
                    e.ReturnValue = -1;
                }
            }
        }

        /// <summary>
        /// Runs the device method of the same name when online, with the same 1 or -1 ReturnValue
        /// rule as ReadAutoHardwareConfigurationTypes; no status reread follows.
        /// </summary>
        private void WriteHardwareConfigurationLengthsAndDiameter(string command, CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "WriteHardwareConfigurationLengthsAndDiameter"))
            {
                if (IsOnline())
                {
                    try
                    {
                        e.ReturnValue = 1;
                        ExecuteSyncMethodExtended("WriteHardwareConfigurationLengthsAndDiameter");
                    }
                    catch (CommunicationMethodExecutionException ex)
                    {
                        logger.Error("Method WriteHardwareConfigurationLengthsAndDiameter aborted because of communication error.", ex);
                        e.ReturnValue = -1;
                    }
                }
                else
                {
                    e.ReturnValue = -1;
                }
            }
        }

        /// <summary>
        /// Same online check and ReturnValue rule; only a CommunicationMethodExecutionException is
        /// turned into -1, and any other exception reaches the caller.
        /// </summary>
        private void WriteHardwareConfigurationOptions(string command, CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "WriteHardwareConfigurationOptions"))
            {
                if (IsOnline())
                {
                    try
                    {
                        e.ReturnValue = 1;
                        ExecuteSyncMethodExtended("WriteHardwareConfigurationOptions");
                    }
                    catch (CommunicationMethodExecutionException ex)
                    {
                        logger.Error("Method WriteHardwareConfigurationOptions aborted because of communication error.", ex);
                        e.ReturnValue = -1;
                    }
                }
                else
                {
                    e.ReturnValue = -1;
                }
            }
        }

        private bool HasDeviceActiveErrors(int axisIndex)
        {
            using (new AutoMethodLogger(logger, "HasDeviceActiveErrors"))
            {
                ExecuteSyncMethodExtended("DisplayInputData");
                var manager = new IOBytesParameterManager(ServiceProvider, axisIndex);
                if (manager.IsFaultFlagSet)
                {
                    // this is always an error, regardless of the errorcode
                    ExecuteSyncMethodExtended("ReadDeviceError");
                    var errorCode = Params.Drives.Device.Data.ErrorCode.Value;
                    if (errorCode > 0)
                    {
                        return false;
                    }
                }
                else
                {
                    // Without the fault flag, the stored error code is reset to 0, so a code left
                    // over from an earlier read does not remain.
                    Params.Drives.Device.Data.ErrorCode.Value = 0;
                }
                return true;
            }
        }

        /// <summary>
        /// Compares the automatic identification, the device's hardware configuration and the
        /// project configuration of one axis, after refreshing device data and checking for a
        /// fault.
        /// </summary>
        private bool IsHardwareConfigurationSynchronized(int axisIndex)
        {
            using (new AutoMethodLogger(logger, "IsHarwareConfigurationSynchronized"))
            {
                ExecuteSyncMethodExtended("ReadDeviceSystemOfUnitsTable");
                // The units table and the ReadDeviceConfiguration method list run before the fault
                // check and the comparisons below.
                ProgressDialog.ProgressMethod(Plugin, Translations.ReadDeviceConfiguration.ID, MethodList["ReadDeviceConfiguration"], false, true); // take parameters from AxisPage

                ExecuteSyncMethodExtended("DisplayInputData");
                var manager = new IOBytesParameterManager(ServiceProvider, axisIndex);
                if (manager.IsFaultFlagSet)
                {
                    // this is always an error, regardless of the errorcode
                    ExecuteSyncMethodExtended("ReadDeviceError");
                    // With the fault flag set, only error code 1 ends the check early with false;
                    // any other code falls through to the comparisons below.
                    var errorCode = Params.Drives.Device.Data.ErrorCode.Value;
                    if (errorCode == 1) // 1 = no operating voltage
                    {
                        return false; // to skip View dialog otherwise display parameters after this.
                    }
                }
                else
                {
                    // As in HasDeviceActiveErrors, no fault flag means the stored error code is
                    // cleared to 0.
                    Params.Drives.Device.Data.ErrorCode.Value = 0;
                }

                // ret is combined with &=, which does not short-circuit, so every comparison is
                // evaluated and a single mismatch makes the result false.
                bool ret = true;
                // If the axis's project configuration is not valid, the method returns false
                // without comparing anything.
                if (Params.CMAX.Axis[axisIndex].Configuration.GetVar().Valid)
                {
                    CMAXVarsT.TypeAxisT.IDeviceT      device = Params.CMAX.Axis[axisIndex].Device;
                    CMAXVarsT.ITypeConfigurationT config = Params.CMAX.Axis[axisIndex].Configuration;

                    // Each helper call compares one value across automatic identification, device
                    // configuration and project configuration; type and diameters come first, then
                    // sensor and valve values.
                    ret &= IsHardwareConfigurationValueSynchronized((int)device.AutoHardwareIdentification.Cylinder.Type.Value, (int)device.DeviceHardwareConfiguration.Cylinder.Type.Value, (int)config.Cylinder.Type.Value);
                    ret &= IsHardwareConfigurationValueSynchronized((double)device.AutoHardwareIdentification.Cylinder.Diameter.Value, (double)device.DeviceHardwareConfiguration.Cylinder.Diameter.Value, (double)config.Cylinder.Diameter.Value);
                    ret &= IsHardwareConfigurationValueSynchronized((double)device.AutoHardwareIdentification.Cylinder.PistonRodDiameter.Value, (double)device.DeviceHardwareConfiguration.Cylinder.PistonRodDiameter.Value, (double)config.Cylinder.PistonRodDiameter.Value);
                    // The identified smoothed length is compared with the one
                    // CMAXLogic.GetSmoothedLength derives from the device's configured cylinder
                    // type and length, and an identified value of 0 skips the check. Example: an
                    // identified 0 passes whatever the configured length is, while an identified
                    // 300 passes only if the derived value is exactly 300.
                    double device_SmoothedLength      = (double)device.AutoHardwareIdentification.Cylinder.SmoothedLength.Value;
                    double configuredDeviceSmoothedLength = CMAXLogic.GetSmoothedLength(device.DeviceHardwareConfiguration.Cylinder.Type.Value, device.DeviceHardwareConfiguration.Cylinder.Length.Value);
                    ret &= ((device_SmoothedLength == 0) || (device_SmoothedLength == configuredDeviceSmoothedLength));
                    // Length, through piston rod, clamping unit and double axis are compared only
                    // between device configuration and project configuration; no identified value
                    // is involved.
                    ret &= device.DeviceHardwareConfiguration.Cylinder.Length.Value == config.Cylinder.Length.Value;
                    ret &= IsHardwareConfigurationValueSynchronized((int)device.AutoHardwareIdentification.Sensor.Type.Value, (int)device.DeviceHardwareConfiguration.Sensor.Type.Value, (int)config.Sensor.Type.Value);
                    ret &= IsHardwareConfigurationValueSynchronized((double)device.AutoHardwareIdentification.Sensor.Length.Value, (double)device.DeviceHardwareConfiguration.Sensor.Length.Value, (double)config.Sensor.Length.Value);
                    ret &= IsHardwareConfigurationValueSynchronized(device.AutoHardwareIdentification.Sensor.SerialNumber.Value, device.DeviceHardwareConfiguration.Sensor.SerialNumber.Value, config.Sensor.SerialNumber.Value);
                    ret &= IsHardwareConfigurationValueSynchronized((int)device.AutoHardwareIdentification.Valve.Type.Value, (int)device.DeviceHardwareConfiguration.Valve.Type.Value, (int)config.Valve.Type.Value);
                    ret &= IsHardwareConfigurationValueSynchronized(device.AutoHardwareIdentification.Valve.SerialNumber.Value, device.DeviceHardwareConfiguration.Valve.SerialNumber.Value, config.Valve.SerialNumber.Value);
                    ret &= device.DeviceHardwareConfiguration.Cylinder.ThroughPistonRod.Value == config.Cylinder.ThroughPistonRod.Value;
                    ret &= device.DeviceHardwareConfiguration.InstalledClampingUnit.Value == config.InstalledClampingUnit.Value;
                    ret &= device.DeviceHardwareConfiguration.DoubleAxis.Value == config.DoubleAxis.Value;
                    // The extra mechanical options are checked against the automatic
                    // identification only when the device reports that this information was
                    // programmed.
                    if (device.AutoHardwareIdentification.AdditionalInfoIsProgrammed.Value)
                    {
                        ret &= config.AdditionalSlideOnRight.Value == device.AutoHardwareIdentification.AdditionalSlideOnRight.Value;
                        ret &= config.AdditionalSlideOnLeft.Value == device.AutoHardwareIdentification.AdditionalSlideOnLeft.Value;
                        ret &= config.IntegratedClampingUnit.Value == device.AutoHardwareIdentification.IntegratedClampingUnit.Value;
                        ret &= config.ProtectedRecirculatingBallBearingGuide.Value == device.AutoHardwareIdentification.ProtectedRecirculatingBallBearingGuide.Value;
                        ret &= config.LubricationAdapter.Value == device.AutoHardwareIdentification.LubricationAdapter.Value;
                    }
                    // When the device supports these options, the same five options are also
                    // compared between device configuration and project configuration, so with
                    // both flags set each option must match both sources.
                    if (Params.Runtime.DeviceSupports.DGCIOptions.Value)
                    {
                        ret &= device.DeviceHardwareConfiguration.IntegratedClampingUnit.Value == config.IntegratedClampingUnit.Value;
                        ret &= device.DeviceHardwareConfiguration.AdditionalSlideOnLeft.Value == config.AdditionalSlideOnLeft.Value;
                        ret &= device.DeviceHardwareConfiguration.AdditionalSlideOnRight.Value == config.AdditionalSlideOnRight.Value;
                        ret &= device.DeviceHardwareConfiguration.LubricationAdapter.Value == config.LubricationAdapter.Value;
                        ret &= device.DeviceHardwareConfiguration.ProtectedRecirculatingBallBearingGuide.Value == config.ProtectedRecirculatingBallBearingGuide.Value;
                    }

                    return ret;
                }

                return false;
            }
        }
        /// <summary>
        /// Returns true when the project value equals the device value and, if the automatic value
        /// is nonzero, also equals the automatic value; comparisons use exact double equality.
        /// Example: auto 0, device 40 and config 40 give true; auto 32, device 40 and config 40
        /// give false; auto 40, device 40 and config 32 give false.
        /// </summary>
        private static bool IsHardwareConfigurationValueSynchronized(double autoHardwareValue, double deviceHardwareValue, double configurationValue)
        {
            bool ret = true;
            if (autoHardwareValue != 0)
                ret = configurationValue == autoHardwareValue;

            return ret && (configurationValue == deviceHardwareValue);
        }

        #endregion
    }
}
