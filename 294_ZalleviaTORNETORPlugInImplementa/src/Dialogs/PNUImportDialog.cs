/*
 * Drives a three-step CSV import dialog: the user picks a file, the file is parsed into PNU items,
 * those items are matched against the pages in a supplied node tree, and the matching pages are
 * offered as a checkable tree. Browsing calls ParseImportFile, which fills importItemMapping
 * through MapImportItems, collects the basic items, and then either builds the tree with
 * GetImportTreeNodes or calls ResetDialog. Checking nodes enables the import button. Importing
 * merges the basic items with the items of every checked page and passes them to the import
 * manager. Each step is recorded in dialogState, and assigning DialogState refreshes the controls
 * to match.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;

using Zallevia.Common;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs
{
    public class PNUImportDialog : Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs.CMAXBaseDialog
    {
        #region [Designer]
        
        /// <summary>
        /// Owns the two group boxes, which are created with this container, so Dispose releases
        /// them with it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Zallevia.EditorSDK.Forms.GroupBox groupBoxImportFile;
        private Zallevia.EditorSDK.Forms.TextBox textBoxExportFile;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxPageSelection;
        private Zallevia.EditorSDK.Forms.Label labelMessage;
        private System.Windows.Forms.TreeView treeViewPages;
        private Zallevia.EditorSDK.Forms.Button buttonBrowse;
        private Zallevia.EditorSDK.Forms.Button buttonImport;
        private Zallevia.EditorSDK.Forms.Button buttonCancel;
        #endregion

        #region [private fields]
        
        /// <summary>
        /// The steps of the dialog, in the order a successful run passes through them.
        /// </summary>
        private enum DialogStates
        {
            FileSelection,
            FileParsing,
            Import
        }

        /// <summary>
        /// Only written through the DialogState setter, so the controls always match the current
        /// step.
        /// </summary>
        private DialogStates dialogState;        
        private PNUImportManager importManager;

        /// <summary>
        /// Tree of pages keyed by DrivesTreeNode; each value is either a child Hashtable of the
        /// same shape or a non-Hashtable value, which marks a leaf.
        /// </summary>
        private Hashtable importableNodes;
        private string importFilePath;

        /// <summary>
        /// Maps each IPNUExportable page shown in the tree to its TreeNode, so the check state can
        /// be read back when importing.
        /// </summary>
        private Hashtable importPages;
        /// <summary>
        /// Maps each IPNUExportable page to the PNUItemCollection of parsed items that belong to
        /// it; a parent page can map to an empty collection.
        /// </summary>
        private Hashtable importItemMapping;
        /// <summary>
        /// Items added to every import whatever is checked; rebuilt on each parse.
        /// </summary>
        private PNUItemCollection basicImportItems;
        #endregion

        #region [Construction]
        public PNUImportDialog(IEditorServiceProvider serviceProvider, PNUImportManager importManager, Hashtable importableNodes)
        {
            //
            // Required designer support
            //
            InitializeComponent();

            this.ServiceProvider = serviceProvider;
            this.importManager = importManager;
            this.importableNodes = importableNodes;            

            // The translation keys are set after InitializeComponent, because the designer code
            // assigns null to the group box key.
            this.groupBoxImportFile.TranslationKey = Translations.PNUImportGroupImportFile.ID;
            this.buttonBrowse.TranslationKey = Translations.PNUImportButtonBrowse.ID;
            this.buttonImport.TranslationKey = Translations.PNUImportButtonImport.ID;
            this.buttonCancel.TranslationKey = Translations.PNUImportButtonCancel.ID;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Windows Form-Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBoxImportFile = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.buttonBrowse = new Zallevia.EditorSDK.Forms.Button();
			this.textBoxExportFile = new Zallevia.EditorSDK.Forms.TextBox();
			this.buttonImport = new Zallevia.EditorSDK.Forms.Button();
			this.buttonCancel = new Zallevia.EditorSDK.Forms.Button();
			this.groupBoxPageSelection = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.labelMessage = new Zallevia.EditorSDK.Forms.Label();
			this.treeViewPages = new System.Windows.Forms.TreeView();
			this.groupBoxImportFile.SuspendLayout();
			this.groupBoxPageSelection.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxImportFile
			// 
			this.groupBoxImportFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxImportFile.ComponentsEnabled = true;
			this.groupBoxImportFile.Controls.Add(this.buttonBrowse);
			this.groupBoxImportFile.Controls.Add(this.textBoxExportFile);
			this.groupBoxImportFile.Location = new System.Drawing.Point(4, 8);
			this.groupBoxImportFile.Name = "groupBoxImportFile";
			this.groupBoxImportFile.Size = new System.Drawing.Size(386, 52);
			this.groupBoxImportFile.TabIndex = 0;
			this.groupBoxImportFile.TabStop = false;
			this.groupBoxImportFile.Text = "Importdatei";
			this.groupBoxImportFile.TranslationKey = null;
			// 
			// buttonBrowse
			// 
			this.buttonBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonBrowse.Command = null;
			this.buttonBrowse.HelpInfo.Bookmark = "ButtonBrowse";
			this.buttonBrowse.Location = new System.Drawing.Point(278, 20);
			this.buttonBrowse.MouseDownCommand = null;
			this.buttonBrowse.MouseUpCommand = null;
			this.buttonBrowse.Name = "buttonBrowse";
			this.buttonBrowse.Size = new System.Drawing.Size(100, 23);
			this.buttonBrowse.TabIndex = 1;
			this.buttonBrowse.Text = "Durchsuchen...";
			this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
			// 
			// textBoxExportFile
			// 
			this.textBoxExportFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxExportFile.HelpInfo.Bookmark = "TextBoxImportFile";
			this.textBoxExportFile.Location = new System.Drawing.Point(8, 20);
			this.textBoxExportFile.Name = "textBoxExportFile";
			this.textBoxExportFile.ReadOnly = true;
			this.textBoxExportFile.Size = new System.Drawing.Size(262, 20);
			this.textBoxExportFile.TabIndex = 0;
			this.textBoxExportFile.TabStop = false;
			this.textBoxExportFile.Text = "Bitte wählen Sie eine Datei aus...";
			this.textBoxExportFile.ValueVarLink = null;
			// 
			// buttonImport
			// 
			this.buttonImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonImport.Command = null;
			this.buttonImport.Enabled = false;
			this.buttonImport.HelpInfo.Bookmark = "ButtonImport";
			this.buttonImport.Location = new System.Drawing.Point(232, 343);
			this.buttonImport.MouseDownCommand = null;
			this.buttonImport.MouseUpCommand = null;
			this.buttonImport.Name = "buttonImport";
			this.buttonImport.TabIndex = 4;
			this.buttonImport.Text = "Importieren";
			this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.Command = null;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.HelpInfo.Bookmark = "ButtonCancel";
			this.buttonCancel.Location = new System.Drawing.Point(312, 343);
			this.buttonCancel.MouseDownCommand = null;
			this.buttonCancel.MouseUpCommand = null;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = 5;
			this.buttonCancel.Text = "Abbrechen";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// groupBoxPageSelection
			// 
			this.groupBoxPageSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxPageSelection.ComponentsEnabled = true;
			this.groupBoxPageSelection.Controls.Add(this.labelMessage);
			this.groupBoxPageSelection.Controls.Add(this.treeViewPages);
			this.groupBoxPageSelection.Location = new System.Drawing.Point(4, 60);
			this.groupBoxPageSelection.Name = "groupBoxPageSelection";
			this.groupBoxPageSelection.Size = new System.Drawing.Size(386, 276);
			this.groupBoxPageSelection.TabIndex = 6;
			this.groupBoxPageSelection.TabStop = false;
			this.groupBoxPageSelection.Text = "Seitenauswahl";
			this.groupBoxPageSelection.TranslationKey = null;
			// 
			// labelMessage
			// 
			this.labelMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.labelMessage.Location = new System.Drawing.Point(53, 136);
			this.labelMessage.Name = "labelMessage";
			this.labelMessage.Size = new System.Drawing.Size(280, 32);
			this.labelMessage.TabIndex = 1;
			this.labelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelMessage.TextVarLink = null;
			// 
			// treeViewPages
			// 
			this.treeViewPages.CheckBoxes = true;
			this.treeViewPages.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeViewPages.FullRowSelect = true;
			this.treeViewPages.ImageIndex = -1;
			this.treeViewPages.Location = new System.Drawing.Point(3, 16);
			this.treeViewPages.Name = "treeViewPages";
			this.treeViewPages.SelectedImageIndex = -1;
			this.treeViewPages.Size = new System.Drawing.Size(380, 257);
			this.treeViewPages.TabIndex = 0;
			this.treeViewPages.Visible = false;
			this.treeViewPages.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewPages_AfterCheck);
			// 
			// PNUImportDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(394, 370);
			this.Controls.Add(this.groupBoxPageSelection);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonImport);
			this.Controls.Add(this.groupBoxImportFile);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpInfo.Bookmark = "PNUImportDialog";
			this.HelpInfo.HelpFile = "PNUImportDialog";
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PNUImportDialog";
			this.Text = "PNU-Tabelle importieren";
			this.Load += new System.EventHandler(this.PNUImportDialog_Load);
			this.groupBoxImportFile.ResumeLayout(false);
			this.groupBoxPageSelection.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

        #endregion
        
        #region [Handler]
        private void PNUImportDialog_Load(object sender, System.EventArgs e)
        {
            this.Text = Translations.PNUImportDialogTitle.TranslatedMsg;
            // Entering FileSelection puts the prompt text in the text box and the label and keeps
            // Import disabled.
            this.DialogState = DialogStates.FileSelection;            
        }

        private void buttonBrowse_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            // The CSV filter only narrows what the dialog shows; the parser still receives
            // whatever path is chosen.
            fileDialog.Filter = "CSV (Trennzeichen-getrennt) | *.csv";

            DialogResult result = fileDialog.ShowDialog();

            // On Cancel the dialog keeps its current state and any tree already shown.
            if (result == DialogResult.OK)
            {
                this.importFilePath = fileDialog.FileName;
                this.DialogState = DialogStates.FileParsing;
                Cursor.Current = Cursors.WaitCursor;
                // Nodes from a previously parsed file are removed before parsing, so pages from
                // two files never mix.
                this.treeViewPages.Nodes.Clear();
                this.ParseImportFile();
                Cursor.Current = Cursors.Default;
            }
        }

        private void buttonImport_Click(object sender, System.EventArgs e)
        {
            // The service provider is assumed to be a DrivesDataManager; the translated message
            // texts below come from it.
            DrivesDataManager dataManager = this.ServiceProvider as DrivesDataManager;
            PNUItemCollection selectedImportItems = this.GetImportItemsFromSelection();

            PNUImportResult result = this.importManager.Import(selectedImportItems);
            // Only the three handled results show a message. On either error the dialog stays
            // open, so the user can change the selection or the file; only success closes it.
            switch (result.Result)
            {
                case PNUImportResult.ImportResult.Success:
                    string successCaption = dataManager.GetTranslation(Translations.PNUImportSuccessCaption.ID);
                    // The success text is formatted with the number of imported items reported by
                    // the import manager.
                    string successText = dataManager.GetTranslation(Translations.PNUImportSuccess.ID, new object[] { result.ImportCount });

                    System.Windows.Forms.MessageBox.Show(this, successText, successCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    this.Close();
                    break;
                case PNUImportResult.ImportResult.SystemOfUnitsMissing:
                    string errorCaption = dataManager.GetTranslation(Translations.PNUImportErrorCaption.ID);
                    string missingUnitError = dataManager.GetTranslation(Translations.PNUImportErrorSystemOfUnitsMissing.ID);

                    System.Windows.Forms.MessageBox.Show(this, missingUnitError, errorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case PNUImportResult.ImportResult.SystemOfUnitsDiffers:
                    errorCaption = dataManager.GetTranslation(Translations.PNUImportErrorCaption.ID);
                    string differingUnitError = dataManager.GetTranslation(Translations.PNUImportErrorSystemOfUnitsDiffers.ID);

                    System.Windows.Forms.MessageBox.Show(this, differingUnitError, errorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
        }


        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void treeViewPages_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // Setting Checked on a child raises AfterCheck for that child too, so a check or
            // uncheck spreads through the whole subtree, not just one level.
            if (e.Node.Nodes.Count > 0)
            {
                foreach (System.Windows.Forms.TreeNode child in e.Node.Nodes)
                {
                    child.Checked = e.Node.Checked;
                }
            }

            // Recomputed after every change, so Import is enabled only while at least one node
            // anywhere in the tree is checked.
            this.buttonImport.Enabled = this.ImportPageSelected(this.treeViewPages.Nodes);
        }
        #endregion

        #region [Event Handling]
        /// <summary>
        /// Write-only; every assignment, even of the current value, reruns OnDialogStateChanged.
        /// </summary>
        private DialogStates DialogState
        {
            set 
            { 
                this.dialogState = value;
                this.OnDialogStateChanged();
            }            
        }

        private void OnDialogStateChanged()
        {
            switch (this.dialogState)
            {
                case DialogStates.FileSelection:
                    this.textBoxExportFile.Text = Translations.PNUExportSelectFile.TranslatedMsg;
                    this.labelMessage.Visible = true;
                    this.labelMessage.Text = Translations.PNUImportMessageSelectFile.TranslatedMsg;
                    this.buttonImport.Enabled = false;
                    break;
                case DialogStates.FileParsing:
                    this.textBoxExportFile.Text = this.importFilePath;

                    this.treeViewPages.Visible = false;
                    this.labelMessage.Visible = true;
                    this.labelMessage.Text = Translations.PNUImportMessageParsingFile.TranslatedMsg;
                    this.buttonImport.Enabled = false;
                    break;
                // Import leaves the button disabled from FileParsing; it is enabled only by
                // checking a node in treeViewPages_AfterCheck.
                case DialogStates.Import:
                    this.labelMessage.Visible = false;
                    this.treeViewPages.Visible = true;
                    break;           
            }
        }
        #endregion


        #region [Private Methods]
        private void ParseImportFile()
        {
            try
            {
                // CSV-Datei parsen
                PNUItemCollection importItems = PNUImportManager.ParseImportFile(this.importFilePath);

                // Import-Eintraege zu den Seiten der Antriebsachse zuordnen
                this.importItemMapping = new Hashtable();
                // importItemMapping must be a new Hashtable before this call, because
                // MapImportItems adds to it and Add throws on a key that is already present.
                this.MapImportItems(this.importableNodes, importItems);

                // die sogenannten "Basiseinträge"
                this.CreateBasicItems(importItems);

                // ist ein Import möglich?
                if (importItemMapping.Count > 0)
                {
                    // GUI für den Import öffnen                    
                    this.DialogState = DialogStates.Import;

                    // importPages must exist before GetImportTreeNodes runs, since every mapped
                    // page is added to it during the recursion.
                    this.importPages = new Hashtable();
                    TreeNode[] importTreeNodes = this.GetImportTreeNodes(this.importableNodes);
                    this.treeViewPages.Nodes.AddRange(importTreeNodes);
                    this.treeViewPages.ExpandAll();
                }
                else
                {                    
                    // Dialog zurücksetzen
                    this.ResetDialog();
                    // The file parsed but no page matched, so all state from this attempt is
                    // cleared before the error is shown.
                    Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox.Show(this, this.ServiceProvider, Translations.PNUImportErrorEmptyFile.ID, Translations.PNUImportErrorCaption.ID, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (IOException ioe)
            {
                // Only IOException is handled here; the reader's message is appended on a new line
                // after the translated error text.
                string errorMessage = Translations.PNUImportError.TranslatedMsg;
                errorMessage += "\n" + ioe.Message;
                
                Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox.Show(this, ServiceProvider, errorMessage, Translations.PNUImportErrorCaption.ID, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// IODD-Default-Sprache auslesen
        /// Standard-Antriebs-Timing auslesen
        /// </summary>
        /// <param name="importItems"></param>
        private void CreateBasicItems(PNUItemCollection importItems)
        {
            // Each lookup that finds nothing is skipped, so this holds between zero and four
            // items.
            this.basicImportItems = new PNUItemCollection();

            PNUItem item = importItems.GetItemById(1192, 5);
            if (item != null) this.basicImportItems.Add(item);

            item = importItems.GetItemById(1192, 6);
            if (item != null) this.basicImportItems.Add(item);

            item = importItems.GetItemById(121, 1);
            if (item != null) this.basicImportItems.Add(item);

            // nur für Import relevant, beim Export wird das Diagnosetiming immer exportiert
            item = importItems.GetItemById(101, 1);
            if (item != null) this.basicImportItems.Add(item);
        }

        /// <summary>
        /// Returns true if this level, or any level below it, has a page with matching items.
        /// Children are mapped before their parent, so a child page enters importItemMapping first.
        /// For example, if parent A has no matching items but child B matches one, B maps to one
        /// item and A maps to an empty collection, so A can still appear as B's parent in the tree.
        /// </summary>
        private bool MapImportItems(Hashtable nodes, PNUItemCollection importItems)
        {
            bool importAble = false;

            foreach (DrivesTreeNode node in nodes.Keys)
            {
                Hashtable childNodes = nodes[node] as Hashtable;
                bool hasChildren = childNodes != null;

                // The recursive result is kept per page, so a sibling subtree without matches
                // does not affect whether an earlier page counts as mapped.
                bool childrenImportAble = hasChildren && this.MapImportItems(childNodes, importItems);

                // Every node's DrivesMainPage is expected to implement IPNUExportable; the page's
                // own PNU and index pairs select the parsed items it takes.
                IPNUExportable importable = node.DrivesMainPage as IPNUExportable;
                               
                PNUItemCollection items = new PNUItemCollection();
                foreach (PNUItem item in importable.PNUItems)
                {                    
                    PNUItem importItem = importItems.GetItemById(item.PNU, item.Index);

                    if (importItem != null)
                    {                        
                        items.Add(importItem);
                    }
                }

                // A page is mapped if it matched anything itself or if any descendant did, so
                // parents of matching pages are kept.
                if (childrenImportAble || items.Count > 0)
                {
                    this.importItemMapping.Add(importable, items);
                    importAble = true;
                }                         
            }

            return importAble;
        }

        /// <summary>
        /// Builds the TreeNode hierarchy for mapped pages only, recursing into children first so
        /// they can be attached under their parent. Siblings are ordered by ExportNodeIndex through
        /// the SortedList, so siblings need distinct indexes, because SortedList.Add throws on a
        /// duplicate key.
        /// </summary>
        private TreeNode[] GetImportTreeNodes(Hashtable nodes)
        {            
            // Knoten können bei Kinderknoten und Elternknoten im KB-Dialog unerterschiedliche Positionen haben
            // Sortierung für die Translationstable erforderlich
            SortedList sortedNodes = new SortedList();

            foreach (DrivesTreeNode node in nodes.Keys)
            {                
                IPNUExportable importable = node.DrivesMainPage as IPNUExportable;                
                TreeNode[] childNodes = null;

                Hashtable children = nodes[node] as Hashtable;
                if (children != null) childNodes = this.GetImportTreeNodes(children);
               
                // A child can only be mapped if its parent is, so a subtree whose parent is
                // skipped here adds nothing to the tree.
                if (this.importItemMapping.ContainsKey(importable))
                {                    
                    TreeNode importNode = new TreeNode(this.ServiceProvider.TransTable.Translate(importable.PageTranslationKey));

                    if (childNodes != null)
                    {
                        importNode.Nodes.AddRange(childNodes);
                    }

                    sortedNodes.Add(importable.ExportNodeIndex, importNode);
                    this.importPages.Add(importable, importNode);
                }                
            }

            ArrayList importNodes = new ArrayList(sortedNodes.Values);
            return (TreeNode[]) importNodes.ToArray(typeof(TreeNode));
        }

        /// <summary>
        /// Depth-first search that stops at the first checked node at any level.
        /// </summary>
        private bool ImportPageSelected(TreeNodeCollection treeNodes)
        {
            foreach (TreeNode node in treeNodes)
            {
                if (node.Checked) return true;
                
                if (node.Nodes.Count > 0)
                {
                    bool childNodeCheck = this.ImportPageSelected(node.Nodes);                    
                    if (childNodeCheck) return true;
                }                
            }

            return false;
        }

        /// <summary>
        /// A checked parent adds its own items, which may be none; its children add theirs as
        /// separate entries in importPages, and they are normally checked as well through the
        /// cascade.
        /// </summary>
        private PNUItemCollection GetImportItemsFromSelection()
        {
            PNUItemCollection selectedImportItems = new PNUItemCollection();

            // Basiseinträge
            selectedImportItems.AddRange(this.basicImportItems);

            // Hashtable order is unspecified, so the selected pages' items follow the basic items
            // in no fixed page order.
            foreach (IPNUExportable importPage in this.importPages.Keys)
            {
                TreeNode importNode = this.importPages[importPage] as TreeNode;

                if (importNode.Checked)
                {
                    selectedImportItems.AddRange(this.importItemMapping[importPage] as PNUItemCollection);
                }
            }

            return selectedImportItems;
        }

        private void ResetDialog()
        {
            // The state is set first, which puts the prompt texts back; the fields are cleared
            // afterwards, so the next parse starts from nothing.
            this.DialogState = DialogStates.FileSelection;
            this.importFilePath = null;
            this.importPages = null;
            this.importItemMapping = null;
            this.basicImportItems = null;
        }
        #endregion        
    }
}
