/*
 * Device commands for diagnosis memory, fault counters, limitation info, the holding brake and
 * passwords, plus the confirmation prompts used before a device reset. Most command handlers take
 * a command name and CommandEventArgs and forward to a named synchronous device method through
 * ExecuteSyncMethod. Reading the diagnosis buffer is the involved path. It first prepends blank
 * rows to the diagnosis buffer parameter, then runs the read under a progress dialog. On cancel it
 * takes those rows back out; on success it clears the new-fault counter.
 */
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.Common.Logging;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.Common.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceEngine;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement.States; 
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Device;
using Zallevia.TORNETOR.PlugInBase.Exceptions;
using Zallevia.Common;
using Zallevia.EditorSDK.Forms.Controls;
using System.Diagnostics;


namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager
{
    public partial class CMAXCommManager : DrivesCommManager
    {
        /// <summary>
        /// Logger named after the declaring type's full name. It is used by the AutoMethodLogger
        /// scopes and by the brake debug message.
        /// </summary>
        private static readonly ILogger logger = LoggerFactory.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName);

        #region Reset Device

        /// <summary>
        /// Returns true only when the user answers Yes. A password-protected device gets its own
        /// warning and skips CheckResetDeviceDataIsPossible. Otherwise a failed check returns false
        /// without showing any prompt.
        /// </summary>
        private bool CanResetDeviceData()
        {
            if (IsPasswordProtected())
                return Plugin.DrivesGuiManager.ShowMessageBox(Translations.MessageBoxResetDevicePassword.ID, Translations.MessageBoxResetDeviceTitle.ID, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
            else
            {
                if (!plugin.CheckResetDeviceDataIsPossible()) return false;

                return Plugin.DrivesGuiManager.ShowMessageBox(Translations.MessageBoxResetDevice.ID, Translations.MessageBoxResetDeviceTitle.ID, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
            }
        }

        /// <summary>
        /// Picks a restart prompt when called right after a device data reset, or a terminal reset
        /// prompt otherwise; true means the user answered Yes.
        /// </summary>
        private bool CanResetCpxTerminal(bool afterResetDeviceData)
        {
            if (afterResetDeviceData)
                return Plugin.DrivesGuiManager.ShowMessageBox(Translations.MessageBoxRestartDevice.ID, Translations.MessageBoxRestartDeviceTitle.ID, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
            else
                return Plugin.DrivesGuiManager.ShowMessageBox(Translations.MessageBoxResetCpxTerminal.ID, Translations.MessageBoxResetCpxTerminalTitle.ID, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
        }

        #endregion

        private void ReadDiagnosisBuffer(string command, CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "ReadDiagnosisBuffer"))
            {
                // The count is read before any rows are inserted. For example, with 3, three blank
                // rows go in at indexes 0 to 2 and every existing entry moves down by three.
                int numberOfErrorRows = Params.Runtime.DiagnosisMemory.NumberOfErrorsToRead.Value;

                // Change events are held while rows are shifted one by one. The finally block
                // resumes them even if the dialog or a device call throws.
                Params.CMAX.Diagnosis.DiagnosisBuffer.GetVar().SuspendValueChangedEvents();
                try
                {

                for (int i = 0; i < numberOfErrorRows; i++)
                    InsertDiagnosisBufferItem(0);

                DialogResult r = ProgressDialog.ProgressMethod(Plugin, Translations.ReadDiagnosis.ID, MethodList["ReadDiagnosisBuffer"], true);

                // Cancel removes the same number of rows from index 0, which moves entries back
                // up. Rows pushed past the end during insertion are not brought back, and the
                // freed tail rows stay cleared.
                if (r == DialogResult.Cancel)
                {
                    for (int i = 0; i < numberOfErrorRows; i++)
                        RemoveDiagnosisBufferItem(0);
                }
                else 
                {                    
                    // After a completed read, the device's new-fault counter and the local count
                    // are both reset. A later call then inserts no rows until the count is set
                    // again.
                    ExecuteSyncMethod("ResetFaultBufferCountNew");
                    Params.Runtime.DiagnosisMemory.NumberOfErrorsToRead.Value = 0;
                }

                }
                finally
                {
                    Params.CMAX.Diagnosis.DiagnosisBuffer.GetVar().ResumeValueChangedEvents();
                }
            }
        }

        /// <summary>
        /// Shifts every entry at or after index down one place by walking backward from the last
        /// slot. Each source is therefore copied before it is overwritten, and the last entry drops
        /// off. With count 5 and index 0, the copies run 3→4, 2→3, 1→2 and 0→1, and then slot 0 is
        /// cleared.
        /// </summary>
        private void InsertDiagnosisBufferItem(int index)
        {
            for (int i = Params.CMAX.Diagnosis.DiagnosisBuffer.GetCount() - 1; i > index && i > 0; i--)
            {
                CMAXVarsT.IDiagnosisListItemT prevItem = Params.CMAX.Diagnosis.DiagnosisBuffer[i - 1];
                CMAXVarsT.IDiagnosisListItemT currentItem = Params.CMAX.Diagnosis.DiagnosisBuffer[i];
                currentItem.GetVar().GetValueFrom(prevItem.GetVar());
            }

            CMAXVarsT.IDiagnosisListItemT diagnosisListItem = Params.CMAX.Diagnosis.DiagnosisBuffer[index];
            diagnosisListItem.DisplayEnable.Value = false;
            diagnosisListItem.Diagnosis.Value = 0;
            diagnosisListItem.FaultNumber.Value = 0;
        }

        /// <summary>
        /// Shifts entries after index up one place by walking forward, clearing each source once it
        /// is copied. With count 5 and index 0, the copies run 1→0 through 4→3. Only slot 4 ends up
        /// cleared.
        /// </summary>
        private void RemoveDiagnosisBufferItem(int index)
        {
            for (int i = index; i < Params.CMAX.Diagnosis.DiagnosisBuffer.GetCount() - 1; i++)    
            {
                CMAXVarsT.IDiagnosisListItemT nextItem = Params.CMAX.Diagnosis.DiagnosisBuffer[i + 1];
                CMAXVarsT.IDiagnosisListItemT currentItem = Params.CMAX.Diagnosis.DiagnosisBuffer[i];
                currentItem.GetVar().GetValueFrom(nextItem.GetVar());
                nextItem.DisplayEnable.Value = false;
                nextItem.Diagnosis.Value = 0;
                nextItem.FaultNumber.Value = 0;
            }
        }

        /// <summary>
        /// Each handler from here through ReadSecondaryActualValue runs one or two named device
        /// methods inside an AutoMethodLogger scope.
        /// </summary>
        private void EraseDiagnosisBuffer(string command, CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "EraseDiagnosisBuffer"))
            {
                ExecuteSyncMethod("EraseFaultBuffer");
            }
        }

        private void ReadDiagnosisErrorStatus(string command, CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "ReadDiagnosisErrorStatus"))
            {
                ExecuteSyncMethod("ReadDiagnosisErrorStatus");
            }
        }

        private void ReadDiagnosisWarningStatus(string command, CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "ReadDiagnosisWarningStatus"))
            {
                ExecuteSyncMethod("ReadDiagnosisWarningStatus");
            }
        }

        private void ReadAllFaultInfo(string command, CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "ReadAllFaultInfo"))
            {
                ExecuteSyncMethod("ReadAllFaultInfo");
            }
        }

        private void ReadFaultCounters(string command, CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "ReadFaultCounters"))
            {
                // Both the total and the new fault counters are read, in that order.
                ExecuteSyncMethod("ReadFaultBufferCount");
                ExecuteSyncMethod("ReadFaultBufferCountNew");
            }
        }

        private void ResetFaultBufferCountNew(string command, CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "ResetFaultBufferCountNew"))
            {
                ExecuteSyncMethod("ResetFaultBufferCountNew");
            }
        }

        private void ReadSecondaryActualValue(string command, CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "ReadSecondaryActualValue"))
            {
                ExecuteSyncMethod("ReadOptionsIODataSecondaryActualValue");
            }
        }

        private void ReadLimitationInfo(string command, CommandEventArgs e)
        {
            // The limitation info is read before the limit status is reset, so the read still sees
            // the status in force.
            ExecuteSyncMethod("ReadLimitationInfo");
            ExecuteSyncMethod("ResetLimitStatus");
        }

        private void EnableBrake(string command, CommandEventArgs e)
        {
            SetBrakeInDevice(true);
        }
        private void DisableBrake(string command, CommandEventArgs e)
        {
            SetBrakeInDevice(false);
        }

        /// <summary>
        /// True engages the brake setting and false releases it; the work is done by the Motion
        /// object.
        /// </summary>
        private void SetBrakeInDevice(bool enable)
        {
            logger.Debug("Set/Reset brake");
            this.Motion.SetBrakeInDevice(enable);
        }

        /// <summary>
        /// Translation IDs that the base class shows when a download is refused for a missing or
        /// invalid password.
        /// </summary>
        protected override string InvalidNoPasswordNoDownloadText
        {
            get { return Translations.MessageBoxInvalidNoPasswordNoDownload.ID; }
        }

        protected override string InvalidPasswordNoDownloadText
        {
            get { return Translations.MessageBoxInvalidPasswordNoDownload.ID; }
        }

        /// <summary>
        /// The password handlers each forward to the device method of the same name, with no
        /// logging scope.
        /// </summary>
        private void ReadPasswordStatus(string command, CommandEventArgs e)
        {
            this.ExecuteSyncMethod("ReadPasswordStatus");
        }

        private void WriteUserPassword(string command, CommandEventArgs e)
        {
            this.ExecuteSyncMethod("WriteUserPassword");
        }

        /// <summary>
        /// Runs only when the plugin allows a password change. The old user password is deleted
        /// before the new one is set, and CheckPassword then runs. ReturnValue tells the caller
        /// whether the change was attempted; it is not set if a call throws.
        /// </summary>
        private void SetUserPassword(string command, CommandEventArgs e)
        {
            if (plugin.CheckChangingPasswordIsPossible())
            {
                ExecuteSyncMethod("DeleteUserPassword");
                ExecuteSyncMethod("SetUserPassword");
                CheckPassword();
                e.ReturnValue = true;
            }
            else
            {
                e.ReturnValue = false;
            }
        }

        private void DeleteUserPassword(string command, CommandEventArgs e)
        {
            this.ExecuteSyncMethod("DeleteUserPassword");
        }

        private void WriteSystemPassword(string command, CommandEventArgs e)
        {
            this.ExecuteSyncMethod("WriteSystemPassword");
        }

        /// <summary>
        /// Reads the device project zero point through the device method of the same name.
        /// </summary>
        private void ReadDeviceProjectZeroPoint(string command, CommandEventArgs e)
        {
            ExecuteSyncMethod("ReadDeviceProjectZeroPoint");
        }
    }

}
