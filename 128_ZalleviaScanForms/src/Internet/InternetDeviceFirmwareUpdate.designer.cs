using Zallevia.Scan.Interfaces;
using System;
using System.ComponentModel;
using System.Linq;

namespace Zallevia.Scan.Forms.Internet
{
  public class InternetDeviceFirmwareUpdate : BaseForm,
                                              Scan.Services.InternetUpdate.IInternetDeviceFirmwareUpdateGui,
                                              Scan.Interfaces.IDialogView,
                                              Scan.Interfaces.IView
  {
    private enum Columns
    {
      DeviceType,
      Favorite,
      State,
      FirmwareFile,
      Date,
      Progress,
    }

    private readonly System.Collections.Generic.List<Scan.IFileInformationBase> _failedFiles;

    private bool _downloadInProgress;

    private bool _updateInProgress;

    private bool _browseInProgress;

    private System.Windows.Forms.ToolTip tt;

    private readonly object _handleLock = new object();

    private bool _virginColumnRestore = true;

    private readonly string[] _keyColumns = new[]
                                            {
                                              "DeviceType",
                                              "Favorite",
                                              "State",
                                              "FirmwareFile",
                                              "ReleaseDate",
                                              "Progress"
                                            };

    private System.ComponentModel.IContainer components = null;

    public event System.EventHandler<System.EventArgs> DownloadFiles;

    public event System.EventHandler<System.EventArgs> UpdateCheck;

    public event Scan.Services.InternetUpdate.NotifyDeviceFavoriteHandler OnFavoriteChanged;

    public event System.EventHandler<Scan.Firmware.FirmwareInformationEventArgs> OnFirmwareFileBrowse;

    public System.Collections.Generic.List<string> FileExtensions { get; set; }

    public bool CheckOnOpen
    {
      get { return this.checkOnOpen.Checked; }
      set { this.checkOnOpen.Checked = value; }
    }

    protected bool GuiDisabled
    {
      get { return !this.cancelButton.Enabled; }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="InternetDeviceFirmwareUpdate" /> class.
    /// </summary>
    public InternetDeviceFirmwareUpdate(Scan.Interfaces.IModel model)
      : base(model)
    {
      this.InitializeComponent();
      this.FileExtensions = new System.Collections.Generic.List<string>();
      this.RecoverWindowSize();
      this.RestoreColumnWidth();
      this._failedFiles = new System.Collections.Generic.List<Scan.IFileInformationBase>();
      this.releaseNotes.BackColor = this.internetDeviceFirmwareList.BackColor;
      this.internetDeviceFirmwareList.AfterSelect += this.internetDeviceFirmwareList_AfterSelect;
      this.internetDeviceFirmwareList.FavoriteChanged += this.internetDeviceFirmwareList_FavoriteChanged;
      this.internetDeviceFirmwareList.MouseHoverChanged += this.internetDeviceFirmwareList_MouseHoverChanged;
      this.internetDeviceFirmwareList.MouseUp += this.InternetDeviceFirmwareList_MouseUp;
    }

    #region Buttons

    private void updateButton_Click(object sender, System.EventArgs e)
    {
      if (this.CheckForSomeProgress()) return;

      if (this.UpdateCheck != null)
        this.UpdateCheck(this, null);
    }

    private void browseButton_Click(object sender, System.EventArgs e)
    {
      if (this.CheckForSomeProgress()) return;

      var filterExtensions = new System.Collections.Generic.List<string>();
      foreach (var item in this.FileExtensions)
      {
        filterExtensions.Add("*." + item);
      }

      var extensionsCollection = string.Join(", ", filterExtensions.ToArray());
      var ofd = new System.Windows.Forms.OpenFileDialog
                {
                  InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal),
                  Filter = $"firmware files ({extensionsCollection})|{extensionsCollection.Replace(" ", "").Replace(",", ";")}",
                  FilterIndex = 2,
                  RestoreDirectory = true
                };
      var result = (Scan.Interfaces.DialogViewResult)ofd.ShowDialog(this);
      if (result == Scan.Interfaces.DialogViewResult.OK && this.OnFirmwareFileBrowse != null)
      {
        this.UpdateBrowsedRunning(true);

        var eventArgs  = new Scan.Firmware.FirmwareInformationEventArgs(ofd.FileName);
        this.OnFirmwareFileBrowse(this, eventArgs);
        if (eventArgs.Error)
        {
          this.UpdateBrowsedRunning(false);
          string msg = $"{((Common.Translation.TranslationTable)ServiceProvider.TransTable).Translate("FirmwareFileCouldNotBeAdded")}{System.Environment.NewLine}{eventArgs.ErrorMessage}";
          SystemInstances.MessageService.DisplayMessage(msg, ((Common.Translation.TranslationTable)ServiceProvider.TransTable).Translate("FirmwareRepository"),
                                                        Scan.Interfaces.MsgBoxButtons.OK,
                                                        Scan.Interfaces.MsgBoxIcon.Error);
        }
        else
        {
          SystemInstances.MessageService.DisplayMessage(((Common.Translation.TranslationTable)ServiceProvider.TransTable).Translate("FirmwareFileAdded", ofd.FileName, eventArgs.DeviceType?.HardwareTypeName),
                                                        ((Common.Translation.TranslationTable)ServiceProvider.TransTable).Translate("FirmwareRepository"),
                                                        Scan.Interfaces.MsgBoxButtons.OK,
                                                        Scan.Interfaces.MsgBoxIcon.Information);
        }
      }
    }
    #endregion

    private void SetFavoriteStateForAllDevices(bool isFavorite)
    {
      foreach (var deviceTypeNode in this.internetDeviceFirmwareList.Nodes)
      {
        var node = (InternetDeviceTypeNode)deviceTypeNode;
        node.IsFavorite = isFavorite;
        internetDeviceFirmwareList_FavoriteChanged(node.DeviceType, isFavorite);
      }

      this.internetDeviceFirmwareList.Refresh();
    }

    private void ShowContextMenuForState(TreeList.HitInfo hitInfo, System.Drawing.Point hitPoint)
    {
      var selectAllText = ((Common.Translation.TranslationTable) this.ServiceProvider.TransTable).Translate("SelectAll");
      var deSelectAllText = ((Common.Translation.TranslationTable) this.ServiceProvider.TransTable).Translate("DeSelectAll");
      TreeList.Node selectedNode = null;
      var focusedDeviceTypeNode = this.internetDeviceFirmwareList.FocusedNode as InternetDeviceTypeNode;
      var sufficientCountOfAvailableFiles = this.GetAvailableNodesForFirmwareFileDownload(null);
      var showMenu = hitInfo.HitType == TreeList.HitInfo.eHitType.kColumnHeader;
      if (hitInfo.HitType != TreeList.HitInfo.eHitType.kColumnHeader && focusedDeviceTypeNode != null)
      {
        selectedNode = this.internetDeviceFirmwareList.FocusedNode;
        selectAllText = ((Common.Translation.TranslationTable)ServiceProvider.TransTable).Translate("SelectAllWithParameters", focusedDeviceTypeNode.DeviceType.HardwareTypeName);
        deSelectAllText = ((Common.Translation.TranslationTable)ServiceProvider.TransTable).Translate("DeSelectAllWithParameters", focusedDeviceTypeNode.DeviceType.HardwareTypeName);
        sufficientCountOfAvailableFiles = this.GetAvailableNodesForFirmwareFileDownload(selectedNode);
        showMenu = true;
      }

      if (sufficientCountOfAvailableFiles.Count == 0) return;

      if (!showMenu) return;
      var mni1 = new System.Windows.Forms.MenuItem(selectAllText, (o, args) =>
                                                                  {
                                                                    var nodes = GetAvailableNodesForFirmwareFileDownload(selectedNode);

                                                                    foreach (var node in nodes)
                                                                    {
                                                                      node.Checked = true;
                                                                    }

                                                                    this.internetDeviceFirmwareList.Refresh();
                                                                  });

      var mni2 = new System.Windows.Forms.MenuItem(deSelectAllText, (o, args) =>
                                                                    {
                                                                      var nodes = GetAvailableNodesForFirmwareFileDownload(selectedNode);

                                                                      foreach (var node in nodes)
                                                                      {
                                                                        node.Checked = false;
                                                                      }

                                                                      this.internetDeviceFirmwareList.Refresh();
                                                                    });

      var contextMenu = new System.Windows.Forms.ContextMenu(new[] {mni1, mni2});
      contextMenu.Show(this.internetDeviceFirmwareList, hitPoint);
    }

    private void ShowContextMenuForFavorites(System.Drawing.Point hitPoint)
    {
      var mni1 = new System.Windows.Forms.MenuItem(((Common.Translation.TranslationTable) this.ServiceProvider.TransTable).Translate("SelectAll"), (o, args) =>
                                                                                                                                                  {
                                                                                                                                                    SetFavoriteStateForAllDevices(true);
                                                                                                                                                  }
      );

      var mni2 = new System.Windows.Forms.MenuItem(((Common.Translation.TranslationTable) this.ServiceProvider.TransTable).Translate("DeSelectAll"), (o, args) =>
                                                                                                                                                    {
                                                                                                                                                      SetFavoriteStateForAllDevices(false);
                                                                                                                                                    }
      );

      var contextMenu = new System.Windows.Forms.ContextMenu(new[] {mni1, mni2});
      contextMenu.Show(this.internetDeviceFirmwareList, hitPoint);
    }

    private void InternetDeviceFirmwareList_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      if (e.Button == System.Windows.Forms.MouseButtons.Right)
      {
        var hitPoint = new System.Drawing.Point(e.X, e.Y);
        var hitInfo = this.internetDeviceFirmwareList.CalcColumnHit(hitPoint);

        if (hitInfo.Column == this.internetDeviceFirmwareList.Columns[(int) Columns.Favorite])
        {
          if (hitInfo.HitType == TreeList.HitInfo.eHitType.kColumnHeader)
            ShowContextMenuForFavorites(hitPoint);
        }

        if (hitInfo.Column == this.internetDeviceFirmwareList.Columns[(int) Columns.State])
        {
          ShowContextMenuForState(hitInfo, hitPoint);
        }
      }
    }

    private string Translate(string text, object[] parameters = null)
    {
      if (parameters == null)
        return ((Common.Translation.TranslationTable)this.ServiceProvider.TransTable).Translate(text);

      return ((Common.Translation.TranslationTable)this.ServiceProvider.TransTable).Translate(text, parameters);
    }

    private void internetDeviceFirmwareList_MouseHoverChanged(int col, int row, object node)
    {
      if (this.tt != null)
        this.tt.Hide(this.internetDeviceFirmwareList);
      else
      {
        this.tt = new System.Windows.Forms.ToolTip();
      }

      string text = string.Empty;

      var firmwareFileNode = node as InternetDeviceFirmwareFileNode;
      var deviceTypeNode = node as InternetDeviceTypeNode;

      if (col == (int) Columns.State && deviceTypeNode != null)
      {
        switch (deviceTypeNode.State)
        {
          case 1:
            text = Translate("FirmwarefilesForDownloadAvailable");
            break;
          case 0:
            text = Translate("AllFilesSynchronized");
            break;
          default:
            text = string.Empty;
            break;
        }
      }
      else if (col == (int) Columns.State && firmwareFileNode != null)
      {
        switch (firmwareFileNode.State)
        {
          case 0:
            text = Translate("FileSynchronized");
            break;
          case 1:
            text = Translate(firmwareFileNode.Checked ? "FirmwareFileForDownloadSelected" : "FirmwareFileForDownloadUnSelected");
            break;
          case 6:
            text = Translate("FileNotSynchronized");
            break;
          default:
            text = string.Empty;
            break;
        }
      }

      if (!string.IsNullOrEmpty(text))
        this.tt.Show(text, this.internetDeviceFirmwareList);
    }

    private void internetDeviceFirmwareList_FavoriteChanged(Scan.IDeviceType deviceType, bool isFavorite)
    {
      if (this.OnFavoriteChanged != null)
        this.OnFavoriteChanged(deviceType, isFavorite);
    }

    private void internetDeviceFirmwareList_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
    {
      var firmwareFileNode = this.internetDeviceFirmwareList.FocusedNode as InternetDeviceFirmwareFileNode;
      if (firmwareFileNode == null)
      {
        this.releaseNotes.Text = Translate("Release notes");
      }
      else
      {
        var firmwareInformation = firmwareFileNode.FirmwareFileInfoFromControlFile ?? firmwareFileNode.FirmwareFile;
        var text = string.Empty;

        if (firmwareInformation != null)
        {
          text = firmwareInformation.GetLongReleaseDescription(((Common.Translation.TranslationTable) this.ServiceProvider.TransTable).CurrentLanguageName);

          var firmware = firmwareFileNode.FirmwareFile as Scan.Firmware.IFirmwareInformation;
          if (string.IsNullOrEmpty(text) && firmware != null)
          {
            text = !string.IsNullOrEmpty(firmware.LongReleaseNotes) ? firmware.LongReleaseNotes : "-";
          }
        }

        // strip CDATA markers from the release description
        this.releaseNotes.Text = !string.IsNullOrEmpty(text) ? text.Replace("<![CDATA[", "").Replace("]]>", "") : "-";
      }
    }

    private void TransTable_LanguageChanged(object sender, System.EventArgs e)
    {
      this.Text = Translate("FirmwareRepository");
      this.releaseNotes.Text = Translate("Release notes");
      this.TranslateColumns();
    }

    /// <summary>
    /// Gets or sets the service provider; a null value is ignored.
    /// </summary>
    /// <value>The service provider.</value>
    public override Zallevia.EditorSDK.IEditorServiceProvider ServiceProvider
    {
      get
      {
        return base.ServiceProvider;
      }

      set
      {
        if (value == null)
          return;

        if (base.ServiceProvider != null && base.ServiceProvider != value)
          (base.ServiceProvider.TransTable as Common.Translation.TranslationTable).LanguageChanged -= this.TransTable_LanguageChanged;

        base.ServiceProvider = value;

        Zallevia.EditorSDK.Forms.UserControl.SetServiceProvider(this, base.ServiceProvider);

        this.Text = ((Common.Translation.TranslationTable)base.ServiceProvider.TransTable).Translate("FirmwareRepository");
        this.releaseNotes.Text = ((Common.Translation.TranslationTable)base.ServiceProvider.TransTable).Translate("Release notes");

        (base.ServiceProvider.TransTable as Common.Translation.TranslationTable).LanguageChanged += this.TransTable_LanguageChanged;
        this.TranslateColumns();
      }
    }

    #region Internet update

    public void ShowDeviceItems(System.Collections.Generic.List<Scan.Services.InternetUpdate.InternetDeviceFirmwareUpdateManager.DeviceItem> deviceItems, bool finalized)
    {
      var newNodes = new System.Collections.Generic.List<InternetDeviceTypeNode>();
      deviceItems.Sort((x, y) => string.Compare(x.DeviceType.HardwareTypeName, y.DeviceType.HardwareTypeName, System.StringComparison.Ordinal));
      foreach (var deviceItem in deviceItems)
      {
        if (deviceItem.DeviceType.IsReserved)
          continue;

        var deviceTypeNode = new InternetDeviceTypeNode(deviceItem.DeviceType, deviceItem.IsFavorite, (int) deviceItem.UpdateState,
                                                        GetUpdateStatus(deviceItem.UpdateState));

        var exist = newNodes.Any(node => node.DeviceType.Guid.Equals(deviceTypeNode.DeviceType.Guid));

        // ignore, because already existing
        if (exist) continue;

        if (finalized && deviceItem.FirmwareFiles != null)
        {
          var children = new System.Collections.Generic.List<InternetDeviceFirmwareFileNode>();
          foreach (var onlineFile in deviceItem.FirmwareFiles.GetFirmwareFiles(Scan.Firmware.FileAvailability.Online))
          {
            onlineFile.File = System.IO.Path.GetFileName(onlineFile.File);
            children.Add(new InternetDeviceFirmwareFileNode(onlineFile, null, 1, null)
                         {
                           Checked = true,
                           ShowCheckBox = true
                         });
          }

          foreach (var localFile in deviceItem.FirmwareFiles.GetFirmwareFiles(Scan.Firmware.FileAvailability.Local))
          {
            var existingFirmwareInformation = Scan.Firmware.FirmwareRepository.GetExistingFirmwareInformationFromTheControlFile(deviceItem.DeviceType, localFile);
            localFile.File = System.IO.Path.GetFileName(localFile.File);
            children.Add(new InternetDeviceFirmwareFileNode(localFile, existingFirmwareInformation, 0, null)
                         {
                           ShowCheckBox = false
                         });
          }

          foreach (var localUpToDateFile in deviceItem.FirmwareFiles.GetFirmwareFiles(Scan.Firmware.FileAvailability.LocalUpToDate))
          {
            var existingFirmwareInformation = Scan.Firmware.FirmwareRepository.GetExistingFirmwareInformationFromTheControlFile(deviceItem.DeviceType, localUpToDateFile);
            localUpToDateFile.File = System.IO.Path.GetFileName(localUpToDateFile.File);

            var firmwareFileNode = deviceItem.Exception != null
                                     ? new InternetDeviceFirmwareFileNode(localUpToDateFile, existingFirmwareInformation, 2, null)
                                     : new InternetDeviceFirmwareFileNode(localUpToDateFile, existingFirmwareInformation, 6, GetUpdateStatus(Scan.Services.InternetUpdate.InternetDeviceFirmwareUpdateManager.UpdateState.Exclude));

            firmwareFileNode.ShowCheckBox = false;
            children.Add(firmwareFileNode);
          }

          foreach (var onlineNotRelevantFile in deviceItem.FirmwareFiles.GetFirmwareFiles(Scan.Firmware.FileAvailability.OnlineNotRelevant))
          {
            var existingFirmwareInformation = Scan.Firmware.FirmwareRepository.GetExistingFirmwareInformationFromTheControlFile(deviceItem.DeviceType, onlineNotRelevantFile);
            onlineNotRelevantFile.File = System.IO.Path.GetFileName(onlineNotRelevantFile.File);
            children.Add(new InternetDeviceFirmwareFileNode(onlineNotRelevantFile, existingFirmwareInformation, 5, null)
                         {
                           ShowCheckBox = false
                         });
          }

          children.Sort((x, y) => DateTime.Compare(y.FirmwareFile.ReleaseDate, x.FirmwareFile.ReleaseDate));

          foreach (var child in children)
            deviceTypeNode.Nodes.Add(child);
        }

        if (deviceItem.UpdateState == Scan.Services.InternetUpdate.InternetDeviceFirmwareUpdateManager.UpdateState.Update)
          deviceTypeNode.Expand();

        newNodes.Add(deviceTypeNode);
      }

      lock (this._handleLock)
      {
        if (this.InvokeRequired)
          this.BeginInvoke((System.Windows.Forms.MethodInvoker) (() => UpdateList(newNodes)));
        else
          UpdateList(newNodes);
      }
    }

    private void UpdateList(System.Collections.Generic.List<InternetDeviceTypeNode> nodes)
    {
      // retain expanded state
      foreach (var deviceTypeNode in nodes)
      {
        if (deviceTypeNode.Expanded)
          continue;

        foreach (var node in this.internetDeviceFirmwareList.Nodes)
        {
          if (deviceTypeNode.DeviceType != ((InternetDeviceTypeNode)node).DeviceType)
            continue;

          deviceTypeNode.Expanded = ((InternetDeviceTypeNode)node).Expanded;
          break;
        }
      }

      this.internetDeviceFirmwareList.Nodes.Clear();
      foreach (var node in nodes)
        this.internetDeviceFirmwareList.Nodes.Add(node);

      this.UpdateBrowsedRunning(false);
    }

    protected override void CreateHandle()
    {
      lock (this._handleLock)
      {
        base.CreateHandle();
      }
    }

    private System.Collections.Generic.List<InternetDeviceFirmwareFileNode> GetAvailableNodesForFirmwareFileDownload(TreeList.Node selectedNode)
    {
      var retval = new System.Collections.Generic.List<InternetDeviceFirmwareFileNode>();
      foreach (TreeList.Node node in this.internetDeviceFirmwareList.Nodes)
      {
        if (selectedNode == null || selectedNode == node)
        {
          foreach (var subNode in node.Nodes)
          {
            var typedNode = subNode as InternetDeviceFirmwareFileNode;
            if (typedNode != null && typedNode.State == 1)
              retval.Add(typedNode);
          }
        }
      }

      return retval;
    }

    public System.Collections.Generic.List<Scan.IFileInformationBase> GetCheckedFirmwareFiles()
    {
      var retval = new System.Collections.Generic.List<Scan.IFileInformationBase>();
      foreach (TreeList.Node parentNode in this.internetDeviceFirmwareList.Nodes)
      {
        foreach (TreeList.Node node in parentNode.Nodes)
        {
          var nodeAsFile = node as InternetDeviceFirmwareFileNode;
          var nodeAsDevice = node.Parent as InternetDeviceTypeNode;
          if (nodeAsFile != null && nodeAsFile.Checked && nodeAsDevice != null && nodeAsDevice.IsFavorite)
            retval.Add(nodeAsFile.FirmwareFile);
        }
      }

      return retval;
    }

    public void SetFileDownloadProgress(Scan.IFileInformationBase firmwareFile, double progress)
    {
      foreach (TreeList.Node parentNode in this.internetDeviceFirmwareList.Nodes)
      {
        foreach (var node in parentNode.Nodes)
        {
          var nodeAsFile = node as InternetDeviceFirmwareFileNode;
          if (nodeAsFile != null && nodeAsFile.FirmwareFile == firmwareFile)
          {
            nodeAsFile.Progress = progress;
            this.internetDeviceFirmwareList.Invalidate();
            return;
          }
        }
      }
    }

    public string GetUpdateStatus(Scan.Services.InternetUpdate.InternetDeviceFirmwareUpdateManager.UpdateState state)
    {
      if (state == Scan.Services.InternetUpdate.InternetDeviceFirmwareUpdateManager.UpdateState.Update) return "  ☁";
      if (state == Scan.Services.InternetUpdate.InternetDeviceFirmwareUpdateManager.UpdateState.UpToDate) return "  ✔";
      if (state == Scan.Services.InternetUpdate.InternetDeviceFirmwareUpdateManager.UpdateState.Failed) return "  ☓";
      if (state == Scan.Services.InternetUpdate.InternetDeviceFirmwareUpdateManager.UpdateState.Exclude) return "  ☰";
      return string.Empty;
    }

    public void SetFileDownloadStarted()
    {
      this._downloadInProgress = true;
    }

    public void SetFileDownloadFinished(Scan.IFileInformationBase firmwareFile, bool succeded, bool finishedAll)
    {
      if (!succeded)
        this._failedFiles.Add(firmwareFile);

      if (finishedAll)
      {
        if (this.InvokeRequired)
          this.Invoke((System.Windows.Forms.MethodInvoker) this.DownloadFinished);
        else
          this.DownloadFinished();
      }
    }

    public Scan.Interfaces.DialogViewResult ShowDialog(object owner)
    {
      var res = Scan.Interfaces.DialogViewResult.OK;
      if (this.InvokeRequired)
        this.Invoke((System.Windows.Forms.MethodInvoker) (() => { res = base.ShowDialog((System.Windows.Forms.IWin32Window)owner); }));
      else
        res = base.ShowDialog((System.Windows.Forms.IWin32Window)owner);

      return res;
    }

    public void UpdateCheckRunning(bool running)
    {
      if (this.InvokeRequired)
      {
        this.Invoke((System.Windows.Forms.MethodInvoker) (() => UpdateCheckRunning(running)));
        return;
      }

      this.updateButton.Image = running ? Scan.Forms.Properties.Resources.UpdateProgress : null;
      this._updateInProgress = running;
      this.internetDeviceFirmwareList.Enabled = !running;
    }

    private void UpdateBrowsedRunning(bool running)
    {
      if (this.InvokeRequired)
      {
        this.Invoke((System.Windows.Forms.MethodInvoker) (() => UpdateBrowsedRunning(running)));
        return;
      }

      this.browseButton.Image = running ? Scan.Forms.Properties.Resources.UpdateProgress : null;
      this._browseInProgress = running;
    }

    public void DisposeDialog()
    {
      //unregister some event handlers for created controls
      this.internetDeviceFirmwareList.AfterSelect -= this.internetDeviceFirmwareList_AfterSelect;
      this.internetDeviceFirmwareList.FavoriteChanged -= this.internetDeviceFirmwareList_FavoriteChanged;
      this.internetDeviceFirmwareList.MouseHoverChanged -= this.internetDeviceFirmwareList_MouseHoverChanged;
      this.internetDeviceFirmwareList.MouseUp -= this.InternetDeviceFirmwareList_MouseUp;

      Dispose();
    }

    /// <summary>
    /// Check for some activity in this class and inform the user
    /// </summary>
    private bool CheckForSomeProgress()
    {
      if (this._downloadInProgress)
      {
        SystemInstances.MessageService.DisplayMessage(Translate("Download is in progress!"), Translate("FirmwareRepository"), Scan.Interfaces.MsgBoxButtons.OK, Scan.Interfaces.MsgBoxIcon.Warning);
        return true;
      }

      if (this._updateInProgress)
      {
        SystemInstances.MessageService.DisplayMessage(Translate("Update is running!"), Translate("FirmwareRepository"), Scan.Interfaces.MsgBoxButtons.OK, Scan.Interfaces.MsgBoxIcon.Warning);
        return true;
      }

      if (this._browseInProgress)
      {
        SystemInstances.MessageService.DisplayMessage(Translate("Update is running!"), Translate("FirmwareRepository"), Scan.Interfaces.MsgBoxButtons.OK, Scan.Interfaces.MsgBoxIcon.Warning);
        return true;
      }

      return false;
    }

    private void RestoreColumnWidth()
    {
      for (var i = 0; i < this.internetDeviceFirmwareList.Columns.Count - 1; i++)
      {
        var key = this.Name + "." + this._keyColumns[i];
        
        if (!Sys.Persistance.Settings.Contains(key))
          Sys.Persistance.Settings.Add(new Sys.Persistance.Setting(key, typeof (int)) {DefaultValue = this.internetDeviceFirmwareList.Columns[i].Width});
        var column = this.internetDeviceFirmwareList.Columns[i];
        column.Width = Sys.Persistance.Settings.Get(key).GetIntValue();
      }

      this.internetDeviceFirmwareList.Columns.RecalcVisibleColumsRect();
    }

    private void StoreColumnWidth()
    {
      for (var i = 0; i < this.internetDeviceFirmwareList.Columns.Count - 1; i++)
      {
        var key = this.Name + "." + this._keyColumns[i];
        Sys.Persistance.Settings.Get(key).SetValue(this.internetDeviceFirmwareList.Columns[i].Width);
      }
    }

    private void TranslateColumns()
    {
      for (var i = 0; i < this.internetDeviceFirmwareList.Columns.Count; i++)
      {
        this.internetDeviceFirmwareList.Columns[i].Caption = Translate(this._keyColumns[i]);
      }
    }

    #endregion

    private void DownloadFinished()
    {
      this.EnableGui(true);
      this.Invalidate(true);
      if (this._failedFiles.Count != 0)
      {
        SystemInstances.MessageService.DisplayMessage(((Common.Translation.TranslationTable)ServiceProvider.TransTable).Translate("An error occured while downloading new firmware files."),
                                                      ((Common.Translation.TranslationTable)ServiceProvider.TransTable).Translate("Internet update"),
                                                      Scan.Interfaces.MsgBoxButtons.OK,
                                                      Scan.Interfaces.MsgBoxIcon.Warning);
      }

      this._downloadInProgress = false;
    }

    private void EnableGui(bool enable)
    {
      foreach (TreeList.Node deviceTypeNode in this.internetDeviceFirmwareList.Nodes)
      {
        foreach (var child in deviceTypeNode.Nodes)
        {
          var nodeAsFile = child as InternetDeviceFirmwareFileNode;
          if (nodeAsFile != null)
            nodeAsFile.Enabled = enable;
        }
      }
    }

    private void DownloadClick(object sender, System.EventArgs e)
    {
      if (GetCheckedFirmwareFiles().Count == 0)
      {
        SystemInstances.MessageService.DisplayMessage(((Common.Translation.TranslationTable)ServiceProvider.TransTable).Translate("No firmware files selected to download!"),
                                                      ((Common.Translation.TranslationTable)ServiceProvider.TransTable).Translate("FirmwareRepository"),
                                                      Scan.Interfaces.MsgBoxButtons.OK,
                                                      Scan.Interfaces.MsgBoxIcon.Information);
      }
      else if (this._downloadInProgress)
      {
        SystemInstances.MessageService.DisplayMessage(((Common.Translation.TranslationTable)ServiceProvider.TransTable).Translate("Download is in progress!"),
                                                      ((Common.Translation.TranslationTable)ServiceProvider.TransTable).Translate("FirmwareRepository"),
                                                      Scan.Interfaces.MsgBoxButtons.OK,
                                                      Scan.Interfaces.MsgBoxIcon.Information);
      }
      else if (this._updateInProgress)
      {
        SystemInstances.MessageService.DisplayMessage(((Common.Translation.TranslationTable)ServiceProvider.TransTable).Translate("Update is running!"),
                                                      ((Common.Translation.TranslationTable)ServiceProvider.TransTable).Translate("FirmwareRepository"),
                                                      Scan.Interfaces.MsgBoxButtons.OK,
                                                      Scan.Interfaces.MsgBoxIcon.Information);
      }
      else
      {
        if (this.DownloadFiles != null)
        {
          this._failedFiles.Clear();
          EnableGui(GetCheckedFirmwareFiles().Count == 0);
          this.DownloadFiles(this, e);
        }
      }
    }

    protected override void OnActivated(System.EventArgs e)
    {
      base.OnActivated(e);
      if (!this._virginColumnRestore) return;
      UpdateCheckRunning(this._updateInProgress);
      this._virginColumnRestore = false;
      this.RestoreColumnWidth();
    }

    protected override void OnClosing(CancelEventArgs e)
    {
      this.StoreColumnWidth();
      base.OnClosing(e);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && base.ServiceProvider != null)
        (base.ServiceProvider.TransTable as Common.Translation.TranslationTable).LanguageChanged -= this.TransTable_LanguageChanged;
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      var deviceTypeColumn = new Zallevia.Scan.Forms.TreeList.TreeListColumn("deviceTypeColumn", "DeviceType");
      var favColumn = new Zallevia.Scan.Forms.TreeList.TreeListColumn("FavColumn", "Favorite");
      var stateColumn = new Zallevia.Scan.Forms.TreeList.TreeListColumn("stateColumn", "State");
      var firmwareFileColumn = new Zallevia.Scan.Forms.TreeList.TreeListColumn("firmwareFileColumn", "FirmwareFile");
      var releaseDateColumn = new Zallevia.Scan.Forms.TreeList.TreeListColumn("releaseDateColumn", "ReleaseDate");
      var progressColumn = new Zallevia.Scan.Forms.TreeList.TreeListColumn("progressColumn", "Progress");
      var resources = new System.ComponentModel.ComponentResourceManager(typeof(InternetDeviceFirmwareUpdate));
      this.downloadButton = new Zallevia.EditorSDK.Forms.Button();
      this.buttonPanel = new System.Windows.Forms.Panel();
      this.checkOnOpen = new Zallevia.EditorSDK.Forms.CheckBox();
      this.browseButton = new Zallevia.EditorSDK.Forms.Button();
      this.updateButton = new Zallevia.EditorSDK.Forms.Button();
      this.cancelButton = new Zallevia.EditorSDK.Forms.Button();
      this.splitContainer = new System.Windows.Forms.SplitContainer();
      this.internetDeviceFirmwareList = new Zallevia.Scan.Forms.TreeList.TreeListView();
      this.stateImageList = new System.Windows.Forms.ImageList(this.components);
      this.releaseNotes = new System.Windows.Forms.RichTextBox();
      this.buttonPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
      this.splitContainer.Panel1.SuspendLayout();
      this.splitContainer.Panel2.SuspendLayout();
      this.splitContainer.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.internetDeviceFirmwareList)).BeginInit();
      this.SuspendLayout();
      // 
      // downloadButton
      // 
      this.downloadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.downloadButton.Command = null;
      this.downloadButton.Location = new System.Drawing.Point(1117, 2);
      this.downloadButton.Margin = new System.Windows.Forms.Padding(4);
      this.downloadButton.MouseDownCommand = null;
      this.downloadButton.MouseUpCommand = null;
      this.downloadButton.Name = "downloadButton";
      this.downloadButton.Size = new System.Drawing.Size(120, 28);
      this.downloadButton.TabIndex = 3;
      this.downloadButton.Text = "Download";
      this.downloadButton.TranslationKey = "Download";
      this.downloadButton.UseVisualStyleBackColor = true;
      this.downloadButton.Click += new System.EventHandler(this.DownloadClick);
      // 
      // buttonPanel
      // 
      this.buttonPanel.Controls.Add(this.checkOnOpen);
      this.buttonPanel.Controls.Add(this.browseButton);
      this.buttonPanel.Controls.Add(this.updateButton);
      this.buttonPanel.Controls.Add(this.cancelButton);
      this.buttonPanel.Controls.Add(this.downloadButton);
      this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.buttonPanel.Location = new System.Drawing.Point(0, 503);
      this.buttonPanel.Margin = new System.Windows.Forms.Padding(4);
      this.buttonPanel.Name = "buttonPanel";
      this.buttonPanel.Size = new System.Drawing.Size(1355, 34);
      this.buttonPanel.TabIndex = 5;
      // 
      // checkOnOpen
      // 
      this.checkOnOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.checkOnOpen.AutoSize = true;
      this.checkOnOpen.CheckedVarLink = null;
      this.checkOnOpen.Location = new System.Drawing.Point(367, 7);
      this.checkOnOpen.Margin = new System.Windows.Forms.Padding(4);
      this.checkOnOpen.Name = "checkOnOpen";
      this.checkOnOpen.Size = new System.Drawing.Size(153, 22);
      this.checkOnOpen.TabIndex = 2;
      this.checkOnOpen.Text = "Check on dialog open";
      this.checkOnOpen.TranslationKey = "CheckOnDialogOpen";
      this.checkOnOpen.UseVisualStyleBackColor = true;
      // 
      // browseButton
      // 
      this.browseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.browseButton.Command = null;
      this.browseButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.browseButton.Location = new System.Drawing.Point(185, 2);
      this.browseButton.Margin = new System.Windows.Forms.Padding(4);
      this.browseButton.MouseDownCommand = null;
      this.browseButton.MouseUpCommand = null;
      this.browseButton.Name = "browseButton";
      this.browseButton.Size = new System.Drawing.Size(173, 28);
      this.browseButton.TabIndex = 1;
      this.browseButton.Text = "Browse ...";
      this.browseButton.TranslationKey = "Browse";
      this.browseButton.UseVisualStyleBackColor = true;
      this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
      // 
      // updateButton
      // 
      this.updateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.updateButton.Command = null;
      this.updateButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.updateButton.Location = new System.Drawing.Point(4, 2);
      this.updateButton.Margin = new System.Windows.Forms.Padding(4);
      this.updateButton.MouseDownCommand = null;
      this.updateButton.MouseUpCommand = null;
      this.updateButton.Name = "updateButton";
      this.updateButton.Size = new System.Drawing.Size(173, 28);
      this.updateButton.TabIndex = 0;
      this.updateButton.Text = "Check for updates";
      this.updateButton.TranslationKey = "Check for updates";
      this.updateButton.UseVisualStyleBackColor = true;
      this.updateButton.Click += new System.EventHandler(this.updateButton_Click);
      // 
      // cancelButton
      // 
      this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.cancelButton.Command = null;
      this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cancelButton.Location = new System.Drawing.Point(1245, 2);
      this.cancelButton.Margin = new System.Windows.Forms.Padding(4);
      this.cancelButton.MouseDownCommand = null;
      this.cancelButton.MouseUpCommand = null;
      this.cancelButton.Name = "cancelButton";
      this.cancelButton.Size = new System.Drawing.Size(100, 28);
      this.cancelButton.TabIndex = 4;
      this.cancelButton.Text = "Close";
      this.cancelButton.TranslationKey = "Close";
      this.cancelButton.UseVisualStyleBackColor = true;
      // 
      // splitContainer
      // 
      this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer.Location = new System.Drawing.Point(0, 0);
      this.splitContainer.Margin = new System.Windows.Forms.Padding(4);
      this.splitContainer.Name = "splitContainer";
      // 
      // splitContainer.Panel1
      // 
      this.splitContainer.Panel1.Controls.Add(this.internetDeviceFirmwareList);
      // 
      // splitContainer.Panel2
      // 
      this.splitContainer.Panel2.Controls.Add(this.releaseNotes);
      this.splitContainer.Size = new System.Drawing.Size(1355, 503);
      this.splitContainer.SplitterDistance = 1050;
      this.splitContainer.SplitterWidth = 5;
      this.splitContainer.TabIndex = 6;
      // 
      // deviceTypeColumn
      // 
      deviceTypeColumn.AutoSizeMinSize = 0;
      deviceTypeColumn.Width = 113;
      // 
      // favColumn
      // 
      favColumn.AutoSizeMinSize = 0;
      favColumn.Width = 50;
      // 
      // stateColumn
      // 
      stateColumn.AutoSizeMinSize = 0;
      stateColumn.CellFormat.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
      stateColumn.Width = 150;
      // 
      // firmwareFileColumn
      // 
      firmwareFileColumn.AutoSizeMinSize = 0;
      firmwareFileColumn.Width = 50;
      // 
      // releaseDateColumn
      // 
      releaseDateColumn.AutoSizeMinSize = 0;
      releaseDateColumn.Width = 100;
      // 
      // progressColumn
      // 
      progressColumn.AutoSize = true;
      progressColumn.AutoSizeMinSize = 0;
      progressColumn.Width = 100;
      // 
      // internetDeviceFirmwareList
      // 
      this.internetDeviceFirmwareList.Columns.AddRange(new Zallevia.Scan.Forms.TreeList.TreeListColumn[] {
            deviceTypeColumn,
            favColumn,
            stateColumn,
            firmwareFileColumn,
            releaseDateColumn,
            progressColumn});
      this.internetDeviceFirmwareList.Cursor = System.Windows.Forms.Cursors.Arrow;
      this.internetDeviceFirmwareList.Dock = System.Windows.Forms.DockStyle.Fill;
      this.internetDeviceFirmwareList.Images = this.stateImageList;
      this.internetDeviceFirmwareList.Location = new System.Drawing.Point(0, 0);
      this.internetDeviceFirmwareList.Margin = new System.Windows.Forms.Padding(4);
      this.internetDeviceFirmwareList.MultiSelect = false;
      this.internetDeviceFirmwareList.Name = "internetDeviceFirmwareList";
      this.internetDeviceFirmwareList.Size = new System.Drawing.Size(1050, 503);
      this.internetDeviceFirmwareList.TabIndex = 4;
      this.internetDeviceFirmwareList.Text = "internetDeviceFirmwareList";
      // 
      // stateImageList
      // 
      this.stateImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("stateImageList.ImageStream")));
      this.stateImageList.TransparentColor = System.Drawing.Color.Transparent;
      this.stateImageList.Images.SetKeyName(0, "Ok_16x16.png");
      this.stateImageList.Images.SetKeyName(1, "About_16x16.png");
      this.stateImageList.Images.SetKeyName(2, "Failed_16x16.png");
      this.stateImageList.Images.SetKeyName(3, "Down_16x16.png");
      this.stateImageList.Images.SetKeyName(4, "WarningOrange_16x16.png");
      this.stateImageList.Images.SetKeyName(5, "CircleGrey.png");
      this.stateImageList.Images.SetKeyName(6, "OrangeCheck_16x16.png");
      // 
      // releaseNotes
      // 
      this.releaseNotes.Dock = System.Windows.Forms.DockStyle.Fill;
      this.releaseNotes.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.releaseNotes.Location = new System.Drawing.Point(0, 0);
      this.releaseNotes.Margin = new System.Windows.Forms.Padding(4);
      this.releaseNotes.Name = "releaseNotes";
      this.releaseNotes.ReadOnly = true;
      this.releaseNotes.Size = new System.Drawing.Size(300, 503);
      this.releaseNotes.TabIndex = 5;
      this.releaseNotes.Text = "";
      // 
      // InternetDeviceFirmwareUpdate
      // 
      this.AcceptButton = this.cancelButton;
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.cancelButton;
      this.ClientSize = new System.Drawing.Size(1355, 537);
      this.Controls.Add(this.splitContainer);
      this.Controls.Add(this.buttonPanel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Margin = new System.Windows.Forms.Padding(5);
      this.MinimumSize = new System.Drawing.Size(794, 359);
      this.Name = "InternetDeviceFirmwareUpdate";
      this.Text = "FirmwareRepository";
      this.buttonPanel.ResumeLayout(false);
      this.splitContainer.Panel1.ResumeLayout(false);
      this.splitContainer.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
      this.splitContainer.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.internetDeviceFirmwareList)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private Zallevia.EditorSDK.Forms.Button downloadButton;
    private System.Windows.Forms.Panel buttonPanel;
    private Zallevia.EditorSDK.Forms.Button cancelButton;
    private Zallevia.Scan.Forms.TreeList.TreeListView internetDeviceFirmwareList;
    private System.Windows.Forms.SplitContainer splitContainer;
    private System.Windows.Forms.RichTextBox releaseNotes;
    private System.Windows.Forms.ImageList stateImageList;
    private Zallevia.EditorSDK.Forms.Button browseButton;
    private Zallevia.EditorSDK.Forms.Button updateButton;
    private Zallevia.EditorSDK.Forms.CheckBox checkOnOpen;

    #region IDialogView and IView

    void Zallevia.Scan.Interfaces.IDialogView.Close() => base.Close();

    event EventHandler Zallevia.Scan.Interfaces.IDialogView.Closed
    {
      add { this.Closed += value; }
      remove { this.Closed -= value; }
    }

    bool Zallevia.Scan.Interfaces.IView.Enabled
    {
      get => base.Enabled;
      set => base.Enabled = value;
    }

    #endregion
  }
}
