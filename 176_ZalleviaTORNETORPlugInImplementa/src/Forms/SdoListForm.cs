/*
 * Shows a device's SDO entries in a modal dialog and keeps the entry list compacted, with empty
 * entries after filled ones. ShowDialog sets DeviceEntry and the service provider. InitSP then
 * fills the device header, gives each data cell its own visual model, hooks grid clicks and every
 * ObjectID change, and sorts once. Each ObjectID change reaches RefreshList. Under a reentrancy
 * flag, RefreshList moves filled entries up over empty ones, appends or removes trailing entries,
 * and updates cell editability and the comment column width. CleanupSP removes the subscriptions.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Constants;
using Constants.Types;

using Zallevia.Common;
using Zallevia.Common.Windows.Forms;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK.Project;

using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Resources;

using SourceGrid2;


namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms
{
  /// <summary>
  /// Sdo List Form. Shows and edits the SDO entries of a device.
  /// </summary>
  public class SdoListForm : BaseDialog
  {
    #region Constructors


    /// <summary>
    /// Constructor
    /// </summary>
    private SdoListForm()
    {
      // guided by the Windows Forms Designer
      InitializeComponent();

      this.buttonOk.TranslationKey = "ProjectCreationForm_ButtonOk";

      // create help information
      this.buttonOk.HelpInfo.Bookmark = "ProjectCreationForm_ButtonOk";
      this.sDGSdoList.HelpInfo.Bookmark = this.sDGSdoList.Name;
      // create help file name for this dialog
      this.HelpInfo.HelpFile = GetType().Name;
    }


    /// <summary>
    /// Initializes the controls of the dialog.
    /// </summary>
    private void InitializeComponent()
    {
      this.buttonOk = new EditorSDK.Forms.Button();
      this.sDGSdoList = new EditorSDK.Forms.Grid.SDataGrid();
      this.tBStyleObjectID = new EditorSDK.Forms.Grid.TextBoxColumnStyle();
      this.tBStyleSubindex = new EditorSDK.Forms.Grid.TextBoxColumnStyle();
      this.comboBoxColumnStyle1 = new EditorSDK.Forms.Grid.ComboBoxColumnStyle();
      this.tStyleValue = new EditorSDK.Forms.Grid.TextBoxColumnStyle();
      this.tBStyleComment = new EditorSDK.Forms.Grid.TextBoxColumnStyle();
      this.deviceProperties = new DeviceProperties();

      ((System.ComponentModel.ISupportInitialize)(this.sDGSdoList)).BeginInit();
      this.SuspendLayout();

      // 
      // Button Ok
      // 
      this.buttonOk.DialogResult = DialogResult.OK;
      this.buttonOk.Location = new System.Drawing.Point(515, 244);
      this.buttonOk.MouseDownCommand = null;
      this.buttonOk.MouseUpCommand = null;
      this.buttonOk.Name = "buttonOk";
      this.buttonOk.Size = new System.Drawing.Size(85, 23);
      this.buttonOk.TabIndex = 2;
      this.buttonOk.Text = "buttonOk";
      this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
      // 
      // sDGSdoList
      // 
      this.sDGSdoList.BorderStyle = BorderStyle.FixedSingle;
      this.sDGSdoList.ColumnStyles.AddRange(new ColumnStyle[] { this.tBStyleObjectID, this.tBStyleSubindex, this.comboBoxColumnStyle1, this.tStyleValue, this.tBStyleComment });
      this.sDGSdoList.ContextMenuStyle = ContextMenuStyle.CopyPasteSelection;
      this.sDGSdoList.GridToolTipActive = true;
      this.sDGSdoList.Location = new System.Drawing.Point(8, 110);
      this.sDGSdoList.Name = "sDGSdoList";
      this.sDGSdoList.ShowRowHeader = false;
      this.sDGSdoList.Size = new System.Drawing.Size(592, 122);
      this.sDGSdoList.SpecialKeys = GridSpecialKeys.Default;
      this.sDGSdoList.TabIndex = 1;
      // 
      // tBStyleObjectID
      // 
      this.tBStyleObjectID.Caption = "ObjectID";
      this.tBStyleObjectID.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
      this.tBStyleObjectID.DisplayEnableMapping = "DisplayEnable";
      this.tBStyleObjectID.MappingName = "ObjectID";
      this.tBStyleObjectID.Width = 70;
      // 
      // tBStyleSubindex
      // 
      this.tBStyleSubindex.Caption = "Subindex";
      this.tBStyleSubindex.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
      this.tBStyleSubindex.DisplayEnableMapping = "DisplayEnable";
      this.tBStyleSubindex.MappingName = "Subindex";
      this.tBStyleSubindex.Width = 70;

      // 
      // comboBoxColumnStyle1
      // 
      this.comboBoxColumnStyle1.Caption = "ObjectLength";
      this.comboBoxColumnStyle1.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
      this.comboBoxColumnStyle1.DisplayEnableMapping = "DisplayEnable";
      this.comboBoxColumnStyle1.MappingName = "ObjectLength";

      this.tStyleValue.Caption = "ObjectValue";
      this.tStyleValue.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
      this.tStyleValue.DisplayEnableMapping = "DisplayEnable";
      this.tStyleValue.MappingName = "ObjectValue";
      this.tStyleValue.Width = 100;
      // 
      // tBStyleComment
      // 
      this.tBStyleComment.Caption = "Comment";
      this.tBStyleComment.DisplayEnableMapping = "DisplayEnable";
      this.tBStyleComment.MappingName = "Comment";
      this.tBStyleComment.Width = 300;
      // 
      // deviceProperties
      // 
      this.deviceProperties.LinkedVar = null;
      this.deviceProperties.Location = new System.Drawing.Point(8, 3);
      this.deviceProperties.Name = "deviceProperties";
      this.deviceProperties.Size = new System.Drawing.Size(596, 104);
      this.deviceProperties.TabIndex = 0;

      this.AutoScaleBaseSize = new Size(6, 15);
      this.ClientSize = new Size(608, 276);
      this.ControlBox = false;
      this.Controls.Add(this.deviceProperties);
      this.Controls.Add(this.sDGSdoList);
      this.Controls.Add(this.buttonOk);
      this.FormBorderStyle = FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "SdoListForm";
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "SDO-List";

      ((System.ComponentModel.ISupportInitialize)(this.sDGSdoList)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    #region Dispose


    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion

    #region Private fields


    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;

    /// <summary>
    /// Button Ok.
    /// </summary>
    private EditorSDK.Forms.Button buttonOk;

    /// <summary>
    /// Device entry of the dialog.
    /// </summary>
    private TypeDeviceListEntry deviceEntry;
    #endregion

    #region Properties


    /// <summary>
    /// Gets or sets device entry.
    /// </summary>
    public TypeDeviceListEntry DeviceEntry
    {
      get { return deviceEntry; }
      set
      {
        deviceEntry = value;
        // The grid binds by the list's variable path, so this setter both stores the entry and
        // reloads the grid; a null value throws here.
        this.sDGSdoList.DataSource = deviceEntry.SdoListEntry.Fullname;
      }
    }


    /// <summary>
    /// Returns the number of SDO rows within this dialog.
    /// </summary>
    private int SdoRowCount
    {
      // Grid row 0 is the caption row, so grid row r maps to list entry r - 1; five entries give
      // six grid rows and a count of 5.
      get { return this.sDGSdoList.Rows.Count - 1; }
    }

    #endregion

    #region Methods - GUI

    /// <summary>
    /// <see cref="Zallevia.TORNETOR.Common.Drives.PlugInInterface.IPlugIn.InitSP"/>
    /// </summary>
    protected override void InitSP()
    {
      base.InitSP();

      // initialize DeviceProperties
      this.deviceProperties.Initialize(this.DeviceEntry);
      this.deviceProperties.CPIOs.Enabled = false;

      // give every data cell its own visual model
      for (int i = 0; i < this.SdoRowCount; i++)
      {
        // skip the "ObjectID" column
        for (int j = 1; j < this.sDGSdoList.Columns.Count; j++)
        {
          // Starts at grid row i + 1 to skip the caption row; cloning means a later change to one
          // cell's model no longer shows on every cell that shared it.
          this.sDGSdoList[i + 1, j].VisualModel = (SourceGrid2.VisualModels.IVisualModel)((ICloneable)this.sDGSdoList[i + 1, j].VisualModel).Clone();
        }
      }

      this.sDGSdoList.Click += new EventHandler(OnGridClick);

      // register value changed handler
      foreach (TypeSdoListEntry entry in this.deviceEntry.SdoListEntry.GetEnumerator(this.ServiceProvider))
      {
        // Every existing ObjectID variable is watched, so any change to one re-runs RefreshList;
        // entries appended or removed later are hooked or unhooked in SortRows.
        this.ServiceProvider.GlobalVariables[entry.ObjectID.Fullname].AsyncValueChanged += new EventHandler(SdoObjectID_AsyncValueChanged);
      }

      RefreshList();

    }


    /// <summary>
    /// <see cref="Zallevia.TORNETOR.Common.Drives.PlugInInterface.IPlugIn.CleanupSP"/>
    /// </summary>
    protected override void CleanupSP()
    {
      // unregister click handler
      this.sDGSdoList.Click -= new EventHandler(OnGridClick);

      // unregister value changed handler
      foreach (TypeSdoListEntry entry in this.deviceEntry.SdoListEntry.GetEnumerator(this.ServiceProvider))
      {
        // A new delegate for the same instance and method compares equal, so this removes the
        // handler added in InitSP.
        this.ServiceProvider.GlobalVariables[entry.ObjectID.Fullname].AsyncValueChanged -= new EventHandler(SdoObjectID_AsyncValueChanged);
      }

      base.CleanupSP();
    }

    #endregion

    #region Methods - logic


    /// <summary>
    /// Refreshes the list.
    /// </summary>
    private void RefreshList()
    {
      // SortRows writes ObjectID values, and those writes raise the change handler that calls back
      // here; while the flag is set, such calls return without sorting.
      if (!refreshActive)
      {
        refreshActive = true;

        SortRows(); 
        sDGSdoList.Refresh();

        refreshActive = false;
      }
    }
    #endregion

    #region EventHandlers


    /// <summary>
    /// Occurs when the mouse clicks a cell.
    /// </summary>
    /// <param name="sender">The sender object is the <see cref="EditorSDK.Forms.Grid.SDataGrid"/>.</param>
    /// <param name="e">EventArgs e.</param>
    private void OnGridClick(object sender, EventArgs e)
    {
      SourceGrid2.Cells.ICell cell = this.sDGSdoList.MouseCell;
      if (cell == null)
      {
        return;
      }
      int row = cell.Row;
      int column = cell.Column;
      // Cells that carry the Unselectable behaviour are treated as header cells and ignored.
      bool rowHeaderSelected = cell.Behaviors.Contains(SourceGrid2.BehaviorModels.Unselectable.Default);
      // do nothing with "current cell location" changes in the header (greyed out) row
      if (row > 0 && column == 1 && !rowHeaderSelected)
      {
        // Clicking the second column of an entry whose ObjectID is empty writes "16#" into it.
        // That makes the entry non-empty and raises its ObjectID change event.
        string s = DeviceEntry.SdoListEntry[row - 1].ObjectID.GetValue(ServiceProvider);
        if (s == null || s.Length == 0)
          DeviceEntry.SdoListEntry[row - 1].ObjectID.SetValue(ServiceProvider, "16#");
      }
    }


    /// <summary>
    /// Button OK has been clicked.
    /// </summary>
    /// <param name="sender">A <see cref="Button"/>.</param>
    /// <param name="e">The <see cref="EventArgs"/>.</param>
    private void buttonOk_Click(object sender, EventArgs e)
    {
      // The button's DialogResult is OK, so the modal dialog closes after this command is sent.
      ServiceProvider.SendCommand("UpdateSdoListCount", null);
    }


    /// <summary>
    /// Updates the displayed cell editability.
    /// </summary>
    /// <param name="countEmptyRows">The number of empty rows.</param>
    private void UpdateCellEditability(int countEmptyRows)
    {
      // Hands the grid, the current row and empty-row counts, the path prefix of the list's
      // entries and the ObjectID key column to the shared helper.
      SetGridCellsEditability.SetCellsEditability
        (ServiceProvider, this.sDGSdoList, SdoRowCount, countEmptyRows,
           DeviceEntry.SdoListEntry.Fullname + ".Entry", "ObjectID");
    }

    #endregion

    #region Static methods


    /// <summary>
    /// Creates new instance of this class and shows it as modal dialog.
    /// </summary>
    /// <param name="owner">Owner of this dialog.</param>
    /// <param name="serviceProvider">Service provider instance.</param>
    /// <param name="deviceEntry">Device entry to show.</param>
    public static void ShowDialog(IWin32Window owner, IEditorServiceProvider serviceProvider, TypeDeviceListEntry deviceEntry)
    {
      // The using block disposes the dialog once the modal loop ends.
      using (SdoListForm dlg = new SdoListForm())
      {
        // DeviceEntry is set first because InitSP, the handlers and SortRows all read it; the
        // translated title needs ServiceProvider, so it comes after.
        dlg.DeviceEntry = deviceEntry;
        dlg.ServiceProvider = serviceProvider;
        dlg.Text = dlg.ServiceProvider.TransTable.Translate("SdoList");

        dlg.ShowDialog(owner);
      }
    }

    #endregion

    #region Löschfunktion

    private ComboBoxColumnStyle comboBoxColumnStyle1;
    private DeviceProperties deviceProperties;
    #endregion

    #region sorting and clean-up

    /// <summary>
    /// Sort rows.
    /// </summary>
    private void SortRows()
    {
      #region remove empty lines

      // Counts the empty entries and resets their other fields before any entry is moved.
      int emptyLines = GetEmptyRows();
      #region entfernt die Leerzeilen

      // SdoRowCount is read again on each pass, so rows added or removed inside the loop change
      // its bound.
      for (int i = 0; i < SdoRowCount - 1; i++)
      {


        string str0 = DeviceEntry.SdoListEntry[i].ObjectID.GetValue(ServiceProvider);
        string str1 = DeviceEntry.SdoListEntry[i + 1].ObjectID.GetValue(ServiceProvider);
        bool rowMoved = false;
        // Each step copies a filled entry into the empty one directly above it and clears the
        // source ObjectID. A filled entry therefore moves up at most one slot per sort; for
        // example, entries "", "", A become "", A, "" after one pass.
        if (str0 == null || str0.Length == 0)
        {
          if (str1 != null && str1.Length > 0)
          {
            DeviceEntry.SdoListEntry[i].GetValueFrom(ServiceProvider, DeviceEntry.SdoListEntry[i + 1]);
            DeviceEntry.SdoListEntry[i + 1].ObjectID.SetValue(ServiceProvider, "");

            // When the move happened at the third-last entry of a list longer than five, the last
            // entry is removed, so the list shrinks by one but never drops below five entries.
            if (SdoRowCount > 5 && i == SdoRowCount - 3)                                                                                  // initially there are 5 list entries
            {
              ArrayVar Liste = ServiceProvider.GlobalVariables[DeviceEntry.SdoListEntry.Fullname] as ArrayVar;
              // The handler is detached while the last entry still exists, because its variable is
              // looked up by the entry's full name.
              ServiceProvider.GlobalVariables[DeviceEntry.SdoListEntry[DeviceEntry.SdoListEntry.GetCount(ServiceProvider) - 1].ObjectID.Fullname].AsyncValueChanged -= new EventHandler(SdoObjectID_AsyncValueChanged);
              Liste.RemoveAt(SdoRowCount - 1);
              emptyLines--;
            }
            rowMoved = true;
          }
        }

        // This applies only on the last pair. If the final entry is filled and nothing moved, a
        // new empty entry is appended so that one blank row stays available; for example, five
        // filled entries grow to six.
        if (!rowMoved && i == SdoRowCount - 2 && str1 != null && str1.Length > 0)
        {
          ArrayVar Liste = ServiceProvider.GlobalVariables[DeviceEntry.SdoListEntry.Fullname] as ArrayVar;

          Liste.AddNew();
          // New entries get the same ObjectID watch as the entries hooked in InitSP.
          ServiceProvider.GlobalVariables[DeviceEntry.SdoListEntry[DeviceEntry.SdoListEntry.GetCount(ServiceProvider) - 1].ObjectID.Fullname].AsyncValueChanged += new EventHandler(SdoObjectID_AsyncValueChanged);
          emptyLines++;

          for (int j = 1; j < this.sDGSdoList.Columns.Count; j++)
          {
            // With row 0 as the caption row, the appended entry's grid row equals the list count;
            // six entries put it at grid row 6.
            this.sDGSdoList[Liste.Count, j].VisualModel = (SourceGrid2.VisualModels.IVisualModel)((ICloneable)this.sDGSdoList[Liste.Count, j].VisualModel).Clone();
          }

          this.sDGSdoList[SdoRowCount, 1].Focus();
        }
        // This runs on every pass with the current empty count. With fewer than two rows the loop
        // body does not run, so this update is skipped.
        UpdateCellEditability(emptyLines);
      }
      #endregion
      #endregion


      // The width is reset first so that repeated refreshes subtract the scroll bar width only
      // once.
      tBStyleComment.Width = 300;

      // Above five rows, the grid's vertical scroll bar, found among its child controls by type
      // name, narrows the comment column by its width; if none is found, the width stays 300.
      if (SdoRowCount > 5)
      {
        int scrollBarWidth = 0;
        foreach (Control control in sDGSdoList.Controls)
        {
          var strType = control.GetType().ToString();
          if (strType == "System.Windows.Forms.VScrollBar")
          {
            scrollBarWidth = control.Size.Width;
            break;
          }
        }
        tBStyleComment.Width -= scrollBarWidth;
      }
    }

    /// <summary>
    /// Counts entries with a null or empty ObjectID and resets their Subindex, ObjectLength,
    /// ObjectValue and Comment to "0", 1, "0" and empty, so cleared rows carry no stale data.
    /// </summary>
    private int GetEmptyRows()
    {
      int countEmptyLines = 0;
      for (int i = 0; i < SdoRowCount; i++)
      {
        string objID = DeviceEntry.SdoListEntry[i].ObjectID.GetValue(ServiceProvider);
        if (objID == null || objID.Length == 0)
        {
          countEmptyLines++;
          DeviceEntry.SdoListEntry[i].Subindex.SetValue(ServiceProvider, "0");
          DeviceEntry.SdoListEntry[i].ObjectLength.SetValue(ServiceProvider, 1);
          DeviceEntry.SdoListEntry[i].ObjectValue.SetValue(ServiceProvider, "0");
          DeviceEntry.SdoListEntry[i].Comment.SetValue(ServiceProvider, string.Empty);
        }
      }
      return countEmptyLines;
    }
    #endregion

    bool refreshActive = false;
    private TextBoxColumnStyle tBStyleObjectID;
    private TextBoxColumnStyle tBStyleSubindex;
    private TextBoxColumnStyle tStyleValue;
    private TextBoxColumnStyle tBStyleComment;
    private SDataGrid sDGSdoList;


    /// <summary>
    /// The value has been changed.
    /// </summary>
    /// <param name="sender">The sender object.</param>
    /// <param name="e">The <see cref="EventArgs"/>.</param>
    void SdoObjectID_AsyncValueChanged(object sender, EventArgs e)
    {
      // Every ObjectID change arrives here, including the changes written by SortRows and
      // OnGridClick.
      RefreshList();
    }
  }
}
