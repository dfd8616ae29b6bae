/*
 * Shows a device's permanent diagnosis memory in a grid and lets the user read it, copy it to the
 * clipboard as CSV or export it to a UTF-8 file. InitSP pads the device data and list variables
 * with empty items, binds the grid to the list variable, sets translation keys and tooltips, and
 * subscribes to parameter events through OnSelection; CleanupSP undoes the subscriptions through
 * OnDeselection. A read runs the upload command on a worker thread while a wait dialog polls
 * progress on the UI thread. After the join, raw items are copied into diagnosisEntries and then
 * formatted into the list variable that the grid displays. The diagnosisDataAvailable flag,
 * recomputed from the list items' DisplayEnable values, gates the copy and export buttons.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;


#endregion

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Controls
{
    public partial class PersDataDiagControl : CmmpAsUserControl
    {
        #region Consts

        /// <summary>
        /// The combined limit is 8192 + 32 = 8224, the count InitSP pads the raw data variable to.
        /// The 32 is also the spinner's start value, and 8192 matches the spinner's designer
        /// maximum.
        /// </summary>
        private const Int32 MAXIMUM_DIAGNOSIS_ENTRIES_TRANS = 32;
        private const Int32 MAXIMUM_DIAGNOSIS_ENTRIES_PERS = 8192;
        private const Int32 MAXIMUM_DIAGNOSIS_ENTRIES = MAXIMUM_DIAGNOSIS_ENTRIES_PERS +
                                                        MAXIMUM_DIAGNOSIS_ENTRIES_TRANS;

        #endregion

        #region Fields

        /// <summary>
        /// True when at least one list item has DisplayEnable set. Only UpdateDiagnosisButtons
        /// writes it, and UpdateControlsEnabled reads it to enable copy and export.
        /// </summary>
        private Boolean diagnosisDataAvailable;
        /// <summary>
        /// Snapshot of the raw device items from the last read. ReadDiagnosisData clears it,
        /// SaveDiagnosisEntries refills it, and LoadDiagnosisList reads it by list position.
        /// </summary>
        private readonly List<DiagnosisEntry> diagnosisEntries;

        #endregion

        #region Constructor

        public PersDataDiagControl()
        {
            InitializeComponent();

            diagnosisEntries = new List<DiagnosisEntry>();
        }

        #endregion

        #region Private class

        /// <summary>
        /// One raw diagnosis item copied out of the device data variable, with the fields kept
        /// apart from the formatted list item.
        /// </summary>
        private class DiagnosisEntry : IComparable
        {
            private int faultNumber;
            private string additionalInformation;
            private int timestamp;
            private CMMPASVarsT.PermanentEntryTypeEnum entryType;
            private int formatVersion;
            private int index;

            public Int32 FaultNumber
            {
                get { return faultNumber; }
                set { faultNumber = value; }
            }

            public String AdditionalInformation
            {
                get { return additionalInformation; }
                set { additionalInformation = value; }
            }

            public Int32 Timestamp
            {
                get { return timestamp; }
                set { timestamp = value; }
            }

            public CMMPASVarsT.PermanentEntryTypeEnum EntryType
            {
                get { return entryType; }
                set { entryType = value; }
            }

            public Int32 FormatVersion
            {
                get { return formatVersion; }
                set { formatVersion = value; }
            }

            public Int32 Index
            {
                get { return index; }
                set { index = value; }
            }

            /// <summary>
            /// Orders entries newest first: a larger Timestamp sorts earlier. For timestamps 5 and
            /// 9, 5.CompareTo(9) returns 1, so 9 comes first. A null or foreign object returns -1.
            /// </summary>
            public Int32 CompareTo(Object obj)
            {
                DiagnosisEntry c = obj as DiagnosisEntry;
                if (c == null) return (-1);

                if (Timestamp < c.Timestamp) return 1;
                if (Timestamp > c.Timestamp) return -1;
                return 0;
            }
        }
        #endregion
        #region Overrides

        /// <summary>
        /// Releases the designer's component container, which owns the tooltip provider, before the
        /// base control is disposed.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Each padding loop starts at the current count, so existing items are kept and nothing is
        /// added once the count reaches the limit. This makes sure the data indexes used later by
        /// SaveDiagnosisEntries exist.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            // fill diagnosis data lists with empty entries
            CMMPASVarsT.ITypePermanentDiagnosisDataT varPermanentDiagnosisData = Params.Runtime.Device.Data.PersDiagnosisMemory.DiagnosisData;
            Int32 cnt = varPermanentDiagnosisData.GetCount();
            for (Int32 i = cnt; i < MAXIMUM_DIAGNOSIS_ENTRIES; i++)
            {
                varPermanentDiagnosisData.GetVar().AddNew();
            }
            CMMPASVarsT.ITypePermanentDiagnosisListT varPermanentDiagnosisList = Params.Runtime.Device.Data.PersDiagnosisMemory.DiagnosisList;
            cnt = varPermanentDiagnosisList.GetCount();
            // The list starts with 64 placeholder items. LoadDiagnosisList later clears it and
            // rebuilds it to the count actually read.
            for (Int32 i = cnt; i < 64; i++)
            {
                varPermanentDiagnosisList.GetVar().AddNew();
            }

            // grid view
            dataGrid.Translate = true;
            // The grid binds to the list variable by its full name, so the grid shows what
            // LoadDiagnosisList writes into that variable.
            dataGrid.DataSource = Params.Runtime.Device.Data.PersDiagnosisMemory.DiagnosisList.GetVar().FullName;
            for (Int32 i = 0; i < dataGrid.RowsCount; i++)
                for (Int32 j = 0; j < dataGrid.ColumnsCount; j++)
                    dataGrid[i, j].DataModel = null;

            dataGrid.ColumnsAutoScale();

            // set translation keys
            buttonExport.TranslationKey = Translations.DiagnosisMemoryExport.ID;
            buttonCopy.TranslationKey = Translations.DrivesDiagnosisMemoryCopy.ID;
            buttonRead.TranslationKey = Translations.DrivesDiagnosisMemoryRead.ID;
            labelEntries.TranslationKey = Translations.DiagnosisMemoryEntries.ID;
            flagEditAllEntries.TranslationKey = Translations.DiagnosisMemoryAllEntries.ID;

            // The spinner starts at the transient limit of 32. It can only be edited while the
            // all-entries flag is unchecked.
            numericUpDownEntries.Value = MAXIMUM_DIAGNOSIS_ENTRIES_TRANS;
            dataGrid.HelpInfo.Bookmark = "DiagnosisList";
            buttonCopy.HelpInfo.Bookmark = buttonCopy.TranslationKey;
            buttonRead.HelpInfo.Bookmark = buttonRead.TranslationKey;

            toolTipProvider.SetToolTip(buttonRead, Translations.TooltipDiagnosisRead.ID);
            toolTipProvider.SetToolTip(buttonCopy, Translations.TooltipDiagnosisCopy.ID);
            toolTipProvider.SetToolTip(buttonExport, Translations.TooltipDiagnosisExport.ID);
            toolTipProvider.SetToolTip(numericUpDownEntries, Translations.TooltipDiagnosisEntries.ID);
            toolTipProvider.SetToolTip(flagEditAllEntries, Translations.TooltipDiagnosisAllEntries.ID);

            // Handlers are attached first, then the enabled state and the copy/export availability
            // are computed from the current parameter values.
            OnSelection();
            UpdateControlsEnabled();
            UpdateDiagnosisButtons();
        }

        /// <summary>
        /// Unsubscribes before base cleanup, mirroring the subscription made at the end of InitSP.
        /// </summary>
        protected override void CleanupSP()
        {
            OnDeselection();
            base.CleanupSP();
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// Mirrors the EntriesToBeRead parameter into the spinner. The inequality check skips the
        /// write when both already agree.
        /// </summary>
        private void ParamEntriesToBeRead_ValueChanged(Object sender, EventArgs e)
        {
            if ((Decimal)Params.Runtime.Device.Data.PersDiagnosisMemory.EntriesToBeRead.Value != numericUpDownEntries.Value)
                numericUpDownEntries.Value = (Decimal)Params.Runtime.Device.Data.PersDiagnosisMemory.EntriesToBeRead.Value;
        }

        /// <summary>
        /// Setting Checked here can raise CheckedChanged, which writes ReadMaxEntries back through
        /// UpdateCheckedState. The inequality check ends that round trip once the two values match.
        /// </summary>
        private void ParamReadMaxEntries_ValueChanged(Object sender, EventArgs e)
        {
            if (Params.Runtime.Device.Data.PersDiagnosisMemory.ReadMaxEntries.Value != flagEditAllEntries.Checked)
                    flagEditAllEntries.Checked = Params.Runtime.Device.Data.PersDiagnosisMemory.ReadMaxEntries.Value;
        }

        /// <summary>
        /// Reacts to the user toggling the flag. It re-enables or disables the spinner, recomputes
        /// EntriesToBeRead, and stores the flag in ReadMaxEntries while online.
        /// </summary>
        private void CtrlReadAllEntries_ValueChanged(Object sender, EventArgs e)
        {
            UpdateControlsEnabled();
            UpdateEntryAmount();
            UpdateCheckedState();
        }

        /// <summary>
        /// Tooltips are refreshed only when the device goes offline. The enabled state is refreshed
        /// on every change.
        /// </summary>
        private void Online_ValueChanged(Object sender, EventArgs e)
        {
            bool online = ((IDrivesVarsT)Params).Drives.Device.Status.Online.Value;
            if (!online) 
                UpdateToolTips();
            UpdateControlsEnabled();
        }

        private void DockableDiagnosisControl_ValueChanged(Object sender, EventArgs e)
        {
            UpdateDiagnosisButtons();
        }

        /// <summary>
        /// EntriesToBeRead must be set before the upload starts, because the wait dialog's polling
        /// loop compares against it. Tooltips are refreshed after the list has been rebuilt.
        /// </summary>
        private void buttonRead_Click(Object sender, EventArgs e)
        {
            UpdateEntryAmount();
            ReadDiagnosisData();

            UpdateToolTips();
        }

        private void buttonCopy_Click(Object sender, EventArgs e)
        {
            CopyToClipboard();
        }

        /// <summary>
        /// Only an OK result writes the file. Cancelling the dialog leaves everything unchanged.
        /// </summary>
        private void buttonExport_Click(Object sender, EventArgs e)
        {
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Filter = ServiceProvider.TransTable.Translate(Translations.DiagnosisMemoryExportFilter.ID);
                sfd.Title = ServiceProvider.TransTable.Translate(Translations.DiagnosisMemoryExportTitle.ID);
                DialogResult rc = sfd.ShowDialog();
                if (rc == DialogResult.OK)
                {
                    SaveToFile(sfd.FileName);
                }
            }
        }

        #endregion


        #region Private methods
        /// <summary>
        /// Runs on the UI thread. The cache is cleared before the worker starts, and the modal wait
        /// dialog blocks until polling ends or the user aborts. Join then waits for the upload
        /// command to return even after an abort. Only after that are the raw items copied and the
        /// list rebuilt. TimestampResolution is set to 1000 before LoadDiagnosisList, which uses it
        /// to scale timestamps.
        /// </summary>
        private void ReadDiagnosisData()
        {
            Thread diagnosisThread = new Thread(UploadDiagnosisLogEntries);
            diagnosisThread.Name = "uploadDiagnosisLogEntriesThread";
            diagnosisEntries.Clear();

            diagnosisThread.Start();

            UploadDiagnosisWaitDialog();

            diagnosisThread.Join();

            SaveDiagnosisEntries();
            Params.Runtime.Device.Data.PersDiagnosisMemory.TimestampResolution.Value = 1000;
            LoadDiagnosisList();

        }

        /// <summary>
        /// Runs on the worker thread, and the thread ends when SendCommand returns.
        /// </summary>
        private void UploadDiagnosisLogEntries()
        {
            ServiceProvider.SendCommand(Commands.UploadDiagnosisLogEntries, null);
        }

        /// <summary>
        /// When the user aborts, ReadOutInProgress is set to false.
        /// </summary>
        private void UploadDiagnosisWaitDialog()
        {
            using (WaitDialog waitDialog = new WaitDialog(ServiceProvider, Translations.WaitDialogReadDiagnosisMemory.ID, true))
            {
                waitDialog.Progress(this.ParentForm, new WaitDialog.ProgressCallback(UploadDiagnosisReadoutState), waitDialog);

                if (waitDialog.Aborted)
                {
                    Params.Runtime.Device.Data.PersDiagnosisMemory.ReadOutInProgress.Value = false;
                }
                waitDialog.Dispose();
            }
        }

        /// <summary>
        /// Polls once a second while EntriesToBeRead - 1 is still greater than EntriesAlreadyRead
        /// and the dialog is not aborted. With 32 entries requested, polling stops once
        /// EntriesAlreadyRead reaches 31, which matches the +1 used when entries are counted
        /// elsewhere.
        /// </summary>
        private void UploadDiagnosisReadoutState(Object obj)
        {
            WaitDialog waitDialog = (WaitDialog)obj;

            while (Params.Runtime.Device.Data.PersDiagnosisMemory.EntriesToBeRead.Value - 1 >
                    Params.Runtime.Device.Data.PersDiagnosisMemory.EntriesAlreadyRead.Value &&
                    !waitDialog.Aborted)
            {
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Rebuilds the list between BeginInit and EndInit to EntriesAlreadyRead + 1 items, then
        /// fills each item from diagnosisEntries at the same index. This relies on
        /// SaveDiagnosisEntries having just added the same number of entries.
        /// </summary>
        private void LoadDiagnosisList()
        {
            CMMPASVarsT.ITypePermanentDiagnosisListT varPermanentDiagnosisList = Params.Runtime.Device.Data.PersDiagnosisMemory.DiagnosisList;
            CMMPASVarsT.TypePermanentDiagnosisListT var = varPermanentDiagnosisList.GetVar();
            Int32 cnt;
            cnt = Params.Runtime.Device.Data.PersDiagnosisMemory.EntriesAlreadyRead.Value + 1;

            var.BeginInit();
            var.Clear();
            for (int i = 0; i < cnt; i++)
            {
                var.AddNew();
            }

            Int32 usecsPerCount = Params.Runtime.Device.Data.PersDiagnosisMemory.TimestampResolution.Value;

            cnt = varPermanentDiagnosisList.GetCount();
            for (Int32 i = 0; i < cnt; i++)
            {
                DiagnosisEntry entry = diagnosisEntries[i];
                CMMPASVarsT.TypePermanentDiagnosisListT.IItemT listItem = Params.Runtime.Device.Data.PersDiagnosisMemory.DiagnosisList[i];
                listItem.Id.Value = i + 1;

                Zallevia.TORNETOR.PlugInBase.Drives.Manager.DeviceError error = ErrorCodeMapping.Instance.GetDeviceError(entry.FaultNumber);
                // Fault numbers that the mapping reports as unknown get a dedicated "fault number
                // unknown" text instead of the generic unknown error.
                if (error.TranslationKey == Constants.Errors.Unknown.TranslationKey)
                {
                    error = new DeviceError(Translations.DrivesDiagnosisFaultNumberUnknown.ID);
                }

                // Shows the high byte and the low nibble of the fault number: 0x0A03 becomes "10-3
                // (text)". Bits 4 to 7 are dropped, so 0x0A13 also gives "10-3".
                listItem.FaultText.Value = string.Format("{0}-{1} ({2})", (entry.FaultNumber & 0xff00) >> 8, entry.FaultNumber & 0x000f, ServiceProvider.TransTable.Translate(error.TranslationKey));
                listItem.AdditionalInformation.Value = entry.AdditionalInformation;
                // Each count becomes usecsPerCount × 10000 TimeSpan ticks of 100 ns, so with a
                // resolution of 1000 one count is one second. Timestamp 90061 gives
                // "1t:01:01:01.000". The Int64 casts keep the product, here about 9e11, from
                // overflowing Int32.
                Int64 diagLogTimestampUs = ((Int64)entry.Timestamp) * ((Int64)usecsPerCount) * ((Int64)10000);
                TimeSpan ts = new TimeSpan(diagLogTimestampUs);
                listItem.Timestamp.Value = String.Format(CultureInfo.CurrentCulture, "{0:d}t:{1, 2:d2}:{2, 2:d2}:{3, 2:d2}.{4, 3:d3}", ts.Days, ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds);
                listItem.EntryType.Value = entry.EntryType;
                listItem.FormatVersion.Value = entry.FormatVersion;
                listItem.Index.Value = entry.Index;
                // Marks the row as filled. Tooltips, the CSV output and copy/export availability
                // all look only at rows with this flag set.
                listItem.DisplayEnable.Value = true;
            }
            var.EndInit();
        }


        /// <summary>
        /// Grid row i + 1 matches list item i, because row 0 holds the column headers. Items
        /// without DisplayEnable get an empty tooltip.
        /// </summary>
        private void UpdateToolTips()
        {
            CMMPASVarsT.ITypePermanentDiagnosisListT varPermanentDiagnosisList = Params.Runtime.Device.Data.PersDiagnosisMemory.DiagnosisList;

            Int32 cnt = varPermanentDiagnosisList.GetCount();
            for (Int32 i = 0; i < cnt; i++)
            {
                CMMPASVarsT.TypePermanentDiagnosisListT.IItemT var = varPermanentDiagnosisList[i];
                String text = "";

                if (var.DisplayEnable.Value)
                {
                    text = var.FaultText.Value;
                }

                dataGrid[i + 1, (Int32)enDiagColumn.FaultText].ToolTipText = text;
            }
        }

        /// <summary>
        /// Appends EntriesAlreadyRead + 1 items read from the raw data variable. It does not clear
        /// the cache itself; ReadDiagnosisData does that before starting the upload.
        /// </summary>
        private void SaveDiagnosisEntries()
        {
            Int32 cnt;
            CMMPASVarsT.ITypePermanentDiagnosisDataT var = Params.Runtime.Device.Data.PersDiagnosisMemory.DiagnosisData;
            cnt = Params.Runtime.Device.Data.PersDiagnosisMemory.EntriesAlreadyRead.Value + 1;

            for (Int32 i = 0; i < cnt; i++)
            {
                CMMPASVarsT.TypePermanentDiagnosisDataT.IItemT iUiVar = var[i];
                DiagnosisEntry entry = new DiagnosisEntry()
                                           {
                                               FaultNumber = iUiVar.FaultNumber.Value,
                                               AdditionalInformation = iUiVar.AdditionalInformation.Value,
                                               Timestamp = iUiVar.Timestamp.Value,
                                               EntryType = iUiVar.EntryType.Value,
                                               FormatVersion = iUiVar.FormatVersion.Value,
                                               Index = iUiVar.Index.Value
                                           };

                diagnosisEntries.Add(entry);
            }
        }


        /// <summary>
        /// Builds semicolon-separated text with a translated header line followed by one line per
        /// list item that has DisplayEnable set, using the already formatted grid values.
        /// </summary>
        private String ConvertDiagnosisEntriesToCSV()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine(String.Format("{0};{1};{2};{3};{4}",
                                        Translations.DrivesDiagnosisMemoryId.TranslatedMsg,
                                        Translations.DrivesDiagnosisMemoryFaultNumber.TranslatedMsg,
                                        Translations.DiagnosisMemoryParameter.TranslatedMsg,
                                        Translations.DrivesDiagnosisMemoryTimestamp.TranslatedMsg,
                                        Translations.DiagnosisEntryType.TranslatedMsg));

            CMMPASVarsT.ITypePermanentDiagnosisListT varPermanentDiagnosisList = Params.Runtime.Device.Data.PersDiagnosisMemory.DiagnosisList;
            for (int i = 0; i < varPermanentDiagnosisList.GetCount(); i++)
            {
                CMMPASVarsT.TypePermanentDiagnosisListT.IItemT var = varPermanentDiagnosisList[i];

                if (var.DisplayEnable.Value)
                {
                    sb.AppendLine(String.Format("{0};{1};{2};{3};{4}",
                                                var.Id.Value,
                                                var.FaultText.Value,
                                                var.AdditionalInformation.Value,
                                                var.Timestamp.Value,
                                                var.EntryType.Value));
                }
            }
            return sb.ToString();
        }

        private void CopyToClipboard()
        {
            String csvString = ConvertDiagnosisEntriesToCSV();

            if (csvString.Length > 0)
            {
                Clipboard.SetDataObject(csvString);
            }
        }

        /// <summary>
        /// File.Create replaces any existing file. Encoding.UTF8 writes a byte order mark, and
        /// closing the writer also closes the file stream.
        /// </summary>
        private void SaveToFile(String filename)
        {
            String csvString = ConvertDiagnosisEntriesToCSV();

            FileStream fs = File.Create(filename);
            StreamWriter sw = new StreamWriter(fs, Encoding.UTF8);
            sw.Write(csvString);
            sw.Close();
        }

        /// <summary>
        /// Every input depends on the device being online. Copy and export also need loaded data,
        /// and the spinner is editable only while the all-entries flag is unchecked.
        /// </summary>
        private void UpdateControlsEnabled()
        {
            Boolean online = ((IDrivesVarsT)Params).Drives.Device.Status.Online.Value;
            buttonRead.Enabled = online;
            buttonCopy.Enabled = online && diagnosisDataAvailable;
            buttonExport.Enabled = online && diagnosisDataAvailable;
            labelEntries.Enabled = online;
            numericUpDownEntries.Enabled = online & !flagEditAllEntries.Checked;
            flagEditAllEntries.Enabled = online;
        }

        /// <summary>
        /// Stops at the first item with DisplayEnable set. It sets copy and export from the data
        /// flag alone; UpdateControlsEnabled adds the online condition.
        /// </summary>
        private void UpdateDiagnosisButtons()
        {
            diagnosisDataAvailable = false;

            CMMPASVarsT.ITypePermanentDiagnosisListT varPermanentDiagnosisList = Params.Runtime.Device.Data.PersDiagnosisMemory.DiagnosisList;
            foreach (CMMPASVarsT.TypePermanentDiagnosisListT.IItemT var in varPermanentDiagnosisList)
            {
                if (var.DisplayEnable.Value)
                {
                    diagnosisDataAvailable = true;
                    break;
                }
            }

            buttonCopy.Enabled = diagnosisDataAvailable;
            buttonExport.Enabled = diagnosisDataAvailable;
        }

        /// <summary>
        /// Does nothing while offline. If the spinner asks for more than MaxEntries, the flag is
        /// checked instead of writing the value. If that raises CheckedChanged, the method runs
        /// again through the else branch. For example, with MaxEntries 500 and a spinner value of
        /// 600, EntriesToBeRead and the spinner both end up at 500.
        /// </summary>
        private void UpdateEntryAmount()
        {
            if (((IDrivesVarsT)Params).Drives.Device.Status.Online.Value)
            {
                ServiceProvider.SendCommand(Commands.UploadDiagnosisAmountLogEntries, null);
                if (!flagEditAllEntries.Checked)
                {
                    if ((Int32)numericUpDownEntries.Value > Params.Runtime.Device.Data.PersDiagnosisMemory.MaxEntries.Value)
                        flagEditAllEntries.Checked = true;
                    else
                        Params.Runtime.Device.Data.PersDiagnosisMemory.EntriesToBeRead.Value = (Int32)numericUpDownEntries.Value;
                }
                else
                {
                    Params.Runtime.Device.Data.PersDiagnosisMemory.EntriesToBeRead.Value = Params.Runtime.Device.Data.PersDiagnosisMemory.MaxEntries.Value;
                    numericUpDownEntries.Value = (Decimal)Params.Runtime.Device.Data.PersDiagnosisMemory.EntriesToBeRead.Value;
                }
            }
        }

        /// <summary>
        /// ReadMaxEntries is written only while online, so toggling offline changes only the
        /// control.
        /// </summary>
        private void UpdateCheckedState()
        {
            Boolean online = ((IDrivesVarsT)Params).Drives.Device.Status.Online.Value;
            if (online) Params.Runtime.Device.Data.PersDiagnosisMemory.ReadMaxEntries.Value = flagEditAllEntries.Checked;
        }

        /// <summary>
        /// Must be paired with OnDeselection using the same handlers. Calling it twice without a
        /// deselection in between subscribes every handler twice.
        /// </summary>
        public void OnSelection()
        {
            flagEditAllEntries.CheckedChanged += CtrlReadAllEntries_ValueChanged;
            Params.Runtime.Device.Data.PersDiagnosisMemory.DiagnosisList.GetVar().ValueChanged += DockableDiagnosisControl_ValueChanged;
            ((IDrivesVarsT)Params).Drives.Device.Status.Online.ValueChanged += Online_ValueChanged;
            Params.Runtime.Device.Data.PersDiagnosisMemory.EntriesToBeRead.ValueChanged += ParamEntriesToBeRead_ValueChanged;
            Params.Runtime.Device.Data.PersDiagnosisMemory.ReadMaxEntries.ValueChanged += ParamReadMaxEntries_ValueChanged;
        }

        public void OnDeselection()
        {
            flagEditAllEntries.CheckedChanged -= CtrlReadAllEntries_ValueChanged;
            Params.Runtime.Device.Data.PersDiagnosisMemory.DiagnosisList.GetVar().ValueChanged -= DockableDiagnosisControl_ValueChanged;
            ((IDrivesVarsT)Params).Drives.Device.Status.Online.ValueChanged -= Online_ValueChanged;
            Params.Runtime.Device.Data.PersDiagnosisMemory.EntriesToBeRead.ValueChanged -= ParamEntriesToBeRead_ValueChanged;
            Params.Runtime.Device.Data.PersDiagnosisMemory.ReadMaxEntries.ValueChanged -= ParamReadMaxEntries_ValueChanged;
        }
        #endregion

    }
}
