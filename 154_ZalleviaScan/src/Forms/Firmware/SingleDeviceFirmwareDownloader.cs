/*
 * Runs a firmware download dialog for a single device, built from docked panels: a main download
 * panel plus log, device-info and firmware-file-info panels. Initialize creates the main panel,
 * restores the saved docking layout or falls back to a default arrangement, and wires the panel's
 * button, selection and drag-drop events to handlers here. A one-shot timer started on first
 * activation calls OnInitialized on the UI thread. The base-class hook overrides turn connection
 * and download progress into panel progress states, button enabling, status text and log lines.
 * Connection state is queried through the IsConnected event, and the connect button raises
 * Connect.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Zallevia.Scan;
using Zallevia.Scan.Forms.Firmware.Panels;
using WeifenLuo.WinFormsUI.Docking;
using Threading = System.Threading;
using Zallevia.Scan.Firmware;
using Zallevia.EditorSDK.Forms;
namespace Zallevia.Scan.Forms.Firmware
{
  using Zallevia.Scan;
  public partial class SingleDeviceFirmwareDownloader : FirmwareDownloaderBase, ISingleDeviceFirmwareDownloaderGui
  {
    /// <summary>
    /// Used by LoadLayout in Initialize and by SaveLayout in Dispose, so the docking arrangement
    /// carries over between openings of the dialog.
    /// </summary>
    private const string LayoutFile = "singleFwDownloadLayout.xml";
    /// <summary>
    /// When true, the connect button is hidden. Only the three-argument constructor sets it, so the
    /// other constructors leave the button visible.
    /// </summary>
    private readonly bool _connect;
    /// <summary>
    /// One-shot timer created on first activation and released in Dispose.
    /// </summary>
    private Threading.Timer timer;

    private SingleDeviceFirmwareDownloadPanel mainPanel;
    /// <summary>
    /// Last action text written to the log, used to suppress consecutive duplicate log lines.
    /// </summary>
    private string lastAction;
    private Zallevia.EditorSDK.IEditorServiceProvider serviceProvider;

    protected SingleDeviceFirmwareDownloader()
    {
      InitializeComponent();
      // A null provider makes Initialize skip SetServiceProvider.
      Initialize(null);
    }
    public SingleDeviceFirmwareDownloader(IDeviceType deviceType, Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, bool connect)
      : base(serviceProvider)
    {
      InitializeComponent();
      // Must be assigned before Initialize, which reads it to set ConnectButtonVisible.
      _connect = connect;
      Initialize(serviceProvider);
      this.serviceProvider = serviceProvider;
    }

    public SingleDeviceFirmwareDownloader(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider)
      : base(serviceProvider)
    {
      InitializeComponent();
      Initialize(serviceProvider);
      this.serviceProvider = serviceProvider;
    }

    private void Initialize(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider)
    {
      // Closing the dialog without an explicit result therefore reports Cancel.
      DialogResult = DialogResult.Cancel;
      RecoverWindowSize();

      // Created before LoadLayout because the deserialization callback below has to hand back this
      // instance.
      mainPanel = new SingleDeviceFirmwareDownloadPanel {ConnectButtonVisible = !_connect};

			// The callback maps each persisted type name to the existing panel instance and
			// returns null for unknown names. If LoadLayout returns false, the three tool panels
			// are auto-hidden at the bottom and the main panel becomes the document.
			if(!dockPanelBase.LoadLayout(LayoutFile, delegate(string persistString)
			  {
			    if(persistString == typeof(LogPanel).ToString())
			    {
			      return logPanel;
			    }
			    if(persistString == typeof(DeviceInfoPanel).ToString())
			    {
			      return deviceInfoPanel;
			    }
			    if(persistString == typeof(FirmwareFileInfoPanel).ToString())
			    {
			      return firmwareFileInfoPanel;
			    }
			    if(persistString == typeof(SingleDeviceFirmwareDownloadPanel).ToString())
			    {
			      return mainPanel;
			    }
			    return null;
			  }))
			{
				logPanel.Show(dockPanelBase, DockState.DockBottomAutoHide);
				deviceInfoPanel.Show(dockPanelBase, DockState.DockBottomAutoHide);
				firmwareFileInfoPanel.Show(dockPanelBase, DockState.DockBottomAutoHide);
				mainPanel.Show(dockPanelBase, DockState.Document);
			}
						
			// A saved layout may restore tool panels as hidden, so each one is shown again to keep
			// it reachable. The main panel is not rechecked here.
			if(logPanel.IsHidden)
				logPanel.Show(dockPanelBase, DockState.DockBottomAutoHide);
			if(deviceInfoPanel.IsHidden)
				deviceInfoPanel.Show(dockPanelBase, DockState.DockBottomAutoHide);
			if(firmwareFileInfoPanel.IsHidden)
				firmwareFileInfoPanel.Show(dockPanelBase, DockState.DockBottomAutoHide);
      

      // Each subscription here has a matching unsubscription in Dispose.
      mainPanel.OnFirmwareFileSelectionChanged += MainPanelOnFirmwareFileSelectionChanged;
      mainPanel.OnFirmwareFileSelectionClicked += MainPanelOnFirmwareFileSelectionClicked;
      mainPanel.OnConnectClicked += MainPanelOnConnectClicked;
      mainPanel.OnDownloadClicked += MainPanelOnMainClicked;

      mainPanel.OnFileDragDrop += MainPanelOnFileDragDrop;
      mainPanel.OnFileDragEnter += MainPanelOnFileDragEnter;

      

      if(serviceProvider != null)
      {
        this.SetServiceProvider(serviceProvider);
      }
    }

    protected override void OnActivated(EventArgs e)
    {
      base.OnActivated(e);
      // The flag limits timer creation to the first activation. A 250 ms due time with period -1
      // fires the callback exactly once.
      if (!VirginActivated)
      {
        VirginActivated = true;
        timer = new Threading.Timer(OnInitializedTimerProc, null, 250, -1);
      }
    }

    


    #region File drag & drop
    private void MainPanelOnFileDragEnter(object sender, DragEventArgs e)
    {      
      // Copy is offered only for file-drop data from which GetDragDropFirmwareFile yields a
      // non-empty name; anything else is refused.
      if (e.Data.GetDataPresent(DataFormats.FileDrop) && GetDragDropFirmwareFile(e) != string.Empty)
        e.Effect = DragDropEffects.Copy;
      else
        e.Effect = DragDropEffects.None;
    }

    private void MainPanelOnFileDragDrop(object sender, DragEventArgs e)
    {
      // A dropped file is loaded and then added as a firmware entry, with the wait cursor shown
      // during both steps.
      var file = GetDragDropFirmwareFile(e);

      if (!string.IsNullOrEmpty(file))
      {
        Cursor.Current = Cursors.WaitCursor;
        FirmwareInformationEventArgs firmwareInfo = OnLoadFirmwareFile(file);
        OnAddFirmware(firmwareInfo);
        Cursor.Current = Cursors.Default;
      }
    }
    #endregion

    #region Disposal
    protected override void Dispose(bool disposing)
    {
      // The layout is saved and handlers are detached whether or not disposing is true; only the
      // timer and components are released conditionally.
      dockPanelBase.SaveLayout(LayoutFile);

      mainPanel.OnFirmwareFileSelectionChanged -= MainPanelOnFirmwareFileSelectionChanged;
      mainPanel.OnFirmwareFileSelectionClicked -= MainPanelOnFirmwareFileSelectionClicked;
      mainPanel.OnConnectClicked -= MainPanelOnConnectClicked;
      mainPanel.OnDownloadClicked -= MainPanelOnMainClicked;

      mainPanel.OnFileDragDrop -= MainPanelOnFileDragDrop;
      mainPanel.OnFileDragEnter -= MainPanelOnFileDragEnter;

      if (disposing)
      {
        if (timer != null)
          timer.Dispose();
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }
    #endregion
    /// <summary>
    /// Timer callbacks run on a thread-pool thread, so OnInitialized is marshalled synchronously
    /// onto the UI thread.
    /// </summary>
    private void OnInitializedTimerProc(object state)
    {
      if (InvokeRequired)
        Invoke(new MethodInvoker(OnInitialized));
      else
        OnInitialized();
    }

    /// <summary>
    /// Null or empty text is ignored, leaving the previous status visible.
    /// </summary>
    private void SetProgressStatusText(string text)
    {
      if (!string.IsNullOrEmpty(text))
      {        
        mainPanel.SetProgressStatusText(text);
      }
    }
    
    /// <summary>
    /// Panel update exceptions go only to debug output. The finally block always queues a repaint
    /// through BeginInvoke unless the form is already disposed.
    /// </summary>
    private void UpdateProgressBars(double progress, double subProgress)
    {
      try
      {
        mainPanel.UpdateProgressBars(progress, subProgress);
      }
      catch (Exception e)
      {
        Debug.WriteLine(e);
      }
      finally
      {
        if (! IsDisposed )
          this.BeginInvoke(new MethodInvoker(this.Update));
      }
    }

    /// <summary>
    /// Enables the download button only when connected and, if the connect button is visible,
    /// enables it as the inverse. For example, connected = true gives download enabled, connect
    /// disabled and the translated "ConnectedToDevice" status.
    /// </summary>
    private void SetDeviceConnectionState(bool connected)
    {
      mainPanel.DownloadButtonEnabled = connected;
      if (mainPanel.ConnectButtonVisible)
        mainPanel.ConnectButtonEnabled = !connected;
      

      mainPanel.SetProgressStatusText(connected
        ? ServiceProvider.TransTable.Translate("ConnectedToDevice")
        : ServiceProvider.TransTable.Translate("NotConnectedWithDevice"));      
      Update();
    }

    #region Events
    /// <summary>
    /// Starts a download of the file held in SelectedInfo.
    /// </summary>
    private void MainPanelOnFirmwareFileSelectionClicked(object sender, EventArgs e)
    {
      OnDownloadFirmware(new FirmwareInformationEventArgs(SelectedInfo.File));
    }

    /// <summary>
    /// With no selection or an empty file name, a translated message box is shown instead of
    /// starting a download.
    /// </summary>
    private void MainPanelOnMainClicked(object sender, EventArgs e)
    {
      if (SelectedInfo != null && ! string.IsNullOrEmpty( SelectedInfo.File ) )
        OnDownloadFirmware(new FirmwareInformationEventArgs(SelectedInfo.File));
      else
        MessageBox.Show(serviceProvider.TransTable.Translate("No firmware file selected!"),
                        serviceProvider.TransTable.Translate("FirmwareFile"),
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Hand);              
    }

    private void MainPanelOnConnectClicked(object sender, EventArgs e)
    {
      OnConnect();
    }

    #region Connect
    
    public event EventHandler<StateEventArgs> IsConnected;

    /// <summary>
    /// Returns the State the subscribers leave in the args. With no subscribers, it returns the
    /// State of a freshly constructed StateEventArgs.
    /// </summary>
    private bool OnIsConnected()
    {
      var args = new StateEventArgs();
      if (IsConnected != null)
        IsConnected(this, args);
      return args.State;
    }
    #endregion
    #endregion

    #region "ISingleDeviceFirmwareDownload

    #region SetProgress
    public override void SetProgress(ScanInformationVar device, string actionText, double progress, double subprogress, string additionalInfo)
    {
      // Calls from a worker thread are re-posted to the UI thread, where the base call then runs
      // once.
      if (InvokeRequired) {
        BeginInvoke(new MethodInvoker(() => SetProgress(device, actionText, progress, subprogress, additionalInfo)));
        return;
      }
      else {
        SetProgressStatusText(actionText);
        UpdateProgressBars(progress, subprogress);

        // A log line is written only when there is some text and actionText differs from the last
        // logged action, so repeated progress ticks for one action give one line, formatted as
        // "time - action(additional)". A change only in additionalInfo does not log.
        if (!string.IsNullOrEmpty(actionText) || !string.IsNullOrEmpty(additionalInfo)) {
          if (actionText != lastAction) {
            lastAction = actionText;
            logPanel.AddLogMessage(string.Format("{0} - {1}{2}", DateTime.Now, actionText, string.IsNullOrEmpty(additionalInfo) ? string.Empty : "(" + additionalInfo + ")"));
          }
        }
      }

      // Reached only on the UI-thread path, because the re-posting branch returns first.
      base.SetProgress(device, actionText, progress, subprogress, additionalInfo);      
    }
    #endregion

    public override void SetGuiDeviceTypeInformation(ScanInformationVar device, Dictionary<string, object> deviceInfo)
    {
      if (InvokeRequired)
      {
        // Same UI-thread re-posting as SetProgress.
        BeginInvoke(new MethodInvoker(() => SetGuiDeviceTypeInformation(device, deviceInfo)));
        return;
      }
      else
      {
        if (device != null)
        {          
          mainPanel.AddDevice(device);
          Update();
        }
      
        // The device-info panel is filled even when device is null.
        SetInformationText(deviceInfoPanel.DeviceInfo, deviceInfo, string.Empty);        
      }
      base.SetGuiDeviceTypeInformation(device, deviceInfo);
    }

    public override void SetGuiFirmwareInformationList(List<IFirmwareInformation> firmwareInfos, IFirmwareInformation selectedFirmwareFile)
    {
      mainPanel.ShowFirmwareFiles(firmwareInfos, selectedFirmwareFile);
    }

    public override void BeforeFirmwareDownload(ScanInformationVar device, string text)
    {      
      // The download button stays disabled so a running download cannot be started again.
      // EndFirmwareDownload does not re-enable it.
      mainPanel.SetDeviceProgressState(device, SingleDeviceGlacialList.ProgressImageIndex.InProgress);
      mainPanel.DownloadButtonEnabled = false;
      Update();
      base.BeforeFirmwareDownload(device, text);
    }

    public override void FirmwareDownload(ScanInformationVar device, string text)
    {
      mainPanel.DownloadButtonEnabled = false;      
    }

    public override void EndFirmwareDownload(ScanInformationVar device, string text, bool success)
    {            
      // The final device state is Completed or Failed, depending on success.
      mainPanel.SetDeviceProgressState(device, success 
                                        ?SingleDeviceGlacialList.ProgressImageIndex.Completed
                                        :SingleDeviceGlacialList.ProgressImageIndex.Failed);
      // Only the connect button is re-enabled after a download.
      if (mainPanel.ConnectButtonVisible)
        mainPanel.ConnectButtonEnabled = true;
      Update();
      base.EndFirmwareDownload(device, text, success);      
    }

    #region Connect

    public event EventHandler<EventArgs> Connect;

    /// <summary>
    /// Raised when the panel's connect button is clicked.
    /// </summary>
    private void OnConnect()
    {
      if (Connect != null)
        Connect(this, EventArgs.Empty);
    }

    public override void Connecting(ScanInformationVar device, string text)
    {
      // Both buttons stay disabled until Connected, NotConnected or ConnectionCanceled updates
      // them.
      mainPanel.SetDeviceProgressState(device, SingleDeviceGlacialList.ProgressImageIndex.Connecting);
      SetProgressStatusText(text);
      mainPanel.DownloadButtonEnabled = false;
      if (mainPanel.ConnectButtonVisible)
        mainPanel.ConnectButtonEnabled = false;
      Update();
      base.Connecting(device, text);
    }

    public override void ConnectionCanceled(ScanInformationVar device, string text)
    {
      // Panel updates are skipped while the form is closing, but the base hook still runs.
      if (!InClosing)
      {
        mainPanel.SetDeviceProgressState(device, SingleDeviceGlacialList.ProgressImageIndex.Failed);
        SetProgressStatusText(text);
        mainPanel.DownloadButtonEnabled = false;                            
        Update();
      }

      base.ConnectionCanceled(device, text);      
    }

    public override void Connected(ScanInformationVar device, string text)
    {
      mainPanel.SetDeviceProgressState(device, SingleDeviceGlacialList.ProgressImageIndex.Connected);
      SetProgressStatusText(text);
      // SetDeviceConnectionState overwrites the status text just set with the translated
      // "ConnectedToDevice" message.
      SetDeviceConnectionState(true);
      Update();

      base.Connected(device, text);
    }

    public override void NotConnected(ScanInformationVar device, string text, bool checkFailed)
    {
      mainPanel.SetDeviceProgressState(device, SingleDeviceGlacialList.ProgressImageIndex.Failed);      
      // The text argument reaches only the base call. The status shows the translated
      // "NotConnectedWithDevice" message.
      SetDeviceConnectionState(false);      
      base.NotConnected(device, text, checkFailed);
    }
    #endregion

    private void MainPanelOnFirmwareFileSelectionChanged(object sender, FirmwareFileSelection.FirmwareFileSelectionArgs e)
    {      
      SelectedInfo = e.FirmwareInfo;
      var file = e.FirmwareInfo.File;
      OnLoadFirmwareFile(file);      
      // Download is enabled only if IsConnected reports true and the selected entry's load state
      // is FirmwareFileLoaded or FirmwareFileMatch. The value returned by OnLoadFirmwareFile is
      // not used here.
      mainPanel.DownloadButtonEnabled = OnIsConnected() && (e.FirmwareInfo.FirmwareFileLoadState == FirmwareLoadState.FirmwareFileLoaded || e.FirmwareInfo.FirmwareFileLoadState == FirmwareLoadState.FirmwareFileMatch);      
      Update();
    }
    
    #endregion
  }
}
