/*
 * Displays the device's permanent diagnosis memory in a grid, reads it from the device on demand,
 * and exports it as semicolon-separated text to the clipboard or a file. The Read button calls
 * UpdateEntryAmount to fix how many entries to fetch, then ReadDiagnosisData, which opens a wait
 * dialog that runs UploadDiagnosisLogEntries. That method pauses cyclic calls and requests entries
 * one by one, with retries, into the DiagnosisData parameter. Through Invoke it then copies them
 * into the private DiagnosisEntry list and rebuilds the DiagnosisList parameter that the grid is
 * bound to. Copy and Export read back from DiagnosisList and take only displayed rows, while
 * handlers attached in OnSelection and removed in OnDeselection keep the spinner, the all-entries
 * flag and the parameters in step and enable controls only when online.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Dialogs;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Util;
using SourceGrid2.Cells;
using Button = Zallevia.EditorSDK.Forms.Button;
using Label = Zallevia.EditorSDK.Forms.Label;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs;
using ColumnStyle = Zallevia.EditorSDK.Forms.Grid.ColumnStyle;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Controls
{
    /// <summary>
    /// The protected overrides are hooks run by the CmmpAsUserControl base; OnSelection and
    /// OnDeselection are public, and the handlers they attach are live only between those two
    /// calls.
    /// </summary>
    public class PersDataDiagControl : CmmpAsUserControl
    {
        #region constant declaration

        /// <summary>
        /// Also the spinner's start value, assigned in SetupDataBinding.
        /// </summary>
        private const int MAXIMUM_DIAGNOSIS_ENTRIES_TRANS = 32;
        /// <summary>
        /// Equals the spinner's Maximum set in InitializeComponent.
        /// </summary>
        private const int MAXIMUM_DIAGNOSIS_ENTRIES_PERS = 8192;
        /// <summary>
        /// 32 + 8192 = 8224; InitSP pads the DiagnosisData array to this many items and the
        /// DiagnosisList array to 8224 / 128 = 64 items in integer division.
        /// </summary>
        private const int MAXIMUM_DIAGNOSIS_ENTRIES = MAXIMUM_DIAGNOSIS_ENTRIES_TRANS + MAXIMUM_DIAGNOSIS_ENTRIES_PERS;

        #endregion

        #region component declaration

        /// <summary>
        /// Owns the tooltip provider, so Dispose releases it together with the control.
        /// </summary>
        private IContainer components;
        private Button buttonExport;
        private Button buttonCopy;
        private Button buttonRead;
        private SDataGrid dataGrid;
        private TextBoxColumnStyle textBoxColumnStyle1;
        private TextBoxColumnStyle textBoxColumnStyle2;
        private TextBoxColumnStyle textBoxColumnStyle3;
        private TextBoxColumnStyle textBoxColumnStyle4;
        private TextBoxColumnStyle textBoxColumnStyle5;
        private ToolTipProvider toolTipProvider;
        private TORNETOR.PlugInBase.Drives.UI.UserControls.NumericUpDown numericUpDownEntries;
        private Label labelEntries;
        private FlagEdit flagEditAllEntries;

        #endregion

        #region members

        /// <summary>
        /// Diagnosis data avilable.
        /// </summary>
        private bool diagnosisDataAvailable;

        /// <summary>
        /// List of diagnosis entries.
        /// </summary>
        private readonly List<DiagnosisEntry> diagnosisEntries;

        #endregion

        #region constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="PersDataDiagControl" /> class.
        /// </summary>
        public PersDataDiagControl()
        {
            // Creates every child control; InitSP and the Setup overrides dereference these
            // controls, so they depend on this having run.
            InitializeComponent();

            // Snapshot of the uploaded entries: cleared by ReadDiagnosisData, filled by
            // SaveDiagnosisEntries and read by index in LoadDiagnosisList.
            diagnosisEntries = new List<DiagnosisEntry>();
        }

        #endregion

        #region methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components, here the tooltip provider, are released only on an explicit
            // Dispose and not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region initialize - called by base class

        /// <summary>
        /// Initialize user control at startup.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            // add telegrams to list if necessary
            CMMPASVarsT.ITypePermanentDiagnosisDataT diagnosisEntriesList = Params.Runtime.Device.Data.PersDiagnosisMemory.DiagnosisData;
            // Starts at the current count, so the loop only appends; an array already holding 8224
            // or more items is left as it is. Example: 100 existing items lead to 8124 AddNew
            // calls.
            for (int counter = diagnosisEntriesList.GetCount(); counter < MAXIMUM_DIAGNOSIS_ENTRIES; counter++)
            {
                ((ArrayVar)diagnosisEntriesList.GetVar()).AddNew();
            }

            // add telegrams to list if necessary
            CMMPASVarsT.ITypePermanentDiagnosisListT diagnosisList = Params.Runtime.Device.Data.PersDiagnosisMemory.DiagnosisList;
            // 8224 / 128 is 64 in integer division, so DiagnosisList is padded to at least 64
            // rows; LoadDiagnosisList later clears it and rebuilds it at the uploaded size.
            for (int counter = diagnosisList.GetCount(); counter < (MAXIMUM_DIAGNOSIS_ENTRIES / 128); counter++)
            {
                ((ArrayVar)diagnosisList.GetVar()).AddNew();
            }

            dataGrid.Translate = true;
            // The data source is the list variable's full name string, so the grid finds the
            // DiagnosisList variable by name and its rows follow that array.
            dataGrid.DataSource = ((Variable)Params.Runtime.Device.Data.PersDiagnosisMemory.DiagnosisList.GetVar()).FullName;

            // needed to make space handling for long lines
            for (int row = 0; row < dataGrid.RowsCount; row++)
            {
                for (int col = 0; col < dataGrid.ColumnsCount; col++)
                {
                    dataGrid[row, col].DataModel = null;
                }
            }

            // Runs after the cell loop, so the widths are computed on the final cells.
            dataGrid.ColumnsAutoScale();
        }

        /// <summary>
        /// Setup help features.
        /// </summary>
        protected override void SetupHelp()
        {
            base.SetupHelp();

            // These lines dereference controls built in InitializeComponent and replace bookmarks
            // set there: the grid's DiagnosisTable becomes DiagnosisList, and buttonExport's Copy
            // becomes Export.
            dataGrid.HelpInfo.Bookmark = "DiagnosisList";
            buttonCopy.HelpInfo.Bookmark = "Copy";
            buttonRead.HelpInfo.Bookmark = "Read";
            buttonExport.HelpInfo.Bookmark = "Export";
        }

        /// <summary>
        /// Translate controls.
        /// Can/should be overwritten by subclasses.
        /// </summary>
        protected override void SetupTranslations()
        {
            base.SetupTranslations();

            buttonExport.TranslationKey = "CmmpAs.UI.Controls.PersDataDiagControl.Export";
            buttonCopy.TranslationKey = "CmmpAs.UI.Controls.PersDataDiagControl.Copy";
            buttonRead.TranslationKey = "CmmpAs.UI.Controls.PersDataDiagControl.Read";
            labelEntries.TranslationKey = "CmmpAs.UI.Controls.PersDataDiagControl.Entries";
            flagEditAllEntries.TranslationKey = "CmmpAs.UI.Controls.PersDataDiagControl.AllEntries";

            // Each interactive control except the grid gets a tooltip key here; the grid's per-row
            // tooltips are set by UpdateToolTips.
            toolTipProvider.SetToolTip(buttonRead, "CmmpAs.UI.Controls.PersDataDiagControl.Hint.ReadDiagnosisMemory");
            toolTipProvider.SetToolTip(buttonCopy, "CmmpAs.UI.Controls.PersDataDiagControl.Hint.CopyDiagnosisMemory");
            toolTipProvider.SetToolTip(buttonExport, "CmmpAs.UI.Controls.PersDataDiagControl.Hint.ExportDiagnosisMemory");
            toolTipProvider.SetToolTip(numericUpDownEntries, "CmmpAs.UI.Controls.PersDataDiagControl.Hint.SelectDiagnosisEntries");
            toolTipProvider.SetToolTip(flagEditAllEntries, "CmmpAs.UI.Controls.PersDataDiagControl.Hint.SelectAllDiagnosisEntries");
        }

        /// <summary>
        /// Setup data binding if necessary.
        /// Can/should be overwritten by subclasses.
        /// </summary>
        protected override void SetupDataBinding()
        {
            base.SetupDataBinding();

            // Starts the spinner at 32 entries; UpdateEntryAmount copies this into EntriesToBeRead
            // only when the all-entries flag is clear and 32 does not exceed MaxEntries.
            numericUpDownEntries.Value = MAXIMUM_DIAGNOSIS_ENTRIES_TRANS;
        }

        #endregion

        #region events

        /// <summary>
        /// Diagnosis entries to be read has changed.
        /// </summary>
        /// <param name="sender">Event sender (Parameter Entries to be read).</param>
        /// <param name="e">Event data.</param>
        private void ParamEntriesToBeRead_ValueChanged(object sender, EventArgs e)
        {
            // Writing only on a difference avoids needless spinner updates when spinner and
            // parameter already agree; the parameter value is cast to decimal to match the
            // spinner's Value.
            if ((decimal)Params.Runtime.Device.Data.PersDiagnosisMemory.EntriesToBeRead.Value != numericUpDownEntries.Value)
                numericUpDownEntries.Value = (decimal)Params.Runtime.Device.Data.PersDiagnosisMemory.EntriesToBeRead.Value;
        }

        /// <summary>
        /// Read all diagnosis entries has changed.
        /// </summary>
        /// <param name="sender">Event sender (Parameter Read all diagnosis entries is active).</param>
        /// <param name="e">Event data.</param>
        private void ParamReadMaxEntries_ValueChanged(object sender, EventArgs e)
        {
            // Setting Checked raises CheckedChanged, which, while subscribed, runs
            // CtrlReadAllEntries_ValueChanged and writes ReadMaxEntries back; the inequality test
            // stops that round trip from repeating.
            if (Params.Runtime.Device.Data.PersDiagnosisMemory.ReadMaxEntries.Value != flagEditAllEntries.Checked)
                flagEditAllEntries.Checked = Params.Runtime.Device.Data.PersDiagnosisMemory.ReadMaxEntries.Value;
        }

        /// <summary>
        /// Event handler for value changes of variable CtrlReadAllEntries.
        /// </summary>
        /// <param name="sender">Object that invoked the notification, i.e. the variable.</param>
        /// <param name="e">Event arguments.</param>
        private void CtrlReadAllEntries_ValueChanged(object sender, EventArgs e)
        {
            // Order matters: enabled state first, then UpdateEntryAmount brings EntriesToBeRead
            // and the spinner in line with the new flag, then UpdateCheckedState mirrors the flag
            // into ReadMaxEntries. Example: checking the flag while online disables the spinner
            // and sets both EntriesToBeRead and the spinner to MaxEntries.
            UpdateControlsEnabled();
            UpdateEntryAmount();
            UpdateCheckedState();
        }

        /// <summary>
        /// Event handler for value changes of variable Online.
        /// </summary>
        /// <param name="sender">Object that invoked the notification, i.e. the variable.</param>
        /// <param name="e">Event arguments.</param>
        private void Online_ValueChanged(object sender, EventArgs e)
        {
            bool online = Params.Drives.Device.Status.Online.Value;

            // Tooltips are refreshed here only on going offline; the Read button refreshes them
            // after an upload.
            if (!online)
                UpdateToolTips();

            // Also called directly from OnSelection to apply the initial enabled state.
            UpdateControlsEnabled();
        }

        /// <summary>
        /// Event handler for value changes of variable DiagnosisList.
        /// </summary>
        /// <param name="sender">Object that invoked the notification, i.e. the variable.</param>
        /// <param name="e">Event arguments.</param>
        private void DockableDiagnosisControl_ValueChanged(object sender, EventArgs e)
        {
            // Raised on changes of the DiagnosisList variable, so Copy and Export follow whether
            // any row is displayed.
            UpdateDiagnosisButtons();
        }

        /// <summary>
        /// Event handler for Click events of buttonRead.
        /// </summary>
        /// <param name="sender">Object that invoked the event.</param>
        /// <param name="e">Event arguments.</param>
        private void buttonRead_Click(object sender, EventArgs e)
        {
            // EntriesToBeRead must be set before the upload, because UploadDiagnosisLogEntries
            // loops up to its value; tooltips are refreshed after the list has been rebuilt.
            UpdateEntryAmount();
            ReadDiagnosisData();
            UpdateToolTips();
        }
        
        /// <summary>
        /// Event handler for Click events of buttonCopy.
        /// </summary>
        /// <param name="sender">Object that invoked the event.</param>
        /// <param name="e">Event arguments.</param>
        private void buttonCopy_Click(object sender, EventArgs e)
        {
            // Puts the same CSV text on the clipboard that Export writes to a file.
            CopyToClipboard();
        }
        
        /// <summary>
        /// Event handler for Click events of buttonExport.
        /// </summary>
        /// <param name="sender">Object that invoked the event.</param>
        /// <param name="e">Event arguments.</param>
        private void buttonExport_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                // Filter and title come from the translation table, so the translated filter must
                // follow SaveFileDialog's description|pattern syntax.
                dlg.Filter = ServiceProvider.TransTable.Translate("CmmpAs.UI.Controls.PersDataDiagControl.Filter");
                dlg.Title = ServiceProvider.TransTable.Translate("CmmpAs.UI.Controls.PersDataDiagControl.Title");

                DialogResult result = dlg.ShowDialog();
                // Cancel or close writes no file; the using block disposes the dialog either way.
                if (result == DialogResult.OK)
                {
                    this.SaveToFile(dlg.FileName);
                }
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// Read diagnosis data.
        /// </summary>
        private void ReadDiagnosisData()
        {
            // Emptied first so SaveDiagnosisEntries appends to an empty list and the list index in
            // LoadDiagnosisList matches the entry index.
            diagnosisEntries.Clear();

            using (WaitDialog waitDialog = new WaitDialog(ServiceProvider, "CmmpAs.UI.Controls.PersDataDiagControl.Messages.ReadDiagnosisMemory", true))
            {
                waitDialog.RefreshMessageEnabled = true;
                // Progress runs UploadDiagnosisLogEntries with the dialog as its argument, which
                // the callback uses to check Aborted and show messages; the using block disposes
                // the dialog once Progress returns.
                waitDialog.Progress(ParentForm, UploadDiagnosisLogEntries, waitDialog);
            }
        }

        /// <summary>
        /// Loads all Entries from device
        /// </summary>
        private void UploadDiagnosisLogEntries(object obj)
        {
            // The cast requires the argument passed by ReadDiagnosisData to be the WaitDialog.
            WaitDialog wd = (WaitDialog)obj;

            // Cyclic asynchronous calls stay suspended for the whole upload and are resumed only
            // after the table has been rebuilt.
            ServiceProvider.SendCommand(Commands.SuspendCyclicAsyncCalls, CommandEventArgs.Empty);

            // EntriesToBeRead is read on each pass. When it is zero, no entry is requested and
            // CurrentEntry keeps its previous value.
            for (int counter = 0; counter < Params.Runtime.Device.Data.PersDiagnosisMemory.EntriesToBeRead.Value; counter++)
            {
                // An abort stops before CurrentEntry moves on, so CurrentEntry stays at the last
                // index already requested, and the partial set is still saved and shown.
                if (wd.Aborted)
                {
                    break;
                }

                // Selects which device entry UploadDiagnosisLogEntry fetches; after the loop this
                // is the highest index requested, which SaveDiagnosisEntries and LoadDiagnosisList
                // turn into a count by adding one.
                Params.Runtime.Device.Data.PersDiagnosisMemory.CurrentEntry.Value = counter;

                // retry 3 times
                for (int retry = 3; retry > 0; retry--)
                {
                    // Up to three attempts, with a 50 ms pause after each one that leaves
                    // EntryValid false; if all three fail the loop moves on and the entry is still
                    // counted, adding at most 150 ms of sleep per entry.
                    ServiceProvider.SendCommand(Commands.UploadDiagnosisLogEntry, CommandEventArgs.Empty);

                    if (Params.Runtime.Device.Data.PersDiagnosisMemory.EntryValid.Value)
                    {
                        break;
                    }

                    Thread.Sleep(50);
                }
            }

            // Shows the next phase text before the UI-thread work starts.
            wd.ShowMessage("CmmpAs.UI.Controls.PersDataDiagControl.Messages.UpdateDiagnosisMemoryTable");
            // Invoke runs on the thread that owns the control and waits for completion, so
            // SaveDiagnosisEntries has filled diagnosisEntries before LoadDiagnosisList reads it.
            Invoke(new MethodInvoker(SaveDiagnosisEntries));

            Invoke(new MethodInvoker(LoadDiagnosisList));

            // Sent only after both invoked steps have returned.
            ServiceProvider.SendCommand(Commands.ResumeCyclicAsyncCalls, CommandEventArgs.Empty);
        }

        /// <summary>
        /// Load diagnosis entries into diagnosis list.
        /// </summary>
        private void LoadDiagnosisList()
        {
            // Resolution is forced to 1000 and read back below, so each timestamp unit becomes
            // 1000 ms, that is, one second.
            Params.Runtime.Device.Data.PersDiagnosisMemory.TimestampResolution.Value = 1000;

            CMMPASVarsT.ITypePermanentDiagnosisListT iList = Params.Runtime.Device.Data.PersDiagnosisMemory.DiagnosisList;
            CMMPASVarsT.TypePermanentDiagnosisListT list = iList.GetVar();

            // +1: index begins at 0
            int numberOfEntries = Params.Runtime.Device.Data.PersDiagnosisMemory.CurrentEntry.Value + 1;
            // BeginInit and EndInit bracket the clear and refill; the list is resized to
            // CurrentEntry + 1 items, replacing InitSP's 64 padded rows. Example: CurrentEntry 31
            // gives 32 rows.
            list.BeginInit();
            list.Clear();

            for (int counter = 0; counter < numberOfEntries; counter++)
            {
                list.AddNew();
            }

            int timestampResolution = Params.Runtime.Device.Data.PersDiagnosisMemory.TimestampResolution.Value;

            // GetCount equals numberOfEntries here, and diagnosisEntries holds the same count
            // because SaveDiagnosisEntries used the same CurrentEntry; the index below relies on
            // both sizes matching.
            for (int counter = 0; counter < iList.GetCount(); counter++)
            {
                DiagnosisEntry diagnosisEntry = diagnosisEntries[counter];

                // Read through the parameter's indexer, which addresses the same array that was
                // just rebuilt.
                CMMPASVarsT.TypePermanentDiagnosisListT.IItemT item = Params.Runtime.Device.Data.PersDiagnosisMemory.DiagnosisList[counter];

                // number of all entries
                item.Id.Value = counter + 1;

                // Fault numbers mapped to the unknown error fall back to a generic internal-error
                // translation key.
                DeviceError deviceError = ErrorCodeMapping.Instance.GetDeviceError(diagnosisEntry.FaultNumber);
                if (deviceError.TranslationKey == Constants.Errors.Unknown.TranslationKey)
                {
                    deviceError = new DeviceError("CmmpAs.UI.Controls.PersDataDiagControl.InternalError");
                }

                // Fault text is the high byte, a dash, the low four bits, then the translated name
                // in parentheses. Example: 0x1203 gives 18-3 followed by the name; bits 4 to 7 do
                // not appear.
                item.FaultText.Value = string.Format("{0}-{1} ({2})",
                    ((diagnosisEntry.FaultNumber & 0xff00) >> 8),
                    (diagnosisEntry.FaultNumber & 0xf),
                    ServiceProvider.TransTable.Translate(deviceError.TranslationKey));

                // additional information
                item.AdditionalInformation.Value = diagnosisEntry.AdditionalInformation;

                // force long multiplication, otherwise pervert result
                long lTimestamp = diagnosisEntry.Timestamp;

                // A TimeSpan tick is 100 ns, 10000 per millisecond, so ticks = units × resolution
                // × 10000. Example: 90061 units × 1000 × 10000 is 1 day 1 h 1 min 1 s, shown as
                // 1t:01:01:01.000; as an int the last product would exceed the int range.
                lTimestamp *= timestampResolution;
                lTimestamp *= 10000;

                TimeSpan timeSpan = new TimeSpan(lTimestamp);

                // Days are printed unpadded before the t, hours, minutes and seconds padded to two
                // digits and milliseconds to three, using the current culture.
                item.Timestamp.Value = string.Format(CultureInfo.CurrentCulture,"{0:d}t:{1, 2:d2}:{2, 2:d2}:{3, 2:d2}.{4, 3:d3}",
                        timeSpan.Days, 
                        timeSpan.Hours, 
                        timeSpan.Minutes, 
                        timeSpan.Seconds, 
                        timeSpan.Milliseconds);

                item.EntryType.Value = diagnosisEntry.EntryType;
                item.FormatVersion.Value = diagnosisEntry.FormatVersion;
                item.Index.Value = diagnosisEntry.Index;
                // DisplayEnable marks the row as filled; the grid columns map it through
                // DisplayEnableMapping, and copy, export, tooltips and UpdateDiagnosisButtons use
                // only rows where it is true.
                item.DisplayEnable.Value = true;

            }

            // Closes the batch opened by BeginInit after every item has been filled.
            list.EndInit();
        }

        /// <summary>
        /// Update tooltips text.
        /// </summary>
        private void UpdateToolTips()
        {
            CMMPASVarsT.ITypePermanentDiagnosisListT iList = Params.Runtime.Device.Data.PersDiagnosisMemory.DiagnosisList;

            // Column index 3 of each data row gets the item's FaultText as its tooltip when the
            // item is displayed, and an empty string otherwise; the grid must have at least
            // GetCount() + 1 rows.
            for (int counter = 0; counter < iList.GetCount(); counter++)
            {
                CMMPASVarsT.TypePermanentDiagnosisListT.IItemT item = iList[counter];
                string toolTip = "";

                if (item.DisplayEnable.Value)
                {
                    toolTip = item.FaultText.Value;
                }

                // entry 0 is header, not counter, so add 1
                dataGrid[counter + 1, 3].ToolTipText = toolTip;
            }
        }

        /// <summary>
        /// save diagnosis entries from Parameter to Collection
        /// </summary>
        private void SaveDiagnosisEntries()
        {
            // make sure that more memory in the live tree is not an issue
            CMMPASVarsT.ITypePermanentDiagnosisDataT logentries = Params.Runtime.Device.Data.PersDiagnosisMemory.DiagnosisData;

            // get actual count
            int numberOfEntries = Params.Runtime.Device.Data.PersDiagnosisMemory.CurrentEntry.Value + 1;

            // Reads items 0 through CurrentEntry of DiagnosisData, which InitSP padded to 8224
            // items.
            for (int counter = 0; counter < numberOfEntries; counter++)
            {
                CMMPASVarsT.TypePermanentDiagnosisDataT.IItemT diagnosisEntry = logentries[counter];

                DiagnosisEntry diagnosisData = new DiagnosisEntry
                {
                    FaultNumber = diagnosisEntry.FaultNumber.Value,
                    AdditionalInformation = diagnosisEntry.AdditionalInformation.Value,
                    Timestamp = diagnosisEntry.Timestamp.Value,
                    EntryType = diagnosisEntry.EntryType.Value,
                    FormatVersion = diagnosisEntry.FormatVersion.Value,
                    Index = diagnosisEntry.Index.Value,
                };
                this.diagnosisEntries.Add(diagnosisData);
            }
        }

        /// <summary>
        /// Converts diagnostic list to CSV-Format.
        /// </summary>
        /// <returns>The CSV Representation of the diagnose list.</returns>
        private string ConvertDiagnosisEntriesToCsv()
        {
            // Output is one header line of five translated captions, then one line per displayed
            // list item, with fields joined by semicolons and not quoted.
            StringBuilder returnValue = new StringBuilder();

            returnValue.AppendLine(
                string.Format(
                    "{0};{1};{2};{3};{4}",
                    ServiceProvider.TransTable["CmmpAs.UI.Controls.PersDataDiagControl.Number"].TranslatedMsg,
                    ServiceProvider.TransTable["CmmpAs.UI.Controls.PersDataDiagControl.FaultNumber"].TranslatedMsg,
                    ServiceProvider.TransTable["CmmpAs.UI.Controls.PersDataDiagControl.AdditionalInformation"].TranslatedMsg,
                    ServiceProvider.TransTable["CmmpAs.UI.Controls.PersDataDiagControl.Timestamp"].TranslatedMsg,
                    ServiceProvider.TransTable["CmmpAs.UI.Controls.PersDataDiagControl.Type"].TranslatedMsg
                    )
                );
            

            // Reads the formatted DiagnosisList rather than diagnosisEntries, so fault text and
            // timestamp appear exactly as in the grid.
            CMMPASVarsT.ITypePermanentDiagnosisListT diagnosisList = Params.Runtime.Device.Data.PersDiagnosisMemory.DiagnosisList;

            for (int counter = 0; counter < diagnosisList.GetCount(); ++counter)
            {
                CMMPASVarsT.TypePermanentDiagnosisListT.IItemT root = diagnosisList[counter];

                // Rows with DisplayEnable false are left out.
                if (root.DisplayEnable.Value)
                {
                    returnValue.AppendLine(
                        string.Format(
                            "{0};{1};{2};{3};{4}",
                            root.Id.Value,
                            root.FaultText.Value,
                            root.AdditionalInformation.Value,
                            root.Timestamp.Value,
                            root.EntryType.Value
                            )
                        );
                }
            }

            return returnValue.ToString();
        }
        /// <summary>
        /// Read the data from the data grid and put it on the clipboard.
        /// </summary>
        private void CopyToClipboard()
        {
            string value = ConvertDiagnosisEntriesToCsv();

            if (value.Length > 0)
            {
                // A string passed to SetDataObject is placed as plain text; Clipboard calls need
                // an STA UI thread, which a button click provides.
                Clipboard.SetDataObject(value);
            }
        }

        /// <summary>
        /// Read the data from the data grid and save it to a file.
        /// </summary>
        /// <param name="filename">the file to save the diagnosis grid to</param>
        private void SaveToFile(string filename)
        {
            //Convert to CSV before creating the stream since CSV-Conversion may take some time.
            string value = ConvertDiagnosisEntriesToCsv();

            // File.Create overwrites an existing file, and Encoding.UTF8 makes StreamWriter write
            // a byte order mark first.
            StreamWriter outfile = new StreamWriter(System.IO.File.Create(filename), System.Text.Encoding.UTF8);

            outfile.Write(value);
            // Close flushes the writer and closes the underlying file stream.
            outfile.Close();
        }

        /// <summary>
        /// Update enabled state of controls.
        /// </summary>
        private void UpdateControlsEnabled()
        {
            // Read and the entry controls need only the online state; Copy and Export also need
            // displayed data, and the spinner is locked while all entries are to be read.
            bool online = Params.Drives.Device.Status.Online.Value;

            buttonRead.Enabled         = online;
            buttonCopy.Enabled         = online && diagnosisDataAvailable;
            buttonExport.Enabled       = online && diagnosisDataAvailable;
            labelEntries.Enabled       = online;
            numericUpDownEntries.Enabled = online && !flagEditAllEntries.Checked;
            flagEditAllEntries.Enabled = online;
        }

        /// <summary>
        /// Update state of diagnosis buttons.
        /// </summary>
        private void UpdateDiagnosisButtons()
        {
            // Starts false, so an empty list or one with no displayed row disables Copy and
            // Export; the scan stops at the first displayed item.
            diagnosisDataAvailable = false;

            CMMPASVarsT.ITypePermanentDiagnosisListT iList = Params.Runtime.Device.Data.PersDiagnosisMemory.DiagnosisList;

            foreach (CMMPASVarsT.TypePermanentDiagnosisListT.IItemT item in iList)
            {
                if (item.DisplayEnable.Value)
                {
                    diagnosisDataAvailable = true;

                    break;
                }
            }

            // Unlike UpdateControlsEnabled this ignores the online state, so the buttons follow
            // the data alone until the next enabled-state update.
            buttonCopy.Enabled = diagnosisDataAvailable;
            buttonExport.Enabled = diagnosisDataAvailable;
        }

        /// <summary>
        /// Update number of entries to be read.
        /// </summary>
        private void UpdateEntryAmount()
        {
            // Offline nothing happens, and EntriesToBeRead keeps its value.
            if (Params.Drives.Device.Status.Online.Value)
            {
                // Sent before the comparison below, which reads MaxEntries.
                ServiceProvider.SendCommand(Commands.UploadDiagnosisAmountLogEntries, null);

                if (!flagEditAllEntries.Checked)
                {
                    // A request above MaxEntries is not written; the all-entries flag is checked
                    // instead, and its handler, when subscribed, re-enters here and takes the else
                    // branch. Example: spinner 100 and MaxEntries 40 check the flag, then
                    // EntriesToBeRead and the spinner become 40.
                    if ((int)numericUpDownEntries.Value > Params.Runtime.Device.Data.PersDiagnosisMemory.MaxEntries.Value)
                        flagEditAllEntries.Checked = true;
                    else
                        Params.Runtime.Device.Data.PersDiagnosisMemory.EntriesToBeRead.Value = (int)numericUpDownEntries.Value;
                }
                else
                {
                    Params.Runtime.Device.Data.PersDiagnosisMemory.EntriesToBeRead.Value = Params.Runtime.Device.Data.PersDiagnosisMemory.MaxEntries.Value;
                    // Set from the parameter so spinner and parameter both show MaxEntries.
                    numericUpDownEntries.Value = (decimal)Params.Runtime.Device.Data.PersDiagnosisMemory.EntriesToBeRead.Value;
                }
            }
        }

        /// <summary>
        /// Update checked state.
        /// </summary>
        private void UpdateCheckedState()
        {
            bool online = Params.Drives.Device.Status.Online.Value;

            // Offline, ReadMaxEntries is left as it was.
            if (online)
                Params.Runtime.Device.Data.PersDiagnosisMemory.ReadMaxEntries.Value = flagEditAllEntries.Checked;
        }

        #endregion

        #region IDockableComponent Members

        /// <summary>
        /// The user control gets selected.
        /// </summary>
        public void OnSelection()
        {
            // Each call adds one handler per event, so OnSelection and OnDeselection must
            // alternate, or handlers run twice.
            flagEditAllEntries.CheckedChanged += CtrlReadAllEntries_ValueChanged;
            Params.Runtime.Device.Data.PersDiagnosisMemory.DiagnosisList.GetVar().ValueChanged += DockableDiagnosisControl_ValueChanged;
            Params.Drives.Device.Status.Online.ValueChanged += Online_ValueChanged;
            Params.Runtime.Device.Data.PersDiagnosisMemory.EntriesToBeRead.ValueChanged += ParamEntriesToBeRead_ValueChanged;
            Params.Runtime.Device.Data.PersDiagnosisMemory.ReadMaxEntries.ValueChanged += ParamReadMaxEntries_ValueChanged;
            // Runs once directly to apply the current online state.
            Online_ValueChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// The user control gets deselected.
        /// </summary>
        public void OnDeselection()
        {
            // Removes the five handlers that OnSelection adds.
            flagEditAllEntries.CheckedChanged -= CtrlReadAllEntries_ValueChanged;
            Params.Runtime.Device.Data.PersDiagnosisMemory.DiagnosisList.GetVar().ValueChanged -= DockableDiagnosisControl_ValueChanged;
            Params.Drives.Device.Status.Online.ValueChanged -= Online_ValueChanged;
            Params.Runtime.Device.Data.PersDiagnosisMemory.EntriesToBeRead.ValueChanged -= ParamEntriesToBeRead_ValueChanged;
            Params.Runtime.Device.Data.PersDiagnosisMemory.ReadMaxEntries.ValueChanged -= ParamReadMaxEntries_ValueChanged;
        }

        #endregion

        #region component initialize

        /// <summary>
        /// Initialize the components.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            toolTipProvider = new ToolTipProvider(components);
            flagEditAllEntries = new FlagEdit();
            numericUpDownEntries = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.NumericUpDown();
            labelEntries = new Label();
            buttonExport = new Button();
            buttonCopy = new Button();
            buttonRead = new Button();
            dataGrid = new SDataGrid();
            textBoxColumnStyle1 = new TextBoxColumnStyle();
            textBoxColumnStyle2 = new TextBoxColumnStyle();
            textBoxColumnStyle3 = new TextBoxColumnStyle();
            textBoxColumnStyle4 = new TextBoxColumnStyle();
            textBoxColumnStyle5 = new TextBoxColumnStyle();
            ((ISupportInitialize)numericUpDownEntries).BeginInit();
            ((ISupportInitialize)dataGrid).BeginInit();
            SuspendLayout();

            // flagEditAllEntries
            flagEditAllEntries.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            flagEditAllEntries.CheckedVarLink = null;
            flagEditAllEntries.Location = new System.Drawing.Point(519, 59);
            flagEditAllEntries.Name = "flagEditAllEntries";
            flagEditAllEntries.Size = new System.Drawing.Size(86, 17);
            flagEditAllEntries.TabIndex = 10;
            flagEditAllEntries.Text = "flagEditAllEntries";
            flagEditAllEntries.UseVisualStyleBackColor = true;

            // numericUpDownEntries
            numericUpDownEntries.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            numericUpDownEntries.Location = new System.Drawing.Point(554, 33);
            numericUpDownEntries.Maximum = new decimal(new int[] {8192,
                                                        0,
                                                        0,
                                                        0});
            numericUpDownEntries.Name = "numericUpDownEntries";
            numericUpDownEntries.ServiceProvider = null;
            numericUpDownEntries.Size = new System.Drawing.Size(51, 20);
            numericUpDownEntries.TabIndex = 9;

            // labelEntries
            labelEntries.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            labelEntries.AutoSize = true;
            labelEntries.DisplayFormat.ReadOnly = false;
            labelEntries.Location = new System.Drawing.Point(489, 35);
            labelEntries.Name = "labelEntries";
            labelEntries.Size = new System.Drawing.Size(61, 13);
            labelEntries.TabIndex = 8;
            labelEntries.Text = "labelEntries";
            labelEntries.TextVarLink = null;

            // buttonExport
            buttonExport.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            buttonExport.Command = null;
            buttonExport.HelpInfo.Bookmark = "Copy";
            buttonExport.Location = new System.Drawing.Point(499, 183);
            buttonExport.MouseDownCommand = null;
            buttonExport.MouseUpCommand = null;
            buttonExport.Name = "buttonExport";
            buttonExport.Size = new System.Drawing.Size(106, 24);
            buttonExport.TabIndex = 7;
            buttonExport.Text = "buttonExport";
            buttonExport.Click += buttonExport_Click;

            // buttonCopy
            buttonCopy.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            buttonCopy.Command = null;
            buttonCopy.HelpInfo.Bookmark = "Copy";
            buttonCopy.Location = new System.Drawing.Point(499, 153);
            buttonCopy.MouseDownCommand = null;
            buttonCopy.MouseUpCommand = null;
            buttonCopy.Name = "buttonCopy";
            buttonCopy.Size = new System.Drawing.Size(106, 24);
            buttonCopy.TabIndex = 6;
            buttonCopy.Text = "buttonCopy";
            buttonCopy.Click += buttonCopy_Click;

            // buttonRead
            buttonRead.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            buttonRead.Command = null;
            buttonRead.HelpInfo.Bookmark = "Read";
            buttonRead.Location = new System.Drawing.Point(499, 3);
            buttonRead.MouseDownCommand = null;
            buttonRead.MouseUpCommand = null;
            buttonRead.Name = "buttonRead";
            buttonRead.Size = new System.Drawing.Size(106, 24);
            buttonRead.TabIndex = 5;
            buttonRead.Text = "buttonRead";
            buttonRead.Click += buttonRead_Click;

            // dataGrid
            dataGrid.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            dataGrid.Autosort = false;
            dataGrid.BorderStyle = BorderStyle.FixedSingle;
            dataGrid.ColumnScaleMode = ColScaleModes.FirstUntilEnd;
            dataGrid.ColumnStyles.AddRange(new ColumnStyle[] {
            this.textBoxColumnStyle1,
            this.textBoxColumnStyle2,
            this.textBoxColumnStyle3,
            this.textBoxColumnStyle4,
            this.textBoxColumnStyle5});
            this.dataGrid.ContextMenuStyle = SourceGrid2.ContextMenuStyle.DeleteRows;
            this.dataGrid.GridToolTipActive = true;
            this.dataGrid.HelpInfo.Bookmark = "DiagnosisTable";
            this.dataGrid.Location = new System.Drawing.Point(3, 3);
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.RowHeaderColumn.Caption = "";
            this.dataGrid.RowHeaderColumn.DataStyle.ToolTipText = null;
            this.dataGrid.RowHeaderColumn.HeaderStyle.Style = Zallevia.EditorSDK.Forms.Grid.HeaderStyles.ThreeD;
            this.dataGrid.RowHeaderColumn.HeaderStyle.ToolTipText = null;
            this.dataGrid.RowHeaderColumn.Width = 30;
            this.dataGrid.SelectionMode = SourceGrid2.GridSelectionMode.Row;
            this.dataGrid.ShowRowHeader = false;
            this.dataGrid.Size = new System.Drawing.Size(480, 204);
            this.dataGrid.SmallImageList = null;
            this.dataGrid.SpecialKeys = ((SourceGrid2.GridSpecialKeys)((((((((((SourceGrid2.GridSpecialKeys.Delete | SourceGrid2.GridSpecialKeys.Arrows) 
                        | SourceGrid2.GridSpecialKeys.Escape) 
                        | SourceGrid2.GridSpecialKeys.Control) 
                        | SourceGrid2.GridSpecialKeys.Shift) 
                        | SourceGrid2.GridSpecialKeys.GridShortcuts) 
                        | SourceGrid2.GridSpecialKeys.PageDownUp) 
                        | SourceGrid2.GridSpecialKeys.Enter) 
                        | SourceGrid2.GridSpecialKeys.Tab) 
                        | SourceGrid2.GridSpecialKeys.Space)));
            this.dataGrid.TabIndex = 1;

            // textBoxColumnStyle1
            this.textBoxColumnStyle1.Caption = "DrivesDiagnosisMemoryId";
            this.textBoxColumnStyle1.DataStyle.DisplayFormat.ReadOnly = false;
            this.textBoxColumnStyle1.DataStyle.EditFormat.ReadOnly = false;
            this.textBoxColumnStyle1.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
            this.textBoxColumnStyle1.DataStyle.ToolTipText = null;
            this.textBoxColumnStyle1.DisplayEnableMapping = "DisplayEnable";
            this.textBoxColumnStyle1.HeaderStyle.Style = Zallevia.EditorSDK.Forms.Grid.HeaderStyles.ThreeD;
            this.textBoxColumnStyle1.HeaderStyle.ToolTipText = null;
            this.textBoxColumnStyle1.MappingName = "Id";
            this.textBoxColumnStyle1.Width = 34;
            // 
            // textBoxColumnStyle2
            // 
            this.textBoxColumnStyle2.Caption = "DrivesDiagnosisMemoryFaultNumber";
            this.textBoxColumnStyle2.DataStyle.DisplayFormat.ReadOnly = false;
            this.textBoxColumnStyle2.DataStyle.EditFormat.ReadOnly = false;
            this.textBoxColumnStyle2.DataStyle.ToolTipText = null;
            this.textBoxColumnStyle2.DisplayEnableMapping = "DisplayEnable";
            this.textBoxColumnStyle2.HeaderStyle.Style = Zallevia.EditorSDK.Forms.Grid.HeaderStyles.ThreeD;
            this.textBoxColumnStyle2.HeaderStyle.ToolTipText = null;
            this.textBoxColumnStyle2.MappingName = "FaultText";
            this.textBoxColumnStyle2.Translate = true;
            this.textBoxColumnStyle2.Width = 160;
            // 
            // textBoxColumnStyle3
            // 
            this.textBoxColumnStyle3.Caption = "DiagnosisMemoryParameter";
            this.textBoxColumnStyle3.DataStyle.DisplayFormat.ReadOnly = false;
            this.textBoxColumnStyle3.DataStyle.EditFormat.ReadOnly = false;
            this.textBoxColumnStyle3.DataStyle.ToolTipText = null;
            this.textBoxColumnStyle3.DisplayEnableMapping = "DisplayEnable";
            this.textBoxColumnStyle3.HeaderStyle.Style = Zallevia.EditorSDK.Forms.Grid.HeaderStyles.ThreeD;
            this.textBoxColumnStyle3.HeaderStyle.ToolTipText = null;
            this.textBoxColumnStyle3.MappingName = "AdditionalInformation";
            this.textBoxColumnStyle3.Width = 110;
            // 
            // textBoxColumnStyle4
            // 
            this.textBoxColumnStyle4.Caption = "DrivesDiagnosisMemoryTimestamp";
            this.textBoxColumnStyle4.DataStyle.DisplayFormat.ReadOnly = false;
            this.textBoxColumnStyle4.DataStyle.EditFormat.ReadOnly = false;
            this.textBoxColumnStyle4.DataStyle.ToolTipText = null;
            this.textBoxColumnStyle4.DisplayEnableMapping = "DisplayEnable";
            this.textBoxColumnStyle4.HeaderStyle.Style = Zallevia.EditorSDK.Forms.Grid.HeaderStyles.ThreeD;
            this.textBoxColumnStyle4.HeaderStyle.ToolTipText = null;
            this.textBoxColumnStyle4.MappingName = "Timestamp";
            this.textBoxColumnStyle4.Width = 80;
            // 
            // textBoxColumnStyle5
            // 
            this.textBoxColumnStyle5.Caption = "DiagnosisEntryType";
            this.textBoxColumnStyle5.DataStyle.DisplayFormat.ReadOnly = false;
            this.textBoxColumnStyle5.DataStyle.EditFormat.ReadOnly = false;
            this.textBoxColumnStyle5.DataStyle.ToolTipText = null;
            this.textBoxColumnStyle5.DisplayEnableMapping = "DisplayEnable";
            this.textBoxColumnStyle5.HeaderStyle.ToolTipText = null;
            this.textBoxColumnStyle5.MappingName = "EntryType";
            this.textBoxColumnStyle5.Translate = true;

            // PersDataDiagControl
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            Controls.Add(flagEditAllEntries);
            Controls.Add(numericUpDownEntries);
            Controls.Add(labelEntries);
            Controls.Add(buttonExport);
            Controls.Add(buttonCopy);
            Controls.Add(buttonRead);
            Controls.Add(dataGrid);
            Name = "PersDataDiagControl";
            Size = new System.Drawing.Size(608, 216);
            ((ISupportInitialize)numericUpDownEntries).EndInit();
            ((ISupportInitialize)dataGrid).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #endregion

        #region subclasses

        /// <summary>
        /// Class representing a diagnosis entry.
        /// </summary>
        private class DiagnosisEntry : IComparable
        {
            #region public properties

            /// <summary>
            /// Gets and sets the fault number.
            /// </summary>
            public int FaultNumber { get; set; }

            /// <summary>
            /// Gets and sets the additional information.
            /// </summary>
            public string AdditionalInformation { get; set; }

            /// <summary>
            /// Gets and sets the timestamp.
            /// </summary>
            public int Timestamp { get; set; }

            /// <summary>
            /// Gets and sets the entry type.
            /// </summary>
            public CMMPASVarsT.PermanentEntryTypeEnum EntryType { get; set; }

            /// <summary>
            /// Gets and sets the format version.
            /// </summary>
            public int FormatVersion { get; set; }

            /// <summary>
            /// Gets and sets the Index.
            /// </summary>
            public int Index { get; set; }

            #endregion

            #region IComparable Members

            /// <summary>
            /// Compares the current instance with another object of the same type and returns an integer that indicates
            /// whether the current instance precedes, follows, or occurs in the same position in the sort order as the
            /// other object.
            /// </summary>
            /// <param name="obj">An object to compare with this instance.</param>
            /// <returns>A value that indicates the relative order of the objects being compared.</returns>
            public int CompareTo(object obj)
            {
                // Any object that is not a DiagnosisEntry, null included, returns -1, so this
                // instance sorts first.
                DiagnosisEntry diagnosisEntry = obj as DiagnosisEntry;
                if (diagnosisEntry == null)
                {
                    return -1;
                }

                // Orders by Timestamp, larger first. Example: 500 against 200 returns -1, 200
                // against 500 returns 1, and equal timestamps return 0.
                if (this.Timestamp < diagnosisEntry.Timestamp)
                {
                    return 1;
                }

                if (this.Timestamp > diagnosisEntry.Timestamp)
                {
                    return -1;
                }

                return 0;
            }

            #endregion
        }

        #endregion
    }
}
