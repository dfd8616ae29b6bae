/*
 * Shows a drive's diagnosis data on two tabs: a table of currently active errors and warnings,
 * built from status bit words, and the stored fault buffer read from the device, plus maintenance
 * counters. InitSP binds the grids and value panels to parameter variables and attaches change
 * handlers, and CleanupSP detaches the same handlers, so the two lists must be kept in step.
 * Device data arrives through named commands sent via ServiceProvider and through the cyclic
 * command list; the handlers then turn the raw numbers into translated text stored back into the
 * bound variables. The axis whose unit table is watched is tracked in onlineAxisIndex and moved
 * when the online axis index changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using Zallevia.Common;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Communication;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using SourceGrid2;
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.OutputPages
{
    /// <summary>
    /// An output page that also receives tab selection callbacks through ITabSelection.
    /// </summary>
    public class ErrorBuffer : CMAXOutputPage, ITabSelection
    {
		/// <summary>
		/// Axis whose SystemOfUnitsTable currently has SystemOfUnitsTableChanged attached; the same
		/// index must be used to detach it, which is why it is stored rather than reread.
		/// </summary>
		private int onlineAxisIndex;

        public ErrorBuffer()
        {
            InitializeComponent();

            // Help bookmarks are set per control so context help can point at each part of the
            // page.
            HelpInfo.HelpFile = "DiagnosisMemory";
            HelpInfo.Bookmark = "OutputPageErrorBuffer";
            grdFaults.HelpInfo.Bookmark = "DiagnosisMemoryFaults";
            grdActiveMessages.HelpInfo.Bookmark = "DiagnosisMemoryActiveMessages";
            btnRead.HelpInfo.Bookmark = "DiagnosisMemoryRead";
            btnCopy.HelpInfo.Bookmark = "DiagnosisMemoryCopy";
            btnClear.HelpInfo.Bookmark = "DiagnosisMemoryClear";
            vpMaintPositionStrokes.HelpInfo.Bookmark = "DiagnosisMemoryMaintPositionStrokes";
            vpMaintForceStrokes.HelpInfo.Bookmark = "DiagnosisMemoryMaintForceStrokes";
            vpMaintStrokeLengthSum.HelpInfo.Bookmark = "DiagnosisMemoryMaintStrokeLengthSum";
            vpMaintHoursOfOperation.HelpInfo.Bookmark = "DiagnosisMemoryMaintHoursOfOperation";
        }

        protected override void InitSP() 
        {
            // The base setup runs first so that Params and ServiceProvider are available to
            // everything below.
            base.InitSP();

            // Initialize UI Elements
            gbMaintData.TranslationKey = Translations.MaintenanceDataGroupBox.ID;
            vpMaintHoursOfOperation.LabelTranslationKey = Translations.MaintHoursOfOperation.ID;
            vpMaintStrokeLengthSum.LabelTranslationKey = Translations.MaintStrokeLengthSum.ID;
            vpMaintPositionStrokes.LabelTranslationKey = Translations.MaintPositionStrokes.ID;
            vpMaintForceStrokes.LabelTranslationKey = Translations.MaintForceStrokes.ID;
            // Default unit; OnSystemOfUnitsTableChanged at the end of this method sets the final
            // unit from the axis configuration.
            vpMaintStrokeLengthSum.UnitType = "PositionKm";
            
            cbxAutomaticRead.TranslationKey = Translations.DiagnosisAutomaticRead.ID;
            vpTotalEntries.LabelTranslationKey = Translations.DiagnosisEntries.ID;

            grpErrorMemory.TranslationKey = Translations.DiagnosisErrorMemory.ID;

            tbcFaultAction.Caption = Translations.DiagnosisFaultAction.ID;
            tbcFaultLayer.Caption = Translations.DiagnosisFaultLayer.ID;
            tbcFaultStatus.Caption = Translations.DiagnosisFaultStatus.ID;
            tbcActiveFaultText.Caption = Translations.DiagnosisFaultText.ID;
            tbcFaultText.Caption = Translations.DiagnosisFaultText.ID;
            tbcAdditionalInformationText.Caption = Translations.DiagnosisAdditionalInformationText.ID;
            tbcDiagnosis.Caption = Translations.DiagnosisTypeText.ID;
            tbcFaultType.Caption = Translations.DiagnosisFaultType.ID;

            btnRead.TranslationKey = Translations.DiagnosisMemoryRead.ID;
            btnClear.TranslationKey = Translations.DiagnosisMemoryClear.ID;
            btnCopy.TranslationKey = Translations.DiagnosisMemoryCopy.ID;

            grpFirstFaultDisplay.TranslationKey = Translations.DiagnosisFirstFaultDisplay.ID;

            // Bind grids
            grdFaults.DataSource = Params.CMAX.Diagnosis.DiagnosisBuffer.GetVar().FullName;
            grdActiveMessages.DataSource = Params.Runtime.DiagnosisMemory.ActiveMessagesTable.GetVar().FullName;

            grdActiveMessages.ShowRowHeader = false;

            // Bind ValuePanels
            vpMaintHoursOfOperation.ValueVarLink     = Params.CMAX.Diagnosis.Maintenance.OperationHoursText;
            // The stroke sum panel shows the formatted text written by StrokeLengthSum_Changed,
            // not the raw device value.
            vpMaintStrokeLengthSum.ValueVarLink      = Params.CMAX.Diagnosis.Maintenance.StrokeLengthSum.DisplayValue; 
            vpMaintPositionStrokes.ValueVarLink      = Params.CMAX.Diagnosis.Maintenance.PositionStrokes;
            vpMaintForceStrokes.ValueVarLink         = Params.CMAX.Diagnosis.Maintenance.ForceStrokes;

            vpTotalEntries.ValueVarLink              = Params.Runtime.DiagnosisMemory.NumberOfErrors;
            vpNewEntries.ValueVarLink                = Params.Runtime.DiagnosisMemory.NumberOfNewErrors;

            // Bind General Elements
            textboxError.ValueVarLink                = Params.Drives.Device.Status.ErrorDescription;

            // Enable/Disable of certain elements
            btnRead.EnabledVarLink                   = Params.Drives.Device.Status.Online; 
            // Clearing needs control of the device, while reading and automatic read only need the
            // device to be online.
            btnClear.EnabledVarLink                  = Params.Drives.Device.Status.TORNETORControl;
            gbMaintData.EnabledVarLink               = Params.Drives.Device.Status.Online;
            cbxAutomaticRead.EnabledVarLink          = Params.Drives.Device.Status.Online;

			buttonAcknowledge.Command = "AcknowledgeErrorCommand";

			// The axis index is captured before the unit table handler is attached below, because
			// that handler is attached to this axis.
			onlineAxisIndex = Params.Runtime.ActualAxisIndex.Value;

		    // Runs after the grid has been bound, so it numbers and locks the rows that binding
		    // produced.
		    InitGrid(grdFaults);

            // register eventhandlers
            Params.CMAX.Axis[onlineAxisIndex].SystemOfMeasurement.SystemOfUnitsTable.ValueChanged += new EventHandler(this.SystemOfUnitsTableChanged);
            Params.Drives.Device.Status.Online.AsyncValueChanged += Online_ValueChanged;
            Params.CMAX.Diagnosis.DaysSinceSwitchOn.AsyncValueChanged += this.OperationHours_Changed;
            Params.CMAX.Diagnosis.Maintenance.StrokeLengthSum.DeviceValue.ValueChanged += this.StrokeLengthSum_Changed;
            Params.CMAX.Diagnosis.MsecOfDay.AsyncValueChanged += this.OperationHours_Changed;
            Params.Runtime.DiagnosisMemory.DiagnosisErrorStatus.GetVar().ValueChanged += DiagnosisStatus_Changed;
            Params.Runtime.DiagnosisMemory.DiagnosisWarningStatus.GetVar().ValueChanged += DiagnosisStatus_Changed;
            Params.Runtime.DiagnosisMemory.NumberOfNewErrors.ValueChanged += NumberOfNewErrors_Changed;
			Params.Drives.Device.Status.TORNETORControl.ValueChanged += this.TORNETORControlErrorWarning_ValueChanged;
            Params.Drives.Device.Status.Error.ValueChanged += this.TORNETORControlErrorWarning_ValueChanged;
			Params.Drives.Device.Status.Warning.ValueChanged += this.TORNETORControlErrorWarning_ValueChanged;
			Params.Runtime.OnlineAxisIndex.AsyncValueChanged += new EventHandler(OnlineAxisIndex_ValueChanged);

            ServiceProvider.TransTable.LanguageChanged += this.TransTable_LanguageChanged;
            grdFaults.Columns.ColumnWidthChanged += OnColumnWidthChanged;
            grdActiveMessages.Columns.ColumnWidthChanged += OnColumnWidthChanged;

            grdFaults.KeyDown += grdFaults_KeyDown;
            grdFaults.KeyUp += grdFaults_KeyUp;
            // Initial calls set titles, acknowledge button state and unit type once, since the
            // handlers only react to later changes.
            UpdateTabPageTitles();

            UpdateButtonAcknowledge();

            OnSystemOfUnitsTableChanged();
        }
        
        #region initializing

		private static void InitGrid(SDataGrid grid)
		{
			// Row 0 is the header row, so only data rows get their 1-based index written into
			// column 0.
			for (int iRow = 0; iRow < grid.RowsCount; iRow++)
			{
				if (iRow > 0)
				{
					grid[iRow, 0].Value = iRow;
				}

				for (int iCol = 0; iCol < grid.ColumnsCount; iCol++)
				{
					// DataModel = null to disable editing
					((Grid) grid)[iRow, iCol].DataModel = null;
				}
			}

			// Column widths are scaled once after the cells are locked.
			grid.ColumnsAutoScale();
		}

		protected override void CleanupSP()
		{
			// Handlers are detached from the tracked axis here, matching the attachment in InitSP.
			Params.CMAX.Axis[onlineAxisIndex].SystemOfMeasurement.SystemOfUnitsTable.ValueChanged -= new EventHandler(this.SystemOfUnitsTableChanged);
			// Each line here mirrors a subscription in InitSP; a handler added there without a
			// matching removal here would stay attached to the parameter variables after the page
			// is cleaned up.
			Params.Drives.Device.Status.Online.AsyncValueChanged -= Online_ValueChanged;
			Params.CMAX.Diagnosis.DaysSinceSwitchOn.AsyncValueChanged -= this.OperationHours_Changed;
			Params.CMAX.Diagnosis.Maintenance.StrokeLengthSum.DeviceValue.ValueChanged -= this.StrokeLengthSum_Changed;
			Params.CMAX.Diagnosis.MsecOfDay.AsyncValueChanged -= this.OperationHours_Changed;
			Params.Runtime.DiagnosisMemory.DiagnosisErrorStatus.GetVar().ValueChanged -= DiagnosisStatus_Changed;
			Params.Runtime.DiagnosisMemory.DiagnosisWarningStatus.GetVar().ValueChanged -= DiagnosisStatus_Changed;
			Params.Runtime.DiagnosisMemory.NumberOfNewErrors.ValueChanged -= NumberOfNewErrors_Changed;
			Params.Drives.Device.Status.TORNETORControl.ValueChanged -= this.TORNETORControlErrorWarning_ValueChanged;
			Params.Drives.Device.Status.Error.ValueChanged -= this.TORNETORControlErrorWarning_ValueChanged;
			Params.Drives.Device.Status.Warning.ValueChanged -= this.TORNETORControlErrorWarning_ValueChanged;
			Params.Runtime.OnlineAxisIndex.AsyncValueChanged -= new EventHandler(OnlineAxisIndex_ValueChanged);

			ServiceProvider.TransTable.LanguageChanged -= this.TransTable_LanguageChanged;
			grdFaults.Columns.ColumnWidthChanged -= OnColumnWidthChanged;
			grdActiveMessages.Columns.ColumnWidthChanged -= OnColumnWidthChanged;

			grdFaults.KeyDown -= grdFaults_KeyDown;
			grdFaults.KeyUp -= grdFaults_KeyUp;

			base.CleanupSP();
		}

		#endregion

		#region ITabSelection Members
		/// <summary>
		///	returns false if mandatory tab input is not correct
		/// </summary>
		public bool IsValid()
		{
            // The page has no input of its own to check, so it always reports valid.
            return true;
		}

        /// <summary>
        /// When the tab gets selected.
        /// </summary>
        public void OnSelection()
        {
			// Sends a simulated mouse down so the page behaves as if it had been clicked when the
			// tab is shown.
			SimulateMouseDown();

            // Sizes the tab area to end just left of panel1; with panel1 at x 607 this gives 600,
            // the designer width of panel2.
            panel2.Width = panel1.Location.X - 7;

            // The status handlers are detached while both status read commands run and the table
            // is rebuilt once explicitly; changes raised in that span do not each trigger a
            // rebuild, and the handlers are reattached afterwards.
            Params.Runtime.DiagnosisMemory.DiagnosisErrorStatus.GetVar().ValueChanged -= DiagnosisStatus_Changed;
            Params.Runtime.DiagnosisMemory.DiagnosisWarningStatus.GetVar().ValueChanged -= DiagnosisStatus_Changed;

            ServiceProvider.SendCommand("ReadDiagnosisErrorStatusCommand", CommandEventArgs.Empty);
            ServiceProvider.SendCommand("ReadDiagnosisWarningStatusCommand", CommandEventArgs.Empty);
            UpdateActiveFailuresTable();

            Params.Runtime.DiagnosisMemory.DiagnosisErrorStatus.GetVar().ValueChanged += DiagnosisStatus_Changed;
            Params.Runtime.DiagnosisMemory.DiagnosisWarningStatus.GetVar().ValueChanged += DiagnosisStatus_Changed;
        }

        /// <summary>
        /// When the tab gets deselected.
        /// </summary>
        public void OnDeselection()
        {
        }
		#endregion

		#region CommunicationPage Members
		/// <summary>
		/// Returns an array of cyclic commands to be sent when this Outputpage is loaded.
		/// </summary>
		/// <returns></returns>
		public string[] GetCyclicCommands()
		{
			// Commands are paired by position with the intervals returned by GetCyclicIntervals,
			// so both arrays must keep the same order and length.
			return new[] { 
                "ReadAllMaintenanceParameter",
                "UploadStatus", 
                "ReadFaultBufferCount", 
                "ReadFaultBufferCountNew",
                "ReadDiagnosisErrorStatus",
                "ReadDiagnosisWarningStatus"
            };
		}

		/// <summary>
		/// Returns an array of cycle intervals in milliseconds. The array must have the same
		/// length as the commands array. An interval of zero means that the command must not
		/// be excuted cyclic.
		/// </summary>
		/// <returns></returns>
		public int[] GetCyclicIntervals()
		{
			// The first four commands (maintenance, status and the two counts) repeat every
			// second, the two status word reads every three seconds.
			return new[] { 1000, 1000, 1000, 1000, 3000, 3000 };
        }
		#endregion

		#region Local functions

		private void ClearTable()
		{
			// Only the diagnosis code and fault number of each buffer entry are zeroed;
			// DisplayEnable is left as it is.
			foreach (CMAXVarsT.IDiagnosisListItemT lines in Params.CMAX.Diagnosis.DiagnosisBuffer)
			{
				lines.Diagnosis.Value = 0;
				lines.FaultNumber.Value = 0;
			}
        }

		private void CopyToClipboard()
		{
			// Clipboard.SetDataObject is only called when there is text to place.
			string clipBoardText = CreateClipBoardText();

			if (clipBoardText.Length > 0)
			{
				Clipboard.SetDataObject(clipBoardText);
			}
		}

        private string CreateClipBoardText()
        {
            StringBuilder result = new StringBuilder();

            // add header
            result.Append("Index");

            // Column 0 holds the row index, so the header loop starts at column 1 after writing
            // "Index" for it.
            for (int col = 1; col < grdFaults.ColumnsCount; col++)
            {
                result.Append("\t");
                result.Append(grdFaults[0, col].GetDisplayText(new SourceGrid2.Position(0, col)));
            }

            result.Append(Environment.NewLine);

            // add datacells
            for (int row = 1; row < grdFaults.RowsCount; row++)
            {
                // only display if DisplayEnable is true
                if (Params.CMAX.Diagnosis.DiagnosisBuffer[row - 1].DisplayEnable.Value == false)
                    continue;

                result.Append(row);

                for (int col = 1; col < grdFaults.ColumnsCount; col++)
                {
                    result.Append("\t");
                    // Cells are exported with their display text and separated by tabs, one line
                    // per row.
                    result.Append(grdFaults[row, col].GetDisplayText(new SourceGrid2.Position(row, col)));
                }

                result.Append(Environment.NewLine);
            }

            return result.ToString();
        }

        private string CalculateTimeStampForVariable(int days, int msecOfDay, bool withmsecs)
		{
			// The count is scaled by TimestampResolution before it becomes milliseconds; for
			// example 3661 with resolution 1000 is 3661000 ms, which prints as 01h 01m 01s.
			int resolution = Params.Runtime.DiagnosisMemory.TimestampResolution.Value;
			// Only the hour, minute, second and millisecond parts of the span are printed; the day
			// count shown is the days argument, for example "2d 01h 01m 01.000s" with milliseconds
			// or "2d 01h 01m 01s" without.
			TimeSpan ts = new TimeSpan(msecOfDay * TimeSpan.TicksPerMillisecond * resolution);

            if (withmsecs)
			    return String.Format(CultureInfo.CurrentCulture, "{0:d}d {1, 2:d2}h {2, 2:d2}m {3, 2:d2}.{4, 3:d3}s", days, ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds);
            else
			    return String.Format(CultureInfo.CurrentCulture, "{0:d}d {1, 2:d2}h {2, 2:d2}m {3, 2:d2}s", days, ts.Hours, ts.Minutes, ts.Seconds);
		}

		private void ExtractActiveFailuresTable()
		{
			// The active table is rebuilt from scratch each time, errors first and then warnings.
			Params.Runtime.DiagnosisMemory.ActiveMessagesTable.GetVar().Clear();
			int mask, faultNumber;
            // Each 32-bit status word covers 32 fault numbers: bit b of word i gives fault number
            // i * 32 + b + 1, so word 0 bit 0 is E01 and word 1 bit 3 is E36.
            for (int currentArray = 0; currentArray < Params.Runtime.DiagnosisMemory.DiagnosisErrorStatus.GetCount(); currentArray++)
            {
                uint sum = Params.Runtime.DiagnosisMemory.DiagnosisErrorStatus[currentArray].Code.Value;
                for(int bit = 0; bit < 32; bit++)
                {
                    mask = (int)Math.Pow(2, bit);
                    if(((sum & mask) >> bit) == 1)
                    {
                        faultNumber = currentArray * 32 + bit + 1;
						// A new row is added to the bound active messages table for each set bit,
						// with the number, its text and the type.
						CMAXVarsT.IActiveDiagnosisItemT activeFault = (CMAXVarsT.IActiveDiagnosisItemT)Params.Runtime.DiagnosisMemory.ActiveMessagesTable.GetVar().AddNew();
						activeFault.FaultNumber.Value = faultNumber;
                        activeFault.FaultNumberText.Value = String.Format(System.Globalization.CultureInfo.InvariantCulture, "E{0:D2}", faultNumber);
                        activeFault.FaultType.Value = Zallevia.TORNETOR.PlugInImplementation.CMAX.CMAXVarsT.DiagnosisMessageTypeEnum.Error;
                    }
                }
            }
            // Warning words use the same numbering as error words, with a "W" prefix, so word 1
            // bit 4 gives W37.
            for (int currentArray = 0; currentArray < Params.Runtime.DiagnosisMemory.DiagnosisWarningStatus.GetCount(); currentArray++)
            {
                uint sum = Params.Runtime.DiagnosisMemory.DiagnosisWarningStatus[currentArray].Code.Value;
                for(int bit = 0; bit < 32; bit++)
                {
                    mask = (int)Math.Pow(2, bit);
                    if(((sum & mask) >> bit) == 1)
                    {
                        faultNumber = currentArray * 32 + bit + 1;
						CMAXVarsT.IActiveDiagnosisItemT activeFault = (CMAXVarsT.IActiveDiagnosisItemT)Params.Runtime.DiagnosisMemory.ActiveMessagesTable.GetVar().AddNew();
						activeFault.FaultNumber.Value = faultNumber;
						activeFault.FaultNumberText.Value = String.Format(System.Globalization.CultureInfo.InvariantCulture, "W{0:D2}", faultNumber);
						activeFault.FaultType.Value = Zallevia.TORNETOR.PlugInImplementation.CMAX.CMAXVarsT.DiagnosisMessageTypeEnum.Warning;
                    }
                }
            }

            // The message count is taken from the rebuilt table, so it equals the number of set
            // bits found in both status arrays.
            Params.Runtime.DiagnosisMemory.NumberOfActiveMessages.Value = Params.Runtime.DiagnosisMemory.ActiveMessagesTable.GetCount();
		}

        private static void UpdateLastColumnWidthChanged(SDataGrid sGrid, int Column)
        {
            // Nothing is done when the resized column is itself the last one.
            if (Column != (sGrid.ColumnsCount - 1))
            {
                // We have to make sure that changing the width of the columns never produce a horizontal scroll,
                // for this we check if the last colum exceed the width, if this is true we need to shorten the
                // last column of the grid
                int newLast = sGrid.VScrollBar != null ? sGrid.VScrollBar.Left : sGrid.Left + sGrid.DisplayRectangle.Width;
                // The right edge is the vertical scroll bar's left side when there is one,
                // otherwise the grid's left plus its display width; the last column is stretched
                // or shrunk to end there, then held at AutoSizeMinWidth at least (350 for both
                // grids), for example edge 580 and last left 300 give 280, raised to 350.
                sGrid.Columns[sGrid.ColumnsCount - 1].Width = newLast - sGrid.Columns[sGrid.ColumnsCount - 1].Left;
                if (sGrid.Columns[sGrid.ColumnsCount - 1].Width < sGrid.AutoSizeMinWidth)
                {
                    sGrid.Columns[sGrid.ColumnsCount - 1].Width = sGrid.AutoSizeMinWidth;
                }
            }
        }

        /// <summary>
        /// Counts entries with DisplayEnable set, which are the entries currently shown in the
        /// buffer grid.
        /// </summary>
        private int CountFaults(CMAXVarsT.ITypeDiagnosisListT diagnosisList)
        {
            int count = 0;

            foreach (CMAXVarsT.IDiagnosisListItemT diagnosis in diagnosisList)
            {
                if (diagnosis.DisplayEnable.Value)
                {
                    count++;
				}
            }

            return count;
        }
        
        /// <summary>
        /// The unit handler moves from the previously stored axis to the axis now given by
        /// ActualAxisIndex, and the stored index is updated in between so CleanupSP detaches from
        /// the right axis.
        /// </summary>
        private void OnlineAxisIndex_ValueChanged(object sender, EventArgs e)
        {
			// Remove eventhandler from next axis!
			Params.CMAX.Axis[onlineAxisIndex].SystemOfMeasurement.SystemOfUnitsTable.ValueChanged -= new EventHandler(this.SystemOfUnitsTableChanged);
			onlineAxisIndex = Params.Runtime.ActualAxisIndex.Value;
			// Add eventhandler to next axis!
			Params.CMAX.Axis[onlineAxisIndex].SystemOfMeasurement.SystemOfUnitsTable.ValueChanged += new EventHandler(this.SystemOfUnitsTableChanged);
        }

        private void Online_ValueChanged(object sender, EventArgs e)
        {
            // Set checkbox to default "unchecked"
            cbxAutomaticRead.Checked = false;

            // Only the change to online clears the local buffer table; going offline leaves its
            // contents in place.
            if (Params.Drives.Device.Status.Online.Value)
            {
                // Clear table
                ClearTable();
            }
        }

		private void TORNETORControlErrorWarning_ValueChanged(object sender, EventArgs e)
		{
			UpdateButtonAcknowledge();
		}

        private void cbxAutomaticRead_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box starts a read at once when new entries are pending, rather than
            // waiting for the next change of the new-entry count.
            NumberOfNewErrors_Changed(sender, e);
        }

		private void btnRead_Click(object sender, EventArgs e)
		{
			// The counters are read first so the decision below uses current counts.
			ServiceProvider.SendCommand("ReadFaultCountersCommand", CommandEventArgs.Empty);

			int faultsNew = Params.Runtime.DiagnosisMemory.NumberOfNewErrors.Value;
			int faultsAll = Params.Runtime.DiagnosisMemory.NumberOfErrors.Value;
            int faultsShown = CountFaults(Params.CMAX.Diagnosis.DiagnosisBuffer);

            // All entries are read when the shown and new entries together are fewer than 100 and
            // do not add up to the total, otherwise only the new ones: shown 10, new 5, total 20
            // reads 20; shown 15, new 5, total 20 reads 5; shown 98, new 5 reads 5.
            int faultsToRead = (faultsShown + faultsNew < 100 && faultsShown + faultsNew != faultsAll) ? faultsAll : faultsNew;
            Params.Runtime.DiagnosisMemory.NumberOfErrorsToRead.Value = faultsToRead;

            // Only read entries if there are faults to read.
            if (faultsToRead > 0) 
            {
                // After the buffer read, timestamps and texts are regenerated from the raw values,
                // timestamps first.
                ServiceProvider.SendCommand("ReadDiagnosisBufferCommand", CommandEventArgs.Empty);
                this.UpdateTimestamps();
                this.UpdateDiagnosisBufferFaultNumbers();
            }
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
			CopyToClipboard();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            MessageBoxCommandEventArgs mbArgs = new MessageBoxCommandEventArgs(Translations.DrivesDiagnosisClearQuestion.ID,
                Translations.DrivesDiagnosisClearQuestionHeader.ID, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // The answer is taken from mbArgs.Result after SendCommand returns, so the message box
            // command has to fill it before it returns.
            ServiceProvider.SendCommand("ShowMessageBoxCommand", mbArgs);
            if (mbArgs.Result == DialogResult.Yes)
            {
                // The local table is cleared before the erase command is sent to the device.
                ClearTable();
                ServiceProvider.SendCommand("EraseDiagnosisBufferCommand", CommandEventArgs.Empty);
            }
        }

        private void grdFaults_KeyDown(object sender, KeyEventArgs e)
        {
            // Tooltips on the fault grid are shown only while Ctrl is held; any key release turns
            // them off again.
            if (e.Control)
                grdFaults.GridToolTipActive = true;
        }

        private void grdFaults_KeyUp(object sender, KeyEventArgs e)
        {
            grdFaults.GridToolTipActive = false;
        }

        private void DiagnosisStatus_Changed(object sender, EventArgs e)
        {
            // Any change of an error or warning status word rebuilds the whole active table.
            UpdateActiveFailuresTable();
		}

        private void NumberOfNewErrors_Changed(object sender, EventArgs e)
        {
            // Only with automatic read checked does a change of the new-entry count start a read,
            // through the same path as the Read button.
            if (cbxAutomaticRead.Checked)
            {
                this.btnRead_Click(sender, e);
            }
		}

        private void OperationHours_Changed(object sender, EventArgs e)
        {
            // Raised when either the day count or the milliseconds of the day changes, and
            // formatted without milliseconds, for example "3d 04h 05m 06s".
            string opTime = this.CalculateTimeStampForVariable(Params.CMAX.Diagnosis.DaysSinceSwitchOn.Value, Params.CMAX.Diagnosis.MsecOfDay.Value, false);
            Params.CMAX.Diagnosis.Maintenance.OperationHoursText.Value = opTime;
        }

        private void StrokeLengthSum_Changed(object sender, EventArgs e)
        {
            // The device value is scaled by 0.001 and shown with three decimals in the current
            // culture, so 12345 becomes "12.345" in an English culture.
            double displayValue = 0.001 * Params.CMAX.Diagnosis.Maintenance.StrokeLengthSum.DeviceValue.Value;
            string sDisplayValue = displayValue.ToString("N3", CultureInfo.CurrentCulture.NumberFormat);
            Params.CMAX.Diagnosis.Maintenance.StrokeLengthSum.DisplayValue.Value = sDisplayValue;
        }

        private void tabControl_SelectionChanged(Crownwood.DotNetMagic.Controls.TabControl sender, Crownwood.DotNetMagic.Controls.TabPage oldPage, Crownwood.DotNetMagic.Controls.TabPage newPage)
        {
            // The two groups in panel1 share the same position, so exactly one of them is visible:
            // first-fault display and acknowledge for the active tab, error memory buttons for the
            // other.
            grpFirstFaultDisplay.Visible = newPage == tpActiveMessages;
            textboxError.Visible = newPage == tpActiveMessages;
            buttonAcknowledge.Visible = newPage == tpActiveMessages;
            
            grpErrorMemory.Visible = newPage != tpActiveMessages;
            btnClear.Visible = newPage != tpActiveMessages;
            btnCopy.Visible = newPage != tpActiveMessages;
            btnRead.Visible = newPage != tpActiveMessages;

			// A left-button mouse down is sent to the grid of the newly shown page.
			MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
            if (newPage == tpActiveMessages)
            {
                grdActiveMessages.OnGridMouseDown(e);
            }
            else
            {
                grdFaults.OnGridMouseDown(e);
            }
        }

        private void OnColumnWidthChanged(object sender, SourceGrid2.ColumnInfoEventArgs e)
        {
            // The grid raising the event gets its last column refit, but the rows of grdFaults are
            // the ones resized in both cases.
            UpdateLastColumnWidthChanged((SDataGrid)e.Column.Grid, e.Column.Index);
            grdFaults.Rows.AutoSize(false);
        }

        private void sDataGrid_SizeChanged(object sender, EventArgs e)
        {
            // Passes column 1, which differs from the last column index whenever the grid has more
            // than two columns, so a resize refits the last column.
            UpdateLastColumnWidthChanged((SDataGrid)sender, 1);
        }

        private void TransTable_LanguageChanged(object sender, EventArgs e)
        {
            UpdateTabPageTitles();
            // Buffer texts are stored already translated, so they are regenerated in the new
            // language.
            this.UpdateDiagnosisBufferFaultNumbers();
        }

        private void SystemOfUnitsTableChanged(object sender, EventArgs e)
        {
            OnSystemOfUnitsTableChanged();
        }

        private void OnSystemOfUnitsTableChanged()
        {
            // Linear cylinders show the stroke sum in the position kilometre unit type, all others
            // in the life degree unit type.
            if ((Params.CMAX.Axis[onlineAxisIndex].Configuration.Cylinder.IsLinear.Value)) // linear or rotatory
            {
                vpMaintStrokeLengthSum.UnitType = "PositionKm";
            }
            else
            {
                vpMaintStrokeLengthSum.UnitType = "LifeDegree";
            }
        }

        protected void UpdateButtonAcknowledge()
        {
            // When Params is null both flags are false and the button is disabled.
            bool isError = (Params != null) && Params.Drives.Device.Status.Error.Value;
            bool isWarning = (Params != null) && Params.Drives.Device.Status.Warning.Value;
            // Acknowledge is enabled while the device reports an error or a warning.
            buttonAcknowledge.Enabled = isError || isWarning;
        }

        private void UpdateTabPageTitles()
        {
            tpDiagnosisMemory.Title = Translations.DiagnosisDiagnosisMemoryTabPage.TranslatedMsg;
            tpActiveMessages.Title = Translations.DiagnosisActiveMessagesTabPage.TranslatedMsg;
        }
        
        private void UpdateTimestamps()
        {
            // Only shown entries get a timestamp text, formatted with milliseconds from the
            // entry's day count and timestamp.
            foreach (CMAXVarsT.IDiagnosisListItemT line in Params.CMAX.Diagnosis.DiagnosisBuffer)
            {
                if (line.DisplayEnable.Value == true)
                {
                    line.TimestampText.Value = CalculateTimeStampForVariable(line.DaysSinceInitialStart.Value, line.Timestamp.Value, true);
                }
            }
        }

        private void UpdateActiveFailuresTable()
        {
			// The grid is held between BeginInit and EndInit while the table is rebuilt and its
			// texts filled.
			grdActiveMessages.BeginInit();
            ExtractActiveFailuresTable();
            // Sent after the rows exist and before the texts are built, since the texts below use
            // each row's FaultInfo.
            ServiceProvider.SendCommand("ReadAllFaultInfoCommand", CommandEventArgs.Empty);
            UpdateActiveFailuresFaultNumbers();
			grdActiveMessages.EndInit();
        }

        private void UpdateActiveFailuresFaultNumbers() 
        {
            foreach (CMAXVarsT.IActiveDiagnosisItemT fault in Params.Runtime.DiagnosisMemory.ActiveMessagesTable)
            {
                // We are only interested in displayed (or actual) faults
                if (fault.DisplayEnable.Value == false)
                    continue;

                int faultNumber = fault.FaultNumber.Value;
                // The fault number is mapped to a device error whose translation key gives the
                // main text.
                DeviceError error = Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager.CMAXDataManager.MapErrorCode(faultNumber);
                string faultText = (string)ServiceProvider.TransTable[error.TranslationKey].TranslatedMsg;
                // FaultType is an enum here, so the enum overload is used and maps Error and
                // Warning onto the codes 1 and 5.
                string additionalInformationText = AdditionalInformationText((uint)fault.FaultInfo.Value, fault.FaultType.Value);

                // The additional text goes on a second line only when there is some; otherwise the
                // main text stands alone.
                if (additionalInformationText != string.Empty)
                {
                    fault.FaultText.Value = string.Format(CultureInfo.InvariantCulture, "{0}\n{1}", faultText, additionalInformationText);
                }
                else
                {
                    fault.FaultText.Value = faultText;
                }
            }

			// Rows are resized so multi-line texts fit.
			grdActiveMessages.Rows.AutoSize(false);
        }

        private void UpdateDiagnosisBufferFaultNumbers()
        {
            int faultNumber;
            int diagnosis;
			uint additionalInformation;
			string additionalInformationText;
            string diagnosisCode;
			foreach (CMAXVarsT.IDiagnosisListItemT fault in Params.CMAX.Diagnosis.DiagnosisBuffer)
			{
			    // Entries with DisplayEnable false are skipped, so their texts keep whatever they
			    // held before.
			    if (!fault.DisplayEnable.Value) continue;

				faultNumber = fault.FaultNumber.Value;
                diagnosis = fault.Diagnosis.Value;
				additionalInformation = fault.AdditionalInformation.Value;

				char diag = ' ';

				// Codes not listed here, such as 0 or 4, keep a space as the letter, so fault 7
				// then reads " 07" instead of "E07".
				switch  (diagnosis)
				{
					case 1: // error
					case 2: // error going
						diag = 'E'; // error or asynchronous
						break;
					case 3: // reset (user)
						diag = 'R';
						break;
					case 5: // warning
					case 6: // warning going
						diag = 'W';
						break;
					case 7: // power up
						diag = 'P';
						break;
					case 8: // Configuration change
						diag = 'C';
						break;
				}

				fault.FaultNumberText.Value = string.Format(CultureInfo.InvariantCulture, "{0}{1:D2}", diag, faultNumber);

			    DeviceError error = Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager.CMAXDataManager.MapErrorCode(faultNumber);
				string faultText = (string)ServiceProvider.TransTable[error.TranslationKey].TranslatedMsg;
				// Codes 1 and 5 keep the translated message as it is, codes 2 and 6 prefix the
				// "going" label, and codes 3, 7 and 8 look up their own "Details.*" key and fall
				// back to "-" when none is found.
				switch (diagnosis)
				{
					case 1:
						break;
					case 5:
						break;
					case 2: // error going
						faultText = string.Format(CultureInfo.InvariantCulture, "{0}: {1}",
											Translations.DiagnosisDiagnosisTypeErrorGoing.TranslatedMsg, faultText);
						break;
					case 6: // warning going
						faultText = string.Format(CultureInfo.InvariantCulture, "{0}: {1}", 
                                            Translations.DiagnosisDiagnosisTypeWarningGoing.TranslatedMsg, faultText);
						break;
					case 3: // reset (user)
						diagnosisCode = string.Format(CultureInfo.InvariantCulture, "Details.Reset.{0}", faultNumber);
						faultText = ServiceProvider.TransTable.Translate(diagnosisCode);
						if (faultText == null)
							faultText = "-";
						break;
					case 7: // power up
						diagnosisCode = string.Format(CultureInfo.InvariantCulture, "Details.Powerup.{0}", faultNumber);
						faultText = ServiceProvider.TransTable.Translate(diagnosisCode);
						if (faultText == null)
							faultText = "-";
						break;
					case 8: // configuration
						diagnosisCode = string.Format(CultureInfo.InvariantCulture, "Details.Configuration.{0}", faultNumber);
						faultText = ServiceProvider.TransTable.Translate(diagnosisCode);
						if (faultText == null)
							faultText = "-";
						break;
					default:
						// Any other code passes the message through string.Format with an empty
						// argument, so a {0} placeholder in it becomes empty.
						faultText = string.Format(CultureInfo.InvariantCulture, faultText, string.Empty);
						break;
				}

				// The int overload is used here, so the raw diagnosis code selects how the
				// additional information is decoded.
				additionalInformationText = AdditionalInformationText(additionalInformation, diagnosis);

				// The grid column shows the raw value as eight hex digits, for example 0x00050203
				// as "00050203"; the decoded text goes into FaultText instead.
				fault.AdditionalInformationText.Value = string.Format(CultureInfo.InvariantCulture, "{0:X8}", additionalInformation);

				// Unlike the active table, the second line is always added, even when the
				// additional text is empty.
				fault.FaultText.Value = string.Format(CultureInfo.InvariantCulture, "{0}\n{1}", faultText, additionalInformationText);
			}
            // Tooltips are set after all texts, since they copy the hex text written above.
            UpdateToolTips();
            grdFaults.Rows.AutoSize(false);
		}

        private void UpdateToolTips()
        {
            // Every buffer entry is visited so hidden entries get an empty tooltip instead of a
            // stale one.
            for (int i = 0; i < Params.CMAX.Diagnosis.DiagnosisBuffer.GetCount(); i++)
            {
                CMAXVarsT.IDiagnosisListItemT fault = Params.CMAX.Diagnosis.DiagnosisBuffer[i];

                string tooltip = "";
                if (fault.DisplayEnable.Value)
                {
                    tooltip = fault.AdditionalInformationText.Value;
                }
                // Grid row i + 1 holds entry i because row 0 is the header; with the row index in
                // column 0, column 4 is the additional information column.
                grdFaults[i+1, 4].ToolTipText = tooltip;
            }
        }

		/// <summary>
		/// Only Error and Warning produce text, as codes 1 and 5 of the int overload; every other
		/// type gives an empty string.
		/// </summary>
		private string AdditionalInformationText(uint additionalInformation, CMAXVarsT.DiagnosisMessageTypeEnum diagnosis)
		{
			string additionalInformationText = string.Empty;

			switch (diagnosis) 
			{
			case CMAXVarsT.DiagnosisMessageTypeEnum.Error:
				additionalInformationText = AdditionalInformationText(additionalInformation, 1);
				break;
			case CMAXVarsT.DiagnosisMessageTypeEnum.Warning:
				additionalInformationText = AdditionalInformationText(additionalInformation, 5);
				break;
			default:
				break;
			}

			return additionalInformationText;
		}

        private string AdditionalInformationText(uint additionalInformation, int diagnosis)
        {
            // The value is split into fields: bits 8 to 11 are the info type, bits 0 to 7 the
            // value and bits 16 to 31 the time, and bits 12 to 15 are not used; 0x00050203 gives
            // type 2, value 3 and time 5.
            uint infotype = (additionalInformation & 0x0F00) >> 08; 
            uint value    = (additionalInformation & 0x00FF); 
            uint time     = (additionalInformation & 0xFFFF0000) >> 16; 

            string additionalInfotype;
            string key;
            string additionalInformationText = "";

            switch (diagnosis)
            {
                case 1: // error
                case 5: // warning

                // For errors and warnings the info type picks a "Details.*" key with the value
                // appended, for example type 2 and value 3 give "Details.Parameter.3"; type 4
                // formats the value into the record number message instead.
                switch (infotype)
                {
                    case 1: // identification
                        key = string.Format(CultureInfo.InvariantCulture, "Details.Identification.{0}", value);
                        additionalInformationText = ServiceProvider.TransTable.Translate(key);
                        break;
                    case 2: // parameter
                        key = string.Format(CultureInfo.InvariantCulture, "Details.Parameter.{0}", value);
                        additionalInformationText = ServiceProvider.TransTable.Translate(key);
                        break;
                    case 3: // teaching error
                        key = string.Format(CultureInfo.InvariantCulture, "Details.Teaching.{0}", value);
                        additionalInformationText = ServiceProvider.TransTable.Translate(key);
                        break;
                    case 4: // record number
                        additionalInformationText = string.Format(CultureInfo.InvariantCulture, Translations.DetailsRecordNumber.TranslatedMsg, value);
                        break;
                    case 5: // setup function
                        key = string.Format(CultureInfo.InvariantCulture, "Details.SetupFunction.{0}", value);
                        additionalInformationText = ServiceProvider.TransTable.Translate(key);
                        break;
                    case 6: // misc errors
                        key = string.Format(CultureInfo.InvariantCulture, "Details.Misc.{0}", value);
                        additionalInformationText = ServiceProvider.TransTable.Translate(key);
                        break;
                    case 7: // handshake errors
                        key = string.Format(CultureInfo.InvariantCulture, "Details.Handshake.{0}", value);
                        additionalInformationText = ServiceProvider.TransTable.Translate(key);
                        break;
                    default:
                        additionalInformationText = "";
                        break;
                }
                break;
            case 7: // power up
                // The value is formatted into the power-up message, and a non-zero time is
                // appended in milliseconds, for example " (5 ms)".
                additionalInformationText = string.Format(CultureInfo.InvariantCulture, Translations.DetailsPowerup.TranslatedMsg, value); 
                if (time != 0)
                {
                    additionalInformationText = string.Format(CultureInfo.InvariantCulture, "{0} ({1} ms)", additionalInformationText, time);
                }
                break;
            case 8: // Configuration change
                // Values other than 1 and 2 leave the text empty, though a time may still be
                // appended.
                switch (value)
                {
                    case 1:
                        additionalInformationText = Translations.DetailsConfigurationDone.TranslatedMsg;
                        break;

                    case 2:
                        additionalInformationText = Translations.DetailsConfigurationCancelled.TranslatedMsg;
                        break;
                }

                if (time != 0)
                {
                    // Time is in 100ms, add an point behind the 2 Digits of the seconds
                    additionalInformationText = string.Format(CultureInfo.InvariantCulture, "{0} ({1} s)", additionalInformationText, (time / 10.0));
                }
                break;

            default:
                additionalInformationText = "";
                break;
            }

            // A translation found for "AdditionalInfo." plus the info type is put in front with a
            // space; when there is none, the text is returned on its own.
            additionalInfotype = string.Format(CultureInfo.InvariantCulture, "AdditionalInfo.{0}", infotype);
            string final = ServiceProvider.TransTable.Translate(additionalInfotype);
            if (final != null && final.Length > 0)
                return string.Format(CultureInfo.InvariantCulture, "{0} {1}", final, additionalInformationText);
            else
                return additionalInformationText;
        }

        private void panel1_LocationChanged(object sender, EventArgs e)
        {
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// panel1 on the right holds the maintenance group and the two groups swapped by tab
        /// selection; panel2 on the left holds the tab control with both grids.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle tbcActiveFaultNumber;
        private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle tbcFaultType;
        private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle tbcFaultLayer;
        private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle tbcFaultStatus;
        private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle tbcFaultAction;
        private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle tbcActiveFaultText;
        private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle tbcFaultTimestampText;
        private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle tbcDiagnosis;
        private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle tbcFaultNumber;
        private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle tbcFaultText;
		private Zallevia.EditorSDK.Forms.GroupBox gbMaintData;
		private ValuePanel vpMaintForceStrokes;
		private ValuePanel vpMaintHoursOfOperation;
		private ValuePanel vpMaintStrokeLengthSum;
		private ValuePanel vpMaintPositionStrokes;
		private Zallevia.EditorSDK.Forms.GroupBox grpFirstFaultDisplay;
		private Zallevia.EditorSDK.Forms.TextBox textboxError;
		private Zallevia.EditorSDK.Forms.Button buttonAcknowledge;
        private Zallevia.EditorSDK.Forms.GroupBox grpErrorMemory;
		private ValuePanel vpNewEntries;
		private ValuePanel vpTotalEntries;
        private Zallevia.EditorSDK.Forms.CheckBox cbxAutomaticRead;
        private Zallevia.EditorSDK.Forms.Button btnCopy;
        private Zallevia.EditorSDK.Forms.Button btnRead;
        private System.Windows.Forms.Panel panel2;
		private Zallevia.EditorSDK.Forms.TabControl tabControl;
        private Crownwood.DotNetMagic.Controls.TabPage tpActiveMessages;
        /// <summary>
        /// Grid bound to the active messages table, with one row per set status bit.
        /// </summary>
        private SDataGrid grdActiveMessages;
        private Crownwood.DotNetMagic.Controls.TabPage tpDiagnosisMemory;
        /// <summary>
        /// Grid bound to the device fault buffer; its cells are made read-only by InitGrid.
        /// </summary>
        private SDataGrid grdFaults;
        private Zallevia.EditorSDK.Forms.Button btnClear;
        /// <summary>
        /// Image column style for the additional information column, whose cells get their tooltips
        /// from UpdateToolTips.
        /// </summary>
        private ImageColumnStyle tbcAdditionalInformationText;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{

            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grpFirstFaultDisplay = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.textboxError = new Zallevia.EditorSDK.Forms.TextBox();
            this.buttonAcknowledge = new Zallevia.EditorSDK.Forms.Button();
            this.gbMaintData = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.vpMaintForceStrokes = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.vpMaintHoursOfOperation = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.vpMaintStrokeLengthSum = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.vpMaintPositionStrokes = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.grpErrorMemory = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.vpNewEntries = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.vpTotalEntries = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.cbxAutomaticRead = new Zallevia.EditorSDK.Forms.CheckBox();
            this.btnCopy = new Zallevia.EditorSDK.Forms.Button();
            this.btnRead = new Zallevia.EditorSDK.Forms.Button();
            this.btnClear = new Zallevia.EditorSDK.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tabControl = new Zallevia.EditorSDK.Forms.TabControl();
            this.tpActiveMessages = new Crownwood.DotNetMagic.Controls.TabPage();
            this.grdActiveMessages = new Zallevia.EditorSDK.Forms.Grid.SDataGrid();
            this.tbcActiveFaultNumber = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.tbcFaultType = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.tbcFaultLayer = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.tbcFaultStatus = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.tbcFaultAction = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.tbcActiveFaultText = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.tpDiagnosisMemory = new Crownwood.DotNetMagic.Controls.TabPage();
            this.grdFaults = new Zallevia.EditorSDK.Forms.Grid.SDataGrid();
            this.tbcFaultTimestampText = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.tbcDiagnosis = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.tbcFaultNumber = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.tbcAdditionalInformationText = new Zallevia.EditorSDK.Forms.Grid.ImageColumnStyle();
            this.tbcFaultText = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.panel1.SuspendLayout();
            this.grpFirstFaultDisplay.SuspendLayout();
            this.gbMaintData.SuspendLayout();
            this.grpErrorMemory.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tpActiveMessages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdActiveMessages)).BeginInit();
            this.tpDiagnosisMemory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFaults)).BeginInit();
            this.SuspendLayout();
            // 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.grpFirstFaultDisplay);
            this.panel1.Controls.Add(this.gbMaintData);
            this.panel1.Controls.Add(this.grpErrorMemory);
            this.panel1.Location = new System.Drawing.Point(607, 0);
			this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(4);
			this.panel1.Size = new System.Drawing.Size(256, 216);
			this.panel1.TabIndex = 5;
            this.panel1.LocationChanged += new System.EventHandler(this.panel1_LocationChanged);
			// 
			// grpFirstFaultDisplay
			// 
            this.grpFirstFaultDisplay.ComponentsEnabled = true;
            this.grpFirstFaultDisplay.Controls.Add(this.textboxError);
            this.grpFirstFaultDisplay.Controls.Add(this.buttonAcknowledge);
            this.grpFirstFaultDisplay.Location = new System.Drawing.Point(4, 120);
            this.grpFirstFaultDisplay.Name = "grpFirstFaultDisplay";
            this.grpFirstFaultDisplay.Size = new System.Drawing.Size(248, 96);
            this.grpFirstFaultDisplay.TabIndex = 3;
            this.grpFirstFaultDisplay.TabStop = false;
            this.grpFirstFaultDisplay.TranslationKey = "";
			// 
			// textboxError
			// 
            this.textboxError.BackColor = System.Drawing.SystemColors.Control;
            this.textboxError.DisplayFormat.ReadOnly = false;
            this.textboxError.EditFormat.ReadOnly = false;
            this.textboxError.EnumBinding = true;
            this.textboxError.HelpInfo.Bookmark = "ErrorText";
            this.textboxError.Location = new System.Drawing.Point(8, 24);
            this.textboxError.Name = "textboxError";
            this.textboxError.ReadOnly = true;
            this.textboxError.Size = new System.Drawing.Size(232, 20);
            this.textboxError.TabIndex = 0;
            this.textboxError.TabStop = false;
            this.textboxError.Translate = true;
            this.textboxError.ValueVarLink = null;
			// 
			// buttonAcknowledge
			// 
			this.buttonAcknowledge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAcknowledge.Command = "AcknowledgeErrorCommand";
            this.buttonAcknowledge.Enabled = false;
            this.buttonAcknowledge.ExtendParentCmd = true;
            this.buttonAcknowledge.HelpInfo.Bookmark = "AcknowledgeErrorButton";
            this.buttonAcknowledge.Location = new System.Drawing.Point(8, 64);
            this.buttonAcknowledge.MouseDownCommand = "AcknowledgeErrorDownCommand";
            this.buttonAcknowledge.MouseUpCommand = "AcknowledgeErrorUpCommand";
			this.buttonAcknowledge.Name = "buttonAcknowledge";
			this.buttonAcknowledge.Size = new System.Drawing.Size(232, 24);
			this.buttonAcknowledge.TabIndex = 1;
			this.buttonAcknowledge.Text = "ErrorAcknowledgeButton";
			// 
            // gbMaintData
			// 
            this.gbMaintData.ComponentsEnabled = true;
            this.gbMaintData.Controls.Add(this.vpMaintForceStrokes);
            this.gbMaintData.Controls.Add(this.vpMaintHoursOfOperation);
            this.gbMaintData.Controls.Add(this.vpMaintStrokeLengthSum);
            this.gbMaintData.Controls.Add(this.vpMaintPositionStrokes);
            this.gbMaintData.Location = new System.Drawing.Point(4, 0);
            this.gbMaintData.Name = "gbMaintData";
            this.gbMaintData.Size = new System.Drawing.Size(248, 120);
            this.gbMaintData.TabIndex = 2;
            this.gbMaintData.TabStop = false;
            this.gbMaintData.TranslationKey = "";
            // 
			// vpMaintForceStrokes
			// 
            this.vpMaintForceStrokes.Command = null;
            this.vpMaintForceStrokes.DisplayFormat.ReadOnly = false;
            this.vpMaintForceStrokes.Editable = false;
            this.vpMaintForceStrokes.EditFormat.ReadOnly = false;
            this.vpMaintForceStrokes.HelpInfo.Bookmark = "TargetPosition";
            this.vpMaintForceStrokes.LabelText = "MaintForceStrokes";
            this.vpMaintForceStrokes.LabelWidth = 120;
            this.vpMaintForceStrokes.LinkedVar = null;
            this.vpMaintForceStrokes.Location = new System.Drawing.Point(8, 40);
            this.vpMaintForceStrokes.MaxValue = 0;
            this.vpMaintForceStrokes.MinValue = 0;
			this.vpMaintForceStrokes.Name = "vpMaintForceStrokes";
			this.vpMaintForceStrokes.Size = new System.Drawing.Size(232, 24);
			this.vpMaintForceStrokes.TabIndex = 1;
			this.vpMaintForceStrokes.TabStop = false;
            this.vpMaintForceStrokes.UnitWidth = 30;
            this.vpMaintForceStrokes.ValueBackColor = System.Drawing.SystemColors.Control;
            this.vpMaintForceStrokes.ValueText = "";
            this.vpMaintForceStrokes.ValueTranslate = false;
            // 
			// vpMaintHoursOfOperation
			// 
            this.vpMaintHoursOfOperation.Command = null;
            this.vpMaintHoursOfOperation.DisplayFormat.ReadOnly = false;
            this.vpMaintHoursOfOperation.Editable = false;
            this.vpMaintHoursOfOperation.EditFormat.ReadOnly = false;
            this.vpMaintHoursOfOperation.HelpInfo.Bookmark = "TargetPosition";
            this.vpMaintHoursOfOperation.LabelText = "HoursOfOperation";
            this.vpMaintHoursOfOperation.LabelWidth = 120;
            this.vpMaintHoursOfOperation.LinkedVar = null;
            this.vpMaintHoursOfOperation.Location = new System.Drawing.Point(8, 88);
            this.vpMaintHoursOfOperation.MaxValue = 0;
            this.vpMaintHoursOfOperation.MinValue = 0;
			this.vpMaintHoursOfOperation.Name = "vpMaintHoursOfOperation";
			this.vpMaintHoursOfOperation.Size = new System.Drawing.Size(232, 24);
			this.vpMaintHoursOfOperation.TabIndex = 3;
			this.vpMaintHoursOfOperation.TabStop = false;
            this.vpMaintHoursOfOperation.UnitWidth = 0;
            this.vpMaintHoursOfOperation.ValueBackColor = System.Drawing.SystemColors.Control;
            this.vpMaintHoursOfOperation.ValueText = "";
            this.vpMaintHoursOfOperation.ValueTranslate = false;
            // 
			// vpMaintStrokeLengthSum
			// 
            this.vpMaintStrokeLengthSum.Command = null;
            this.vpMaintStrokeLengthSum.DisplayFormat.FormatString = "CD3";
            this.vpMaintStrokeLengthSum.DisplayFormat.ReadOnly = false;
            this.vpMaintStrokeLengthSum.Editable = false;
            this.vpMaintStrokeLengthSum.EditFormat.ReadOnly = false;
            this.vpMaintStrokeLengthSum.HelpInfo.Bookmark = "TargetPosition";
            this.vpMaintStrokeLengthSum.LabelText = "MaintStrokeLengthSum";
            this.vpMaintStrokeLengthSum.LabelWidth = 120;
            this.vpMaintStrokeLengthSum.LinkedVar = null;
            this.vpMaintStrokeLengthSum.Location = new System.Drawing.Point(8, 64);
            this.vpMaintStrokeLengthSum.MaxValue = 0;
            this.vpMaintStrokeLengthSum.MinValue = 0;
			this.vpMaintStrokeLengthSum.Name = "vpMaintStrokeLengthSum";
			this.vpMaintStrokeLengthSum.Size = new System.Drawing.Size(237, 24);
			this.vpMaintStrokeLengthSum.TabIndex = 2;
			this.vpMaintStrokeLengthSum.TabStop = false;
            this.vpMaintStrokeLengthSum.UnitText = "km";
            this.vpMaintStrokeLengthSum.UnitWidth = 35;
            this.vpMaintStrokeLengthSum.ValueBackColor = System.Drawing.SystemColors.Control;
            this.vpMaintStrokeLengthSum.ValueText = "";
            this.vpMaintStrokeLengthSum.ValueTranslate = false;
            // 
			// vpMaintPositionStrokes
			// 
            this.vpMaintPositionStrokes.Command = null;
            this.vpMaintPositionStrokes.DisplayFormat.ReadOnly = false;
            this.vpMaintPositionStrokes.Editable = false;
            this.vpMaintPositionStrokes.EditFormat.ReadOnly = false;
            this.vpMaintPositionStrokes.HelpInfo.Bookmark = "TargetPosition";
            this.vpMaintPositionStrokes.LabelText = "MaintPosititionStrokes";
            this.vpMaintPositionStrokes.LabelTranslationKey = "MaintPosititionStrokes";
            this.vpMaintPositionStrokes.LabelWidth = 120;
            this.vpMaintPositionStrokes.LinkedVar = null;
            this.vpMaintPositionStrokes.Location = new System.Drawing.Point(8, 16);
            this.vpMaintPositionStrokes.MaxValue = 0;
            this.vpMaintPositionStrokes.MinValue = 0;
			this.vpMaintPositionStrokes.Name = "vpMaintPositionStrokes";
			this.vpMaintPositionStrokes.Size = new System.Drawing.Size(232, 24);
			this.vpMaintPositionStrokes.TabIndex = 0;
			this.vpMaintPositionStrokes.TabStop = false;
            this.vpMaintPositionStrokes.UnitWidth = 30;
            this.vpMaintPositionStrokes.ValueBackColor = System.Drawing.SystemColors.Control;
            this.vpMaintPositionStrokes.ValueText = "";
            this.vpMaintPositionStrokes.ValueTranslate = false;
            // 
			// grpErrorMemory
			// 
            this.grpErrorMemory.ComponentsEnabled = true;
            this.grpErrorMemory.Controls.Add(this.vpNewEntries);
            this.grpErrorMemory.Controls.Add(this.vpTotalEntries);
            this.grpErrorMemory.Controls.Add(this.cbxAutomaticRead);
            this.grpErrorMemory.Controls.Add(this.btnCopy);
            this.grpErrorMemory.Controls.Add(this.btnRead);
            this.grpErrorMemory.Controls.Add(this.btnClear);
            this.grpErrorMemory.Location = new System.Drawing.Point(4, 120);
            this.grpErrorMemory.Name = "grpErrorMemory";
            this.grpErrorMemory.Size = new System.Drawing.Size(248, 96);
            this.grpErrorMemory.TabIndex = 5;
            this.grpErrorMemory.TabStop = false;
            this.grpErrorMemory.TranslationKey = "";
            // 
			// vpNewEntries
			// 
            this.vpNewEntries.Command = null;
            this.vpNewEntries.DisplayFormat.ReadOnly = false;
            this.vpNewEntries.Editable = false;
            this.vpNewEntries.EditFormat.ReadOnly = false;
            this.vpNewEntries.HelpInfo.Bookmark = "NewEntries";
            this.vpNewEntries.LabelText = "";
            this.vpNewEntries.LabelWidth = 0;
            this.vpNewEntries.LinkedVar = null;
            this.vpNewEntries.Location = new System.Drawing.Point(208, 16);
            this.vpNewEntries.MaxValue = 0;
            this.vpNewEntries.MinValue = 0;
			this.vpNewEntries.Name = "vpNewEntries";
			this.vpNewEntries.Size = new System.Drawing.Size(32, 24);
			this.vpNewEntries.TabIndex = 5;
			this.vpNewEntries.TabStop = false;
            this.vpNewEntries.UnitWidth = 0;
            this.vpNewEntries.ValueBackColor = System.Drawing.SystemColors.Control;
            this.vpNewEntries.ValueText = "";
            this.vpNewEntries.ValueTranslate = false;
            // 
			// vpTotalEntries
			// 
            this.vpTotalEntries.Command = null;
            this.vpTotalEntries.DisplayFormat.ReadOnly = false;
            this.vpTotalEntries.Editable = false;
            this.vpTotalEntries.EditFormat.ReadOnly = false;
            this.vpTotalEntries.HelpInfo.Bookmark = "TotalEntries";
            this.vpTotalEntries.LabelText = "DiagnosisEntries";
            this.vpTotalEntries.LabelWidth = 144;
            this.vpTotalEntries.LinkedVar = null;
            this.vpTotalEntries.Location = new System.Drawing.Point(8, 16);
            this.vpTotalEntries.MaxValue = 0;
            this.vpTotalEntries.MinValue = 0;
			this.vpTotalEntries.Name = "vpTotalEntries";
			this.vpTotalEntries.Size = new System.Drawing.Size(192, 24);
			this.vpTotalEntries.TabIndex = 0;
			this.vpTotalEntries.TabStop = false;
            this.vpTotalEntries.UnitText = "/";
            this.vpTotalEntries.UnitTranslate = false;
            this.vpTotalEntries.UnitWidth = 10;
            this.vpTotalEntries.ValueBackColor = System.Drawing.SystemColors.Control;
            this.vpTotalEntries.ValueText = "";
            this.vpTotalEntries.ValueTranslate = false;
            // 
			// cbxAutomaticRead
			// 
            this.cbxAutomaticRead.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxAutomaticRead.CheckedVarLink = null;
            this.cbxAutomaticRead.HelpInfo.Bookmark = "AutoRead";
            this.cbxAutomaticRead.Location = new System.Drawing.Point(8, 40);
			this.cbxAutomaticRead.Name = "cbxAutomaticRead";
			this.cbxAutomaticRead.Size = new System.Drawing.Size(232, 16);
			this.cbxAutomaticRead.TabIndex = 1;
			this.cbxAutomaticRead.Text = "DiagnosisAutomaticRead";
            this.cbxAutomaticRead.CheckedChanged += new System.EventHandler(this.cbxAutomaticRead_CheckedChanged);
			// 
            // btnCopy
            // 
            this.btnCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCopy.Command = null;
            this.btnCopy.Location = new System.Drawing.Point(88, 64);
            this.btnCopy.MouseDownCommand = null;
            this.btnCopy.MouseUpCommand = null;
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(72, 23);
            this.btnCopy.TabIndex = 3;
            this.btnCopy.Text = "btnCopy";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnRead
            // 
			this.btnRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRead.Command = null;
            this.btnRead.Location = new System.Drawing.Point(8, 64);
            this.btnRead.MouseDownCommand = null;
            this.btnRead.MouseUpCommand = null;
			this.btnRead.Name = "btnRead";
			this.btnRead.Size = new System.Drawing.Size(72, 23);
			this.btnRead.TabIndex = 2;
			this.btnRead.Text = "btnRead";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnClear
            // 
			this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Command = null;
            this.btnClear.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClear.ImageIndex = 0;
            this.btnClear.Location = new System.Drawing.Point(168, 64);
            this.btnClear.MouseDownCommand = null;
            this.btnClear.MouseUpCommand = null;
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(72, 23);
            this.btnClear.TabIndex = 4;
            this.btnClear.Text = "btnClear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
			// panel2
			// 
			this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.tabControl);
            this.panel2.Location = new System.Drawing.Point(5, 5);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(600, 228);
			this.panel2.TabIndex = 6;
			// 
            // tabControl
            // 
            this.tabControl.Appearance = Crownwood.DotNetMagic.Controls.VisualAppearance.MultiDocument;
            this.tabControl.Command = null;
            this.tabControl.ContinueCommand = null;
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.HideTabsMode = Crownwood.DotNetMagic.Controls.HideTabsModes.HideUsingLogic;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.OfficeDockSides = false;
            this.tabControl.Padding = new System.Windows.Forms.Padding(4);
            this.tabControl.SelectedIndex = 0;
            this.tabControl.ShowArrows = false;
            this.tabControl.ShowClose = false;
            this.tabControl.Size = new System.Drawing.Size(596, 224);
            this.tabControl.Style = Crownwood.DotNetMagic.Common.VisualStyle.Office2003;
            this.tabControl.TabIndex = 1;
            this.tabControl.TabPages.AddRange(new Crownwood.DotNetMagic.Controls.TabPage[] {
            this.tpActiveMessages,
            this.tpDiagnosisMemory});
            this.tabControl.TextTips = true;
            this.tabControl.SelectionChanged += new Crownwood.DotNetMagic.Controls.SelectTabHandler(this.tabControl_SelectionChanged);
            // 
            // tpActiveMessages
            // 
            this.tpActiveMessages.Controls.Add(this.grdActiveMessages);
            this.tpActiveMessages.InactiveBackColor = System.Drawing.Color.Empty;
            this.tpActiveMessages.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tpActiveMessages.InactiveTextColor = System.Drawing.Color.Empty;
            this.tpActiveMessages.Location = new System.Drawing.Point(0, 25);
            this.tpActiveMessages.Name = "tpActiveMessages";
            this.tpActiveMessages.SelectBackColor = System.Drawing.Color.Empty;
            this.tpActiveMessages.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tpActiveMessages.SelectTextColor = System.Drawing.Color.Empty;
            this.tpActiveMessages.Size = new System.Drawing.Size(596, 199);
            this.tpActiveMessages.TabIndex = 5;
            this.tpActiveMessages.Title = "Active Failures";
            this.tpActiveMessages.ToolTip = "Active Failures";
            this.tpActiveMessages.Visible = false;
            // 
            // grdActiveMessages
            // 
            this.grdActiveMessages.AutoSizeMinWidth = 350;
            this.grdActiveMessages.Autosort = false;
            this.grdActiveMessages.BackColor = System.Drawing.SystemColors.Window;
            this.grdActiveMessages.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grdActiveMessages.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
            this.tbcActiveFaultNumber,
            this.tbcFaultType,
            this.tbcFaultLayer,
            this.tbcFaultStatus,
            this.tbcFaultAction,
            this.tbcActiveFaultText});
            this.grdActiveMessages.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
            this.grdActiveMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdActiveMessages.GridToolTipActive = true;
            this.grdActiveMessages.HelpInfo.Events.ActivatedEvent = true;
            this.grdActiveMessages.HelpInfo.Events.MouseDownEvent = true;
            this.grdActiveMessages.Location = new System.Drawing.Point(0, 0);
            this.grdActiveMessages.Name = "grdActiveMessages";
            this.grdActiveMessages.RowHeaderColumn.Caption = "DrivesDiagnosisMemoryId";
            this.grdActiveMessages.RowHeaderColumn.Comparer = null;
            this.grdActiveMessages.RowHeaderColumn.DataStyle.ToolTipText = null;
            this.grdActiveMessages.RowHeaderColumn.DisplayEnableMapping = "DisplayEnable";
            this.grdActiveMessages.RowHeaderColumn.HeaderHeight = 40;
            this.grdActiveMessages.RowHeaderColumn.HeaderStyle.ToolTipText = null;
            this.grdActiveMessages.RowHeaderColumn.HeaderStyle.WordWrap = true;
            this.grdActiveMessages.RowHeaderColumn.Translate = true;
            this.grdActiveMessages.RowHeaderColumn.Width = 30;
            this.grdActiveMessages.SelectionMode = SourceGrid2.GridSelectionMode.Row;
            this.grdActiveMessages.ShowRowHeader = false;
            this.grdActiveMessages.Size = new System.Drawing.Size(596, 199);
            this.grdActiveMessages.SmallImageList = null;
            this.grdActiveMessages.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
            this.grdActiveMessages.TabIndex = 0;
            this.grdActiveMessages.SizeChanged += new System.EventHandler(this.sDataGrid_SizeChanged);
            // 
            // tbcActiveFaultNumber
            // 
            this.tbcActiveFaultNumber.Caption = "DiagnosisFaultNumber";
            this.tbcActiveFaultNumber.Comparer = null;
            this.tbcActiveFaultNumber.DataStyle.AllowResizeWidth = true;
            this.tbcActiveFaultNumber.DataStyle.DisplayFormat.ReadOnly = false;
            this.tbcActiveFaultNumber.DataStyle.EditFormat.ReadOnly = false;
            this.tbcActiveFaultNumber.DataStyle.TextAlignment = global::SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
            this.tbcActiveFaultNumber.DataStyle.ToolTipText = null;
            this.tbcActiveFaultNumber.DisplayEnableMapping = "DisplayEnable";
            this.tbcActiveFaultNumber.Editable = false;
            this.tbcActiveFaultNumber.HeaderStyle.AllowResizeWidth = true;
            this.tbcActiveFaultNumber.HeaderStyle.ToolTipText = null;
            this.tbcActiveFaultNumber.HeaderStyle.WordWrap = true;
            this.tbcActiveFaultNumber.MappingName = "FaultNumberText";
            this.tbcActiveFaultNumber.Width = 40;
            // 
            // tbcFaultType
            // 
            this.tbcFaultType.Caption = "DiagnosisFaultType";
            this.tbcFaultType.Comparer = null;
            this.tbcFaultType.DataStyle.AllowResizeWidth = true;
            this.tbcFaultType.DataStyle.DisplayFormat.ReadOnly = false;
            this.tbcFaultType.DataStyle.EditFormat.ReadOnly = false;
            this.tbcFaultType.DataStyle.TextAlignment = global::SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
            this.tbcFaultType.DataStyle.ToolTipText = null;
            this.tbcFaultType.DisplayEnableMapping = "DisplayEnable";
            this.tbcFaultType.Editable = false;
            this.tbcFaultType.HeaderStyle.AllowResizeWidth = true;
            this.tbcFaultType.HeaderStyle.ToolTipText = null;
            this.tbcFaultType.MappingName = "FaultType";
            this.tbcFaultType.Translate = true;
            this.tbcFaultType.Width = 60;
            // 
            // tbcFaultLayer
            // 
            this.tbcFaultLayer.Caption = "DiagnosisFaultLayer";
            this.tbcFaultLayer.Comparer = null;
            this.tbcFaultLayer.DataStyle.AllowResizeWidth = true;
            this.tbcFaultLayer.DataStyle.DisplayFormat.ReadOnly = false;
            this.tbcFaultLayer.DataStyle.EditFormat.ReadOnly = false;
            this.tbcFaultLayer.DataStyle.TextAlignment = global::SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
            this.tbcFaultLayer.DataStyle.ToolTipText = null;
            this.tbcFaultLayer.DisplayEnableMapping = "DisplayEnable";
            this.tbcFaultLayer.Editable = false;
            this.tbcFaultLayer.HeaderStyle.AllowResizeWidth = true;
            this.tbcFaultLayer.HeaderStyle.ToolTipText = null;
            this.tbcFaultLayer.MappingName = "FaultLayer";
            this.tbcFaultLayer.Width = 40;
            // 
            // tbcFaultStatus
            // 
            this.tbcFaultStatus.Caption = "DiagnosisFaultStatus";
            this.tbcFaultStatus.Comparer = null;
            this.tbcFaultStatus.DataStyle.AllowResizeWidth = true;
            this.tbcFaultStatus.DataStyle.DisplayFormat.ReadOnly = false;
            this.tbcFaultStatus.DataStyle.EditFormat.ReadOnly = false;
            this.tbcFaultStatus.DataStyle.TextAlignment = global::SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
            this.tbcFaultStatus.DataStyle.ToolTipText = null;
            this.tbcFaultStatus.DisplayEnableMapping = "DisplayEnable";
            this.tbcFaultStatus.Editable = false;
            this.tbcFaultStatus.HeaderStyle.AllowResizeWidth = true;
            this.tbcFaultStatus.HeaderStyle.ToolTipText = null;
            this.tbcFaultStatus.MappingName = "FaultStatus";
            this.tbcFaultStatus.Translate = true;
            this.tbcFaultStatus.Width = 60;
            // 
            // tbcFaultAction
            // 
            this.tbcFaultAction.Caption = "DiagnosisFaultAction";
            this.tbcFaultAction.Comparer = null;
            this.tbcFaultAction.DataStyle.AllowResizeWidth = true;
            this.tbcFaultAction.DataStyle.DisplayFormat.ReadOnly = false;
            this.tbcFaultAction.DataStyle.EditFormat.ReadOnly = false;
            this.tbcFaultAction.DataStyle.TextAlignment = global::SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
            this.tbcFaultAction.DataStyle.ToolTipText = null;
            this.tbcFaultAction.DisplayEnableMapping = "DisplayEnable";
            this.tbcFaultAction.Editable = false;
            this.tbcFaultAction.HeaderStyle.AllowResizeWidth = true;
            this.tbcFaultAction.HeaderStyle.ToolTipText = null;
            this.tbcFaultAction.MappingName = "FaultAction";
            this.tbcFaultAction.Translate = true;
            this.tbcFaultAction.Width = 120;
            // 
            // tbcActiveFaultText
            // 
            this.tbcActiveFaultText.Caption = "DiagnosisFaultText";
            this.tbcActiveFaultText.Comparer = null;
            this.tbcActiveFaultText.DataStyle.AllowResizeWidth = true;
            this.tbcActiveFaultText.DataStyle.DisplayFormat.ReadOnly = false;
            this.tbcActiveFaultText.DataStyle.EditFormat.ReadOnly = false;
            this.tbcActiveFaultText.DataStyle.ToolTipText = null;
            this.tbcActiveFaultText.DisplayEnableMapping = "DisplayEnable";
            this.tbcActiveFaultText.Editable = false;
            this.tbcActiveFaultText.HeaderStyle.ToolTipText = null;
            this.tbcActiveFaultText.MappingName = "FaultText";
            this.tbcActiveFaultText.Translate = true;
            // 
            // tpDiagnosisMemory
            // 
            this.tpDiagnosisMemory.Controls.Add(this.grdFaults);
            this.tpDiagnosisMemory.InactiveBackColor = System.Drawing.Color.Empty;
            this.tpDiagnosisMemory.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tpDiagnosisMemory.InactiveTextColor = System.Drawing.Color.Empty;
            this.tpDiagnosisMemory.Location = new System.Drawing.Point(0, 25);
            this.tpDiagnosisMemory.Name = "tpDiagnosisMemory";
            this.tpDiagnosisMemory.SelectBackColor = System.Drawing.Color.Empty;
            this.tpDiagnosisMemory.Selected = false;
            this.tpDiagnosisMemory.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tpDiagnosisMemory.SelectTextColor = System.Drawing.Color.Empty;
            this.tpDiagnosisMemory.Size = new System.Drawing.Size(596, 199);
            this.tpDiagnosisMemory.TabIndex = 3;
            this.tpDiagnosisMemory.Title = "Faults";
            this.tpDiagnosisMemory.ToolTip = "Faults";
            this.tpDiagnosisMemory.Visible = false;
            // 
            // grdFaults
            // 
            this.grdFaults.AutoSizeMinWidth = 350;
            this.grdFaults.Autosort = false;
            this.grdFaults.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grdFaults.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
            this.tbcFaultTimestampText,
            this.tbcDiagnosis,
            this.tbcFaultNumber,
            this.tbcAdditionalInformationText,
            this.tbcFaultText});
            this.grdFaults.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
            this.grdFaults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdFaults.EnableMultiSelection = true;
            this.grdFaults.GridToolTipActive = false;
            this.grdFaults.HelpInfo.Events.ActivatedEvent = true;
            this.grdFaults.HelpInfo.Events.MouseDownEvent = true;
            this.grdFaults.Location = new System.Drawing.Point(0, 0);
            this.grdFaults.Name = "grdFaults";
            this.grdFaults.RowHeaderColumn.Caption = "";
            this.grdFaults.RowHeaderColumn.Comparer = null;
            this.grdFaults.RowHeaderColumn.DataStyle.ToolTipText = null;
            this.grdFaults.RowHeaderColumn.DisplayEnableMapping = "DisplayEnable";
            this.grdFaults.RowHeaderColumn.HeaderHeight = 40;
            this.grdFaults.RowHeaderColumn.HeaderStyle.ToolTipText = null;
            this.grdFaults.RowHeaderColumn.HeaderStyle.WordWrap = true;
            this.grdFaults.RowHeaderColumn.Width = 30;
            this.grdFaults.SelectionMode = SourceGrid2.GridSelectionMode.Row;
            this.grdFaults.Size = new System.Drawing.Size(596, 199);
            this.grdFaults.SmallImageList = null;
            this.grdFaults.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
            this.grdFaults.TabIndex = 27;
            this.grdFaults.SizeChanged += new System.EventHandler(this.sDataGrid_SizeChanged);
            // 
            // tbcFaultTimestampText
            // 
            this.tbcFaultTimestampText.Caption = "DrivesDiagnosisMemoryTimestamp";
            this.tbcFaultTimestampText.Comparer = null;
            this.tbcFaultTimestampText.DataStyle.AllowResizeWidth = true;
            this.tbcFaultTimestampText.DataStyle.DisplayFormat.ReadOnly = false;
            this.tbcFaultTimestampText.DataStyle.EditFormat.ReadOnly = false;
            this.tbcFaultTimestampText.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
            this.tbcFaultTimestampText.DataStyle.ToolTipText = null;
            this.tbcFaultTimestampText.DisplayEnableMapping = "DisplayEnable";
            this.tbcFaultTimestampText.HeaderStyle.AllowResizeWidth = true;
            this.tbcFaultTimestampText.HeaderStyle.ToolTipText = null;
            this.tbcFaultTimestampText.MappingName = "TimestampText";
            this.tbcFaultTimestampText.Width = 115;
            // 
            // tbcDiagnosis
            // 
            this.tbcDiagnosis.Caption = "DiagnosisTypeText";
            this.tbcDiagnosis.Comparer = null;
            this.tbcDiagnosis.DataStyle.AllowResizeWidth = true;
            this.tbcDiagnosis.DataStyle.DisplayFormat.ReadOnly = false;
            this.tbcDiagnosis.DataStyle.EditFormat.ReadOnly = false;
            this.tbcDiagnosis.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
            this.tbcDiagnosis.DataStyle.ToolTipText = null;
            this.tbcDiagnosis.DisplayEnableMapping = "DisplayEnable";
            this.tbcDiagnosis.HeaderStyle.AllowResizeWidth = true;
            this.tbcDiagnosis.HeaderStyle.ToolTipText = null;
            this.tbcDiagnosis.MappingName = "DiagnosisText";
            this.tbcDiagnosis.Translate = true;
            this.tbcDiagnosis.Width = 80;
            // 
            // tbcFaultNumber
            // 
            this.tbcFaultNumber.Caption = "DiagnosisFaultNumber";
            this.tbcFaultNumber.Comparer = null;
            this.tbcFaultNumber.DataStyle.AllowResizeWidth = true;
            this.tbcFaultNumber.DataStyle.DisplayFormat.ReadOnly = false;
            this.tbcFaultNumber.DataStyle.EditFormat.ReadOnly = false;
            this.tbcFaultNumber.DataStyle.TextAlignment = global::SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
            this.tbcFaultNumber.DataStyle.ToolTipText = null;
            this.tbcFaultNumber.DisplayEnableMapping = "DisplayEnable";
            this.tbcFaultNumber.HeaderStyle.AllowResizeWidth = true;
            this.tbcFaultNumber.HeaderStyle.ToolTipText = null;
            this.tbcFaultNumber.HeaderStyle.WordWrap = true;
            this.tbcFaultNumber.MappingName = "FaultNumberText";
            // 
            // tbcAdditionalInformationText
            // 
            this.tbcAdditionalInformationText.Caption = "AdditionalInformationText";
            this.tbcAdditionalInformationText.Comparer = null;
            this.tbcAdditionalInformationText.DataStyle.AllowResizeWidth = true;
            this.tbcAdditionalInformationText.DataStyle.ToolTipText = null;
            this.tbcAdditionalInformationText.DisplayEnableMapping = "DisplayEnable";
            this.tbcAdditionalInformationText.HeaderStyle.AllowResizeWidth = true;
            this.tbcAdditionalInformationText.HeaderStyle.ToolTipText = null;
            this.tbcAdditionalInformationText.MappingName = "AdditionalInformationText";
            this.tbcAdditionalInformationText.Width = 70;
            // 
            // tbcFaultText
            // 
            this.tbcFaultText.Caption = "DiagnosisFaultText";
            this.tbcFaultText.Comparer = null;
            this.tbcFaultText.DataStyle.DisplayFormat.ReadOnly = false;
            this.tbcFaultText.DataStyle.EditFormat.ReadOnly = false;
            this.tbcFaultText.DataStyle.ToolTipText = null;
            this.tbcFaultText.DisplayEnableMapping = "DisplayEnable";
            this.tbcFaultText.HeaderStyle.ToolTipText = null;
            this.tbcFaultText.MappingName = "FaultText";
            this.tbcFaultText.Width = 250;
            // 
            // ErrorBuffer
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.HelpInfo.Bookmark = "DiagnosisMemoryOutputPage";
            this.HelpInfo.Events.GotFocusEvent = false;
            this.HelpInfo.Events.MouseDownEvent = true;
            this.HelpInfo.HelpFile = null;
            this.Name = "ErrorBuffer";
            this.Size = new System.Drawing.Size(863, 237);
            this.panel1.ResumeLayout(false);
            this.grpFirstFaultDisplay.ResumeLayout(false);
            this.grpFirstFaultDisplay.PerformLayout();
            this.gbMaintData.ResumeLayout(false);
            this.grpErrorMemory.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tpActiveMessages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdActiveMessages)).EndInit();
            this.tpDiagnosisMemory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdFaults)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
