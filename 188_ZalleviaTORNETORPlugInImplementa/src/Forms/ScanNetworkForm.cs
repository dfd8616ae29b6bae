/*
 * Searches the network for controllers, keeps only two device types and lets the user pick one,
 * whose IP address is then written into the interface settings. A scan runs on the
 * BackgroundWorker when the form loads and on a new Thread for each Scan click. scanNetwork clears
 * old results, calls the scan service, stores matching devices in plcsCmxr and reports through
 * controllerFound. controllerFound moves to the UI thread and has FillList copy the entries into
 * tableDataVar, the grid's data source. selectedRow holds the chosen entry and decides whether OK
 * is enabled; OK, or a double-click on a data or row-header cell, applies the choice and closes.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;
using SourceGrid2;
using SourceGrid2.Cells.Real;
using ControlInterface;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms
{
    public partial class ScanNetworkForm : CmxrBaseDialog
    {
        /// <summary>
        /// Holds one scan result until FillList copies it into a row of tableDataVar.
        /// </summary>
        private class ControllerListEntry
        {
            private string _name;
            private string _ip;
            private string _sn;
            private string _firmware;
            private string _mac;

            public ControllerListEntry(string name, string ip, string sn, string firmware, string mac)
            {
                Name = name;
                IP = ip;
                Serialnumber = sn;
                Firmware = firmware;
                Mac = mac;
            }

            public string Name { get => _name; set => _name = value; }
            public string IP { get => _ip; set => _ip = value; }
            public string Serialnumber { get => _sn; set => _sn = value; }
            public string Firmware { get => _firmware; set => _firmware = value; }
            public string Mac { get => _mac; set => _mac = value; }
        }

        private PLCScanService netScanService;
        /// <summary>
        /// Matches from the latest scan: ReduceToCmxr fills it on the scanning thread, and FillList
        /// reads it on the UI thread.
        /// </summary>
        private List<ControllerListEntry> plcsCmxr;
        /// <summary>
        /// Items are ComplexVar rows with the five string fields declared in the constructor,
        /// addressed by those names in FillList and finishControllerSelection.
        /// </summary>
        private ArrayVar tableDataVar;

        /// <summary>
        /// Replaced by a new thread on every Scan click.
        /// </summary>
        private Thread scanThread;

        /// <summary>
        /// Index into tableDataVar of the chosen entry, or -1 for none. Grid row 0 is the header,
        /// so grid row n maps to entry n - 1.
        /// </summary>
        private int selectedRow = -1;

        public ScanNetworkForm()
        {
            InitializeComponent();
            HelpInfo.HelpFile = GetType().Name;

            buttonOk.Enabled = false;
            buttonScan.Enabled = false;

            plcsCmxr = new List<ControllerListEntry>();

            // The first scan starts when the dialog is loaded, on the worker thread. The Scan
            // and OK buttons stay disabled until controllerFound runs.
            netScanService = PLCScanService.GetInstance();

            // Row schema whose field names must match the string keys used in FillList and
            // finishControllerSelection; "IP" is read back to set the address.
            var complexVar = new ComplexVar("Item");

            complexVar.Add(new SimpleVar(typeof (string), "Name"));
            complexVar.Add(new SimpleVar(typeof (string), "IP"));
            complexVar.Add(new SimpleVar(typeof (string), "Serialnumber"));
            complexVar.Add(new SimpleVar(typeof (string), "Firmware"));
            complexVar.Add(new SimpleVar(typeof (string), "MAC"));
          
            tableDataVar = new ArrayVar("tableDataVar", complexVar);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // DoWork calls scanNetwork on a thread-pool thread, so every UI update from the scan
            // goes through Invoke or BeginInvoke.
            backgroundWorker.RunWorkerAsync();
        }

        protected override void InitSP()
        {
            base.InitSP();

            buttonOk.TranslationKey = Translations.ProjectCreationFormButtonOk.ID;
            buttonCancel.TranslationKey = Translations.ProjectCreationFormButtonCancel.ID;
            buttonScan.TranslationKey = Translations.ScanNetworkFormButtonScan.ID;

            columnTitleName.Caption = Translations.ScanNetworkFormName.ID;
            columnTitleIp.Caption = Translations.ScanNetworkFormIP.ID;
            columnTitleMac.Caption = Translations.ScanNetworkFormMAC.ID;
            columnTitleFirmware.Caption = Translations.ScanNetworkFormFirmware.ID;
            columnTitleType.Caption = Translations.ScanNetworkFormSerial.ID;

            // Keeps any status text that is already shown instead of replacing it with the
            // in-progress message.
            if (statusLabel.Text == string.Empty)
                statusLabel.TranslationKey = Translations.ScanNetworkFormScanInProgress.ID;

            // Binding here makes rows added by FillList appear in the grid.
            sControllerList.DataSource = tableDataVar;

            // Tracks the focused row in selectedRow; removed again in CleanupSP.
            sControllerList.FocusRowEntered += table_FocusRowEntered;
            
            buttonOk.HelpInfo.Bookmark = buttonOk.TranslationKey;
            buttonCancel.HelpInfo.Bookmark = buttonCancel.TranslationKey;
            buttonScan.HelpInfo.Bookmark = buttonScan.TranslationKey;
            sControllerList.HelpInfo.Bookmark = sControllerList.Name;

            // Starts with empty lists, no selection and OK disabled.
            Initialize();
        }

        protected override void CleanupSP()
        {
            sControllerList.FocusRowEntered -= table_FocusRowEntered;
            base.CleanupSP();
        }

        /// <summary>
        /// Opens the dialog modally and disposes it after it closes; the chosen address is stored
        /// in the interface settings, not returned.
        /// </summary>
        public static void ShowDialog(IWin32Window owner, Zallevia.EditorSDK.IEditorServiceProvider serviceProvider)
        {
            using (ScanNetworkForm dialog = new ScanNetworkForm())
            {
                dialog.ServiceProvider = serviceProvider;
                dialog.Text = Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes.TranslationAccess.GetTranslations(serviceProvider).DialogInterfaceSettingsTitle.TranslatedMsg;
                dialog.buttonOk.Enabled = false;
                dialog.ShowDialog(owner);
            }
        }

        /// <summary>
        /// Called from both the UI thread and the scanning thread. Off the UI thread, Invoke runs
        /// the clearing on the grid's thread and waits for it; the reset of selectedRow and
        /// UpdateOkButton below then run a second time on the calling thread.
        /// </summary>
        private void Initialize()
        {
            if (sControllerList.InvokeRequired)
            {
                sControllerList.Invoke(new MethodInvoker(Initialize));
            }
            else
            {
                if(plcsCmxr != null && tableDataVar != null && tableDataVar.Count > 0)
                {
                    plcsCmxr.Clear();
                    tableDataVar.Clear();
                }
            }

            selectedRow = -1;

            UpdateOkButton();
        }

        private void SelectFirstEntry()
        {
            SelectListEntry(0);
        }

        /// <summary>
        /// The grid row is index + 1 because of the header. With two entries RowsCount is 3, so
        /// index 0 focuses row 1; with no entries RowsCount is 1, selectedRow becomes -1 and OK is
        /// disabled.
        /// </summary>
        private void SelectListEntry(int index)
        {
            sControllerList.Selection.Clear();
            if (sControllerList.RowsCount > index + 1)
            {
                sControllerList.Selection.SetFocusPosition(new Position(index + 1, 0));
                selectedRow = index;
            }
            else
            {
                selectedRow = -1;
            }

            UpdateOkButton();
        }

        private void StartScan()
        {
            // Runs the scan off the UI thread so the dialog stays responsive while SearchPLC
            // blocks.
            scanThread = new Thread(scanNetwork);
            scanThread.Start();
        }

        private void AddListEntry(string name, string ip, string sn, string firmware, string mac)
        {
            plcsCmxr.Add(new ControllerListEntry(name, ip, sn, firmware, mac));
        }

        /// <summary>
        /// Reached on the UI thread through controllerFound, and appends one table row per stored
        /// entry.
        /// </summary>
        private void FillList()
        {
            foreach(ControllerListEntry plc in plcsCmxr)
            {
                if (sControllerList.InvokeRequired)
                {
                    sControllerList.Invoke(new MethodInvoker(FillList));
                }
                else
                {
                    var newEntryVar = (ComplexVar)tableDataVar.AddNew();
                    newEntryVar["Name"].Value = plc.Name;
                    newEntryVar["IP"].Value = plc.IP;
                    newEntryVar["Serialnumber"].Value = plc.Serialnumber;
                    newEntryVar["Firmware"].Value = plc.Firmware;
                    newEntryVar["MAC"].Value = plc.Mac;
                }
            }
            // Focusing the first row enables OK whenever at least one entry was added.
            SelectFirstEntry();
        }

        /// <summary>
        /// Tests buttonOk's thread but posts through buttonScan, which belongs to the same form.
        /// BeginInvoke does not wait, so the button state changes later.
        /// </summary>
        private void UpdateOkButton()
        {
            if (buttonOk.InvokeRequired)
            {
                buttonScan.BeginInvoke(new MethodInvoker(UpdateOkButton));
            }
            else
            {
                buttonOk.Enabled = !(selectedRow == -1);
            }
        }

        /// <summary>
        /// Keeps a device only when its Device string exactly equals one of the two values; Package
        /// fills the firmware field.
        /// </summary>
        private void ReduceToCmxr(PLC[] plcs)
        {
            foreach (PLC plc in plcs)
            {
                if (plc.Device == "CMXR-C2" || plc.Device == "CP 250/X")
                    AddListEntry(plc.Name, plc.IP, plc.Serial, plc.Package, plc.MAC);
            }
        }

        // converts from dotted quad string to a 32 bit int
        private int IpToInt(string ipString)
        {
            // Removes double-quote characters at either end before the text is parsed as an IP
            // address.
            string ip = ipString.Trim(new char[] { '\"' });

            return Variant.Parse(ip, VariantFormat.IpFormat, typeof(int)).IntValue;
        }

        /// <summary>
        /// Runs on OK or on a double-click. It closes the dialog even when selectedRow is -1, and
        /// then leaves the stored address unchanged.
        /// </summary>
        private void finishControllerSelection()
        {
            if (selectedRow != -1)
            {
                var row = (ComplexVar)tableDataVar[selectedRow];
                Params.Runtime.Gui.InterfaceSettings.IpAddress.Value = IpToInt(row["IP"].Value.StringValue);
            }

            Close();
        }

        /// <summary>
        /// Empties the previous results first. Any exception during the search is caught and shown
        /// as "no controller found", and the scan is counted as a success only when at least one
        /// device matched.
        /// </summary>
        private void scanNetwork()
        {
            Initialize();

            PLC[] plcs = null;

            try
            {
                if (netScanService != null)
                {
                    // Results come back through the out parameter; a null array leaves plcsCmxr
                    // empty and leads to controllerFound(false).
                    netScanService.SearchPLC(out plcs);
                    if (plcs != null) ReduceToCmxr(plcs);
                }
                else
                {
                    controllerFound(false);
                    return;
                }

                if (plcsCmxr != null && plcsCmxr.Count >= 1)
                {
                    controllerFound(true);
                        return;
                }
                controllerFound(false);
            }
            catch(Exception)
            {
                controllerFound(false);
            }

        }
     

        /// <summary>
        /// Off the UI thread it reposts itself with BeginInvoke, so the scanning thread does not
        /// wait. Scan is re-enabled for every outcome, but only a success fills the list.
        /// </summary>
        private void controllerFound(bool success)
        {
            if (buttonScan.InvokeRequired)
            {
                buttonScan.BeginInvoke(new Action<bool>(controllerFound), success);
            }
            else
            {
                buttonScan.Enabled = true;

                if (success)
                {  
                    if (Translations != null)
                        statusLabel.TranslationKey = Translations.ScanNetworkFormScanFinished.ID;
                    FillList();
                }
                else
                {
                    if(Translations != null)
                        statusLabel.TranslationKey = Translations.ScanNetworkFormNoControllerFound.ID;
                }
            }
        }

        private void table_FocusRowEntered(object sender, RowEventArgs e)
        {
            // Row indices include the header, so grid row 1 selects entry 0.
            selectedRow = e.Row.Index - 1;
            UpdateOkButton();
        }

        private void sControllerList_DoubleClick(object sender, EventArgs e)
        {
            // Uses the cell under the last mouse-down, so a double-click on a column header or on
            // empty space does nothing.
            Position position = sControllerList.MouseDownPosition;

            if (!position.IsEmpty())
            {
                SourceGrid2.Cells.ICellVirtual cell = sControllerList.GetCell(position);

                if (cell != null && (cell is RowHeader || cell is DataCell))
                {
                    finishControllerSelection();
                }
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            finishControllerSelection();
        }

        private void buttonScan_Click(object sender, EventArgs e)
        {
            // Both buttons stay disabled until controllerFound and UpdateOkButton re-enable them
            // after the new scan.
            buttonOk.Enabled = false;
            buttonScan.Enabled = false;
            statusLabel.TranslationKey = Translations.ScanNetworkFormScanInProgress.ID;
            StartScan();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            scanNetwork();
        }
    }
}
