/*
 * Shows a dialog for exporting the PNU page table: the user ticks pages in a checkbox tree, sets
 * the export options and a separator, then picks a target file. The constructor builds the tree
 * recursively from a nested Hashtable and records each page with its TreeNode in exportPages. On
 * Load, the last configuration from the export manager (or the empty one) is applied by ticking
 * the matching nodes. The Export click asks for a file path, builds a PNUExportConfiguration from
 * the ticked nodes and options, passes it to PNUExportManager.Export, reports the outcome and
 * closes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.Interfaces.Gui.Attributes;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.GeneralPNUPages.EC_PNU;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Pages.PNUPages;
using TI = Zallevia.Common.Translation.TranslationItem;
using MessageBox = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox;


namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs
{
    /// <summary>
    /// Dialog für den Export der Tabelle der PNU-Seiten
    /// </summary>
    public class PNUExportDialog : CMAXBaseDialog
    {
        #region Member

        private IContainer components;

        private Zallevia.EditorSDK.Forms.GroupBox groupBoxPageSelection;
        private System.Windows.Forms.TreeView treeViewPages;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxAdvanced;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxExportReadonly;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxExportStrings;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxExportDefaults;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxExportComments;
        private Zallevia.EditorSDK.Forms.Label labelSeparator;
        private Zallevia.EditorSDK.Forms.ComboBox comboBoxSeparator;
        private Zallevia.EditorSDK.Forms.Button buttonExport;
        private Zallevia.EditorSDK.Forms.Button buttonCancel;

        private PNUExportManager exportManager;
        /// <summary>
        /// Maps each IPNUExportable page to the TreeNode showing it; filled by GetExportTreeNodes
        /// and read when restoring and when collecting the ticked pages.
        /// </summary>
        private Hashtable exportPages;         // exportierbare PNU-Seiten, sortiert nach ID
        /// <summary>
        /// Set only after the save dialog returns OK, just before CreateExportConfiguration reads
        /// it.
        /// </summary>
        private string exportFilePath;         // Exportdatei-Pfad
           #endregion Member

        public PNUExportDialog(IEditorServiceProvider serviceProvider, PNUExportManager exportManager, Hashtable exportableNodes)
        {
            InitializeComponent();

            ServiceProvider = serviceProvider;
            this.exportManager = exportManager;

            groupBoxPageSelection.TranslationKey = Translations.PNUExportGroupPageSelection.ID;
            groupBoxAdvanced.TranslationKey = Translations.PNUExportGroupAdvancedSettings.ID;
            checkBoxExportReadonly.TranslationKey = Translations.PNUExportCheckboxExportReadonly.ID;
            checkBoxExportStrings.TranslationKey = Translations.PNUExportCheckboxExportStrings.ID;
            checkBoxExportDefaults.TranslationKey = Translations.PNUExportCheckboxExportDefaults.ID;
            checkBoxExportComments.TranslationKey = Translations.PNUExportCheckboxExportComments.ID;
            labelSeparator.TranslationKey = Translations.PNUExportSeparator.ID;
            buttonExport.TranslationKey = Translations.PNUExportButtonExport.ID;
            buttonCancel.TranslationKey = Translations.PNUExportButtonCancel.ID;

            // Must exist before GetExportTreeNodes runs, because that method adds every page and
            // node to it.
            exportPages = new Hashtable();
            TreeNode[] exportTreeNodes = GetExportTreeNodes(exportableNodes);
            treeViewPages.Nodes.AddRange(exportTreeNodes);
            treeViewPages.ExpandAll();

            // The combo box is filled even when it is hidden, so that LoadExportConfiguration can
            // always select an item and CreateExportConfiguration can read SelectedItem.
            foreach (char separator in PNUExportManager.GetSeparators())
            {
                comboBoxSeparator.Items.Add(separator);
            }
            // With a single separator there is nothing to choose, so the label and combo box are
            // hidden and that separator is used.
            bool showSeparatorControls = (PNUExportManager.GetSeparators().Length > 1);
            labelSeparator.Visible = showSeparatorControls;
            comboBoxSeparator.Visible = showSeparatorControls;

           }

        protected override void Dispose( bool disposing )
        {
            if( disposing ) 
            {
                if ( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// The Export button starts disabled; UpdateButtonExportEnabled turns it on once any page
        /// is ticked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.groupBoxPageSelection = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.treeViewPages = new System.Windows.Forms.TreeView();
            this.groupBoxAdvanced = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.checkBoxExportComments = new Zallevia.EditorSDK.Forms.CheckBox();
            this.comboBoxSeparator = new Zallevia.EditorSDK.Forms.ComboBox();
            this.labelSeparator = new Zallevia.EditorSDK.Forms.Label();
            this.checkBoxExportDefaults = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxExportStrings = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxExportReadonly = new Zallevia.EditorSDK.Forms.CheckBox();
            this.buttonExport = new Zallevia.EditorSDK.Forms.Button();
            this.buttonCancel = new Zallevia.EditorSDK.Forms.Button();
            this.groupBoxPageSelection.SuspendLayout();
            this.groupBoxAdvanced.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxPageSelection
            // 
            this.groupBoxPageSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxPageSelection.ComponentsEnabled = true;
            this.groupBoxPageSelection.Controls.Add(this.treeViewPages);
            this.groupBoxPageSelection.Location = new System.Drawing.Point(4, 8);
            this.groupBoxPageSelection.Name = "groupBoxPageSelection";
            this.groupBoxPageSelection.Size = new System.Drawing.Size(386, 252);
            this.groupBoxPageSelection.TabIndex = 1;
            this.groupBoxPageSelection.TabStop = false;
            this.groupBoxPageSelection.Text = "Seitenauswahl";
            this.groupBoxPageSelection.TranslationKey = null;
            // 
            // treeViewPages
            // 
            this.treeViewPages.CheckBoxes = true;
            this.treeViewPages.Dock = DockStyle.Fill;
            this.treeViewPages.FullRowSelect = true;
            this.treeViewPages.ImageIndex = -1;
            this.treeViewPages.Location = new System.Drawing.Point(3, 16);
            this.treeViewPages.Name = "treeViewPages";
            this.treeViewPages.SelectedImageIndex = -1;
            this.treeViewPages.Size = new System.Drawing.Size(380, 233);
            this.treeViewPages.TabIndex = 0;
            this.treeViewPages.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewPages_AfterCheck);
            // 
            // groupBoxAdvanced
            // 
            this.groupBoxAdvanced.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxAdvanced.ComponentsEnabled = true;
            this.groupBoxAdvanced.Controls.Add(this.checkBoxExportComments);
            this.groupBoxAdvanced.Controls.Add(this.comboBoxSeparator);
            this.groupBoxAdvanced.Controls.Add(this.labelSeparator);
            this.groupBoxAdvanced.Controls.Add(this.checkBoxExportDefaults);
            this.groupBoxAdvanced.Controls.Add(this.checkBoxExportStrings);
            this.groupBoxAdvanced.Controls.Add(this.checkBoxExportReadonly);
            this.groupBoxAdvanced.Location = new System.Drawing.Point(4, 265);
            this.groupBoxAdvanced.Name = "groupBoxAdvanced";
            this.groupBoxAdvanced.Size = new System.Drawing.Size(386, 120);
            this.groupBoxAdvanced.TabIndex = 2;
            this.groupBoxAdvanced.TabStop = false;
            this.groupBoxAdvanced.Text = "Erweiterte Einstellungen";
            this.groupBoxAdvanced.TranslationKey = null;
            // 
            // checkBoxExportComments
            // 
            this.checkBoxExportComments.CheckedVarLink = null;
            this.checkBoxExportComments.HelpInfo.Bookmark = "CheckBoxExportComments";
            this.checkBoxExportComments.Location = new System.Drawing.Point(8, 92);
            this.checkBoxExportComments.Name = "checkBoxExportComments";
            this.checkBoxExportComments.Size = new System.Drawing.Size(240, 24);
            this.checkBoxExportComments.TabIndex = 5;
            this.checkBoxExportComments.Text = "Kommentare exportieren";
            // 
            // comboBoxSeparator
            // 
            this.comboBoxSeparator.ComboBoxFilter = null;
            this.comboBoxSeparator.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxSeparator.HelpInfo.Bookmark = "ComboBoxSeparator";
            this.comboBoxSeparator.Location = new System.Drawing.Point(336, 20);
            this.comboBoxSeparator.Name = "comboBoxSeparator";
            this.comboBoxSeparator.Size = new System.Drawing.Size(44, 21);
            this.comboBoxSeparator.TabIndex = 4;
            this.comboBoxSeparator.Translate = false;
            // 
            // labelSeparator
            // 
            this.labelSeparator.Location = new System.Drawing.Point(248, 20);
            this.labelSeparator.Name = "labelSeparator";
            this.labelSeparator.Size = new System.Drawing.Size(88, 23);
            this.labelSeparator.TabIndex = 3;
            this.labelSeparator.Text = "Trennzeichen:";
            this.labelSeparator.TextAlign = ContentAlignment.MiddleLeft;
            this.labelSeparator.TextVarLink = null;
            // 
            // checkBoxExportDefaults
            // 
            this.checkBoxExportDefaults.CheckedVarLink = null;
            this.checkBoxExportDefaults.HelpInfo.Bookmark = "CheckBoxExportDefaults";
            this.checkBoxExportDefaults.Location = new System.Drawing.Point(8, 68);
            this.checkBoxExportDefaults.Name = "checkBoxExportDefaults";
            this.checkBoxExportDefaults.Size = new System.Drawing.Size(240, 24);
            this.checkBoxExportDefaults.TabIndex = 2;
            this.checkBoxExportDefaults.Text = "Felder mit Defaultwerten exportieren";
            // 
            // checkBoxExportStrings
            // 
            this.checkBoxExportStrings.CheckedVarLink = null;
            this.checkBoxExportStrings.HelpInfo.Bookmark = "CheckBoxExportStrings";
            this.checkBoxExportStrings.Location = new System.Drawing.Point(8, 44);
            this.checkBoxExportStrings.Name = "checkBoxExportStrings";
            this.checkBoxExportStrings.Size = new System.Drawing.Size(240, 24);
            this.checkBoxExportStrings.TabIndex = 1;
            this.checkBoxExportStrings.Text = "String-Felder exportieren";
            // 
            // checkBoxExportReadonly
            // 
            this.checkBoxExportReadonly.CheckedVarLink = null;
            this.checkBoxExportReadonly.HelpInfo.Bookmark = "CheckBoxExportReadonly";
            this.checkBoxExportReadonly.Location = new System.Drawing.Point(8, 20);
            this.checkBoxExportReadonly.Name = "checkBoxExportReadonly";
            this.checkBoxExportReadonly.Size = new System.Drawing.Size(240, 24);
            this.checkBoxExportReadonly.TabIndex = 0;
            this.checkBoxExportReadonly.Text = "ReadOnly-Felder exportieren";
            // 
            // buttonExport
            // 
            this.buttonExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonExport.Command = null;
            this.buttonExport.DialogResult = DialogResult.None;
            this.buttonExport.Enabled = false;
            this.buttonExport.HelpInfo.Bookmark = "ButtonExport";
            this.buttonExport.Location = new System.Drawing.Point(232, 393);
            this.buttonExport.MouseDownCommand = null;
            this.buttonExport.MouseUpCommand = null;
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.TabIndex = 4;
            this.buttonExport.Text = "Exportieren";
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Command = null;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.HelpInfo.Bookmark = "ButtonCancel";
            this.buttonCancel.Location = new System.Drawing.Point(312, 393);
            this.buttonCancel.MouseDownCommand = null;
            this.buttonCancel.MouseUpCommand = null;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Abbrechen";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // PNUExportDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(394, 420);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonExport);
            this.Controls.Add(this.groupBoxAdvanced);
            this.Controls.Add(this.groupBoxPageSelection);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.HelpInfo.Bookmark = "PNUExportDialog";
            this.HelpInfo.HelpFile = "PNUExportDialog";
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PNUExportDialog";
            this.Text = "PNU-Tabelle exportieren";
            this.Load += new System.EventHandler(this.PNUExportDialog_Load);
            this.groupBoxPageSelection.ResumeLayout(false);
            this.groupBoxAdvanced.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region PNUExportDialog Event Handler

        /// <summary>
        /// Runs after the constructor has built the tree, so the pages of the restored
        /// configuration can be found in exportPages.
        /// </summary>
        private void PNUExportDialog_Load(object sender, EventArgs e)
        {
            // Titel übersetzen
            this.Text = Translations.PNUExportDialogTitle.TranslatedMsg;
            
            // Export-Konfiguration aus vorherigem Durchlauf laden
            if (exportManager.LastConfiguration != null)
            {
                LoadExportConfiguration(exportManager.LastConfiguration);
            }
            else
            {
                LoadExportConfiguration(PNUExportConfiguration.Empty);
            }
        }

        #endregion

        #region Event Handler

        private void buttonExport_Click(object sender, EventArgs e)
        {
            // Ermittle Export-Datei-Pfad
            SaveFileDialog sfd = new SaveFileDialog();

            sfd.Filter = "CSV (Trennzeichen-getrennt) | *.csv";
            sfd.AddExtension = true;

            // The device instance name is suggested as the default file name.
            string exportFileName = Params.System.DeviceInstanceName.Value.StringValue;
            sfd.FileName = exportFileName;

            // Result and file name are read before the dialog is disposed in the finally block.
            DialogResult result;
            string selectedFileName;
            try
            {
                result = sfd.ShowDialog();
                selectedFileName = sfd.FileName;
            }
            finally
            {
                sfd.Dispose();
            }

            if (result == DialogResult.OK)
            {
                this.exportFilePath = selectedFileName;

                // Exportiere und zeige Fehler ggf.
                bool exportResult = false;
                // Starts as the general translated error text; an IOException appends its own
                // message on a new line.
                string exportErrorMessage = Translations.PNUExportError.TranslatedMsg;
                try
                {
                    try
                    {
                        PNUExportConfiguration exportCfg = CreateExportConfiguration();
                        exportResult = exportManager.Export(exportCfg);
                    }
                    catch (System.IO.IOException exportException)
                    {
                        exportErrorMessage = exportErrorMessage + "\n" + exportException.Message;
                        exportResult = false;
                    }
                }
                finally
                {
                    // Export-Bestätigung anzeigen
                    if (exportResult)
                    {
                        // Shown only when Export returned true; a false return or an IOException
                        // leads to the error box.
                        MessageBox.Show(this, ServiceProvider, Translations.PNUExportSuccess.ID, Translations.PNUExportSuccessCaption.ID, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(this, ServiceProvider, exportErrorMessage, Translations.PNUExportErrorCaption.ID, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // The dialog closes with OK after the message, whether the export succeeded or
                    // failed.
                    this.DialogResult = DialogResult.OK;
                    Close();
                }
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // The button already carries DialogResult.Cancel, so closing here yields Cancel.
            Close();
        }

        private void treeViewPages_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Setting Checked on each child raises AfterCheck for that child as well, so ticking
            // or unticking a node reaches its whole subtree; ticking a child does not change its
            // parent.
            if (e.Node.Nodes.Count > 0)
            {
                foreach (TreeNode node in e.Node.Nodes)
                {
                    node.Checked = e.Node.Checked;
                }
            }

            // Called for every node whose check state changes, so the button follows the current
            // selection.
            UpdateButtonExportEnabled();
        }

        #endregion

        #region Private Methoden

        private void LoadExportConfiguration(PNUExportConfiguration configuration)
        {
            if (configuration.Pages != null)
            {
                foreach (IPNUExportable page in configuration.Pages)
                {
                    // Pages from an earlier configuration that are no longer in the tree are
                    // skipped.
                    if (exportPages.ContainsKey(page))
                    {
                        (exportPages[page] as TreeNode).Checked = true;
                    }
                }
            }
            // Only nodes listed in the configuration are ticked; nodes already ticked are not
            // cleared.
            checkBoxExportReadonly.Checked = configuration.IncludeReadOnlys;
            checkBoxExportStrings.Checked = configuration.IncludeStrings;
            checkBoxExportDefaults.Checked = configuration.IncludeDefaults;
            checkBoxExportComments.Checked = configuration.IncludeComments;
            // A stored separator that is not offered falls back to the first entry, so
            // GetSeparators must return at least one character.
            if (comboBoxSeparator.Items.Contains(configuration.Separator))
            {
                comboBoxSeparator.SelectedItem = configuration.Separator;
            }
            else
            {
                comboBoxSeparator.SelectedItem = PNUExportManager.GetSeparators()[0];
            }

            UpdateButtonExportEnabled();
        }

        private PNUExportConfiguration CreateExportConfiguration()
        {
            bool includeReadOnlys = checkBoxExportReadonly.Checked;
            bool includeStrings = checkBoxExportStrings.Checked;
            bool includeDefaults = checkBoxExportDefaults.Checked;
            bool includeComments = checkBoxExportComments.Checked;
            
            // ermittle checked Seiten
            List<IPNUExportable> exportPagesChecked = new List<IPNUExportable>(); 

            // Every page is checked, parents included; a parent counts only if its own node is
            // ticked, and its children count only through their own nodes.
            foreach (IPNUExportable page in exportPages.Keys)
            {
                TreeNode node = exportPages[page] as TreeNode;
                if (node.Checked)
                {
                    exportPagesChecked.Add(page);
                }
            }

            // The items were added as chars, so the boxed value unboxes straight back to char.
            char separator = (char)comboBoxSeparator.SelectedItem;

            // erzeuge und liefere PNUExportConfiguration
            return new PNUExportConfiguration(exportFilePath, exportPagesChecked.ToArray(), separator,
                includeReadOnlys, includeStrings, includeDefaults, includeComments, this.Params.CMAX.DeveloperMode.Value);
        }

        private void UpdateButtonExportEnabled()
        {
            this.buttonExport.Enabled = ExportPageSelected(treeViewPages.Nodes);
        }

        /// <summary>
        /// Searches depth first and stops at the first ticked node on any level; an empty
        /// collection gives false.
        /// </summary>
        private bool ExportPageSelected(TreeNodeCollection treeNodes)
        {
            foreach (TreeNode node in treeNodes)
            {
                if (node.Checked) return true;

                if (node.Nodes.Count > 0)
                {
                    bool nodeChecked = ExportPageSelected(node.Nodes);
                    if (nodeChecked) return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Rekursive Traversierung der IPNUExportable-Hierarchie und Generierung der Export-TreeNode-Hierarchie.
        /// </summary>
        /// <param name="nodes">IPNUExportable-Hierarchie (Hashtable)</param>
        /// <returns>TreeNode-Array für die Export-TreeView</returns>
        private TreeNode[] GetExportTreeNodes(Hashtable nodes)
        {
            // Tabelle, die die Reihenfolge der TreeNodes über die Export-ID bestimmt
            SortedList sortTable = new SortedList();

            // Iteration über die Schlüssel (DrivesTreeNode) der übergebenen Hashtable
            foreach (DrivesTreeNode node in nodes.Keys)
            {
                // Each key carries its page in DrivesMainPage, which is used here as an
                // IPNUExportable.
                IPNUExportable page = node.DrivesMainPage as IPNUExportable;

                // Ermittle die Kindknoten
                TreeNode[] childExportNodes = null;
                // A Hashtable value holds that node's children and is handled by recursion; any
                // other value makes the node a leaf.
                Hashtable childNodes = nodes[node] as Hashtable;
                if (childNodes != null) childExportNodes = GetExportTreeNodes(childNodes);

                // Erstelle TreeNode für aktuellen IPNUExportable
                TreeNode newChildExportNode = new TreeNode(this.ServiceProvider.TransTable.Translate(page.PageTranslationKey));
                // Child nodes are attached before the node itself is sorted and stored, so each
                // subtree is complete when it is returned.
                if (childExportNodes != null) newChildExportNode.Nodes.AddRange(childExportNodes);

                // Speichere IPNUExportable-TreeNode-Tupel für späteres Auslesen des checked-Status im SortedTable und Hashtable
                sortTable.Add(page.ExportNodeIndex, newChildExportNode);
                this.exportPages.Add(page, newChildExportNode);
            }

            // Wandle SortedTable in ArrayList um und übergebe die sortierten TreeNodes
            // als Array
            ArrayList unsortedNodes = new ArrayList(sortTable.Values);
            // The values come out in ascending index order; for example, indexes 3, 1, 2 give the
            // nodes in the order 1, 2, 3.
            return unsortedNodes.ToArray(typeof(TreeNode)) as TreeNode[];
        }

        #endregion
    }
}
