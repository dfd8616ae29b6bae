/*
 * Hosts a device list view, a device graphic view and a device properties panel in one dock panel.
 * It restores their arrangement from a saved XML layout, or falls back to a default arrangement. A
 * selection made in either view is copied into the other view and shown in the properties panel
 * when exactly one device is chosen. The selection is then re-raised through SelectionChanged.
 * While a Scan command runs, both views are disabled and their selection events are dropped.
 * Firmware dropped on either view is passed on the UI thread to ScanHandlerContainer for download.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Zallevia.EditorSDK.Forms;
using Zallevia.Scan.DeviceTool.Forms.ScanResultViews.Panels;
using Zallevia.Scan.Firmware;
using Zallevia.Sys;
using WeifenLuo.WinFormsUI.Docking;

namespace Zallevia.Scan.DeviceTool.Forms {
  /// <summary>
  ///   Documents all devices.
  /// </summary>
  public class ScanViewContainer : Zallevia.EditorSDK.Forms.UserControl, IControlView {
    private ScanHandlerContainer scanHandlerContainer;

    private readonly DeviceListPanel        deviceList;
    private readonly DeviceGraphicPanel     deviceGraphic;
    private readonly DevicePropertiesPanel  devicePropertiesPanel;
    
    public delegate void SelectionChangeHandler(object sender, DeviceSelectionEventArgs e);
    
    public event SelectionChangeHandler SelectionChanged;
    
    public bool DisableFirmwareCheckOnDownload
    {
      // The getter reads only the list panel, so the setter must keep both panels at the same
      // value.
      get { return deviceList.DisableFirmwareCheckOnDownload; }
      set
      {
        deviceList.DisableFirmwareCheckOnDownload = value;
        deviceGraphic.DisableFirmwareCheckOnDownload = value;
      } 
    }
    public bool ViewDeviceProperties
    {
      get { return !devicePropertiesPanel.IsHidden; }
      set
      {
        if (value)
          devicePropertiesPanel.Show();
        else
          devicePropertiesPanel.Hide();
      }
    }

    public bool ShowToolTips
    {
      get { return deviceList.ShowToolTips; }
      set { deviceList.ShowToolTips = value; }
    }

    public bool MultiselectionEnable
    {
      get { return deviceList.EnableMultiSelection; }
      set { deviceList.EnableMultiSelection = value; }
    }

    public ScanHandlerContainer ScanHandlerContainer
    {
      get { return scanHandlerContainer; }
      set
      {
        scanHandlerContainer = value;
        // The container is kept here for firmware downloads and is also handed to the list panel.
        deviceList.ScanHandlerContainer = value;
      }
    }

    public override Zallevia.EditorSDK.IEditorServiceProvider ServiceProvider
    {
      get
      {
        return base.ServiceProvider;
      }
      set
      {
        // Detaches from the old provider's language event before the swap, so a replaced provider
        // no longer renames the panels and the handler is not attached twice.
        if (base.ServiceProvider != null)
          base.ServiceProvider.TransTable.LanguageChanged -= TransTableLanguageChanged;

        base.ServiceProvider = value;

        if (base.ServiceProvider != null)
        {
          // Clears the properties panel and applies the current language's titles at once, instead
          // of waiting for the next language change.
          SetDevicePropertyText(null);
          TransTableLanguageChanged(null,null);
          base.ServiceProvider.TransTable.LanguageChanged += TransTableLanguageChanged;
        }
      }
    }
    
    /// <summary>
    /// Set only between BeforeCommand and AfterCommand for Commands.Scan; both selection handlers
    /// return early while it is true.
    /// </summary>
    private bool _scanning;
    /// <summary>
    ///   Initializes a new instance of the <see cref="ScanViewContainer"/> class.
    /// </summary>
    public ScanViewContainer()
    {
      // Must run first because it creates panel, which LoadLayout and the default Show calls below
      // dock into.
      InitializeComponent();
      deviceList = new DeviceListPanel();
      deviceGraphic = new DeviceGraphicPanel();
      devicePropertiesPanel = new DevicePropertiesPanel();
      InitializeHelp();
      if (!LoadLayout())
      {
        deviceList.Show(panel, DockState.Document);
        deviceGraphic.Show(panel, DockState.Document);
        // Showing the list a second time brings it to the front over the graphic view, which
        // shares the document area.
        deviceList.Show();
        devicePropertiesPanel.Show(panel, DockState.DockRight);
      }
      devicePropertiesPanel.BackColor = deviceGraphic.BackColor;
      deviceList.SelectionChanged += DeviceListSelectionChanged;
      deviceGraphic.SelectionChanged += DeviceGraphicSelectionChanged;
      deviceList.OnDeviceFwDragDrop += OnDeviceFwDragDrop;
      deviceGraphic.OnDeviceFwDragDrop += OnDeviceFwDragDrop;
    }

    protected override void InitSP()
    {
      base.InitSP();
      deviceGraphic.ServiceProvider = ServiceProvider;
    }

    private void InitializeHelp()
    {
    }

    /// <summary>
    ///   Saves the dock layout.
    /// </summary>
    public void SaveLayout()
    {
      // Uses the same Layout folder under common application data as LoadLayout, creating it if
      // missing, so a saved file is found on the next start.
      var appDir    = CommonApplicationData.CreateApplicationDirectory("Zallevia", "ElroNo", true);
      var layoutDir = Path.Combine(appDir, "Layout");
      Directory.CreateDirectory(layoutDir);
      panel.SaveAsXml(Path.Combine(layoutDir, dockLayoutFile));
    }
    
    private const string dockLayoutFile = "dockLayout.xml";
    private        DockPanel panel;
    /// <summary>
    ///   Loads the dock layout; returns false if no layout could be restored.
    /// </summary>
    public bool LoadLayout()
    {
      var dir    = CommonApplicationData.CreateApplicationDirectory("Zallevia", "ElroNo", true);
      var layoutDir = Path.Combine(dir, "Layout");
      Directory.CreateDirectory(layoutDir);
      if (File.Exists(Path.Combine(layoutDir, dockLayoutFile)))
      {
        try
        {
          // Parses the file into a throwaway panel whose callback returns null. A malformed file
          // then throws before the real panel is touched, and the catch deletes it so the next
          // start uses the default arrangement.
          DockPanel dummyPanel = new DockPanel();
          dummyPanel.DocumentStyle = DocumentStyle.DockingWindow;
          dummyPanel.LoadFromXml(Path.Combine(layoutDir, dockLayoutFile), e => null);
          // Maps each persisted type name back to the existing panel instance; any other name
          // yields null, so that content is not restored.
          panel.LoadFromXml(Path.Combine(layoutDir, dockLayoutFile), persistString =>
          {
            var typ = typeof(DeviceGraphicPanel);
            if (persistString == typ.ToString())
            {
              return deviceGraphic;
            }
            typ = typeof(DeviceListPanel);
            if (persistString == typ.ToString())
            {
              return deviceList;
            }
            typ = typeof(DevicePropertiesPanel);
            if (persistString == typ.ToString())
            {
              return devicePropertiesPanel;
            }
            return null;
          });
        }
        catch (Exception)
        {
          File.Delete(Path.Combine(layoutDir, dockLayoutFile));
          return false;
        }
        // Returns true whenever loading did not throw, even if the file restored none of the three
        // panels.
        return true;
      }
      return false;
    }
    
    public ScanInformationVar[] GetSelectedDevices()
    {
      // Reads from the list panel while it is visible, otherwise from the graphic panel; the
      // selection handlers keep the two in step.
      return deviceList.Visible ? deviceList.SelectedDevices.ToArray() : deviceGraphic.SelectedDevices.ToArray();
    }

    public void SetCommandHandler(ICommandHandler commandHandler)
    {
      deviceList.SetCommandHandler(commandHandler);
      deviceGraphic.SetCommandHandler(commandHandler);
    }

    public void SetProgressValue(double currentValue)
    {
    }

    public void SetBusy(bool busy)
    {
    }

    public void BeforeCommand(Commands command)
    {
      // Only Scan disables the views; any other command leaves them as they are.
      if (command == Commands.Scan)
      {        
        _scanning = true;
        deviceGraphic.Enabled = false;
        deviceList.Enabled    = false;
      }
    }

    public void AfterCommand(Commands command)
    {
      if (command == Commands.Scan)
      {
        _scanning = false;
        deviceGraphic.Enabled = true;
        deviceList.Enabled    = true;
      }
    }

    private void SetDevicePropertyText(List<ScanInformationVar> selectedDevices)
    {
      // For example, with two devices selected, or with null, the panel is cleared; with exactly
      // one, that device is shown.
      if (selectedDevices != null && selectedDevices.Count == 1)
        devicePropertiesPanel.Device = selectedDevices[0];
      else
        devicePropertiesPanel.Device = null;
    }

    private void TransTableLanguageChanged(object sender, EventArgs e)
    {
      // Called only when ServiceProvider is non-null, either from its setter or from the language
      // event attached there.
      deviceList.Text    = ServiceProvider.TransTable.Translate("List view");
      deviceGraphic.Text = ServiceProvider.TransTable.Translate("Graphic view");
    }

    private void DeviceListSelectionChanged(object sender, DeviceSelectionEventArgs e)
    {
      // While scanning the event is dropped entirely, so the properties panel, the graphic view
      // and outside subscribers see no change.
      if (_scanning)
        return;

      SetDevicePropertyText(e.Devices);
      // The graphic handler is detached while its selection is set, so the change does not echo
      // back into the list and raise SelectionChanged a second time.
      deviceGraphic.SelectionChanged -= DeviceGraphicSelectionChanged;
      deviceGraphic.SetSelection(e.Devices);
      deviceGraphic.SelectionChanged += DeviceGraphicSelectionChanged;
      SelectionChange(sender,e);
    }
    
    private void DeviceGraphicSelectionChanged(object sender, DeviceSelectionEventArgs e)
    {
      if (_scanning)
        return; 
 
      SetDevicePropertyText(e.Devices);
      // The list handler is detached while its selection is set, so the change does not echo back
      // into the graphic view.
      deviceList.SelectionChanged -= DeviceListSelectionChanged;
      deviceList.SetSelection(e.Devices);
      deviceList.SelectionChanged += DeviceListSelectionChanged;
      SelectionChange(sender,e);
    }

    private void SelectionChange(object sender, DeviceSelectionEventArgs e)
    {
      SelectionChanged?.Invoke(sender, e);
    }

    private void OnDeviceFwDragDrop(object sender, FwDragDropEventArgs e)
    {
      // The drop event may come from a non-UI thread; Invoke runs the download on the UI thread
      // and waits for it to finish.
      if(InvokeRequired)
      {
        Invoke(new MethodInvoker(() => ScanHandlerContainer.DownloadFirmwareImmediatly(e.Device, e.FwFile)));
      }
      else
      {
        ScanHandlerContainer.DownloadFirmwareImmediatly(e.Device, e.FwFile);
      }
    }

    /// <summary>
    ///   Clean up any resources being used.
    /// </summary>
    /// <param name="disposing"> true if managed resources should be disposed; otherwise, false. </param>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          // Detaches the handlers that the constructor attached, so the child panels no longer
          // call back into this disposed control.
          deviceList.SelectionChanged -= DeviceListSelectionChanged;
          deviceGraphic.SelectionChanged -= DeviceGraphicSelectionChanged;
          deviceList.OnDeviceFwDragDrop -= OnDeviceFwDragDrop;
          deviceGraphic.OnDeviceFwDragDrop -= OnDeviceFwDragDrop;
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    
    /// <summary>
    ///   Required designer variable.
    /// </summary>
    private IContainer components = null;

    /// <summary>
    ///   Required method for Designer support - do not modify
    ///   the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.panel = new DockPanel();
      DockPanelSkin dockPanelSkin1 = new DockPanelSkin();
      AutoHideStripSkin autoHideStripSkin1 = new AutoHideStripSkin();
      DockPanelGradient dockPanelGradient1 = new DockPanelGradient();
      TabGradient tabGradient1 = new TabGradient();
      DockPaneStripSkin dockPaneStripSkin1 = new DockPaneStripSkin();
      DockPaneStripGradient dockPaneStripGradient1 = new DockPaneStripGradient();
      TabGradient tabGradient2 = new TabGradient();
      DockPanelGradient dockPanelGradient2 = new DockPanelGradient();
      TabGradient tabGradient3 = new TabGradient();
      DockPaneStripToolWindowGradient dockPaneStripToolWindowGradient1 = new DockPaneStripToolWindowGradient();
      TabGradient tabGradient4 = new TabGradient();
      TabGradient tabGradient5 = new TabGradient();
      DockPanelGradient dockPanelGradient3 = new DockPanelGradient();
      TabGradient tabGradient6 = new TabGradient();
      TabGradient tabGradient7 = new TabGradient();
      this.SuspendLayout();
      // 
      // panel
      // 
      this.panel.ActiveAutoHideContent = null;
      this.panel.Dock = DockStyle.Fill;
      this.panel.DockBackColor = System.Drawing.SystemColors.Control;
      this.panel.DocumentStyle = DocumentStyle.DockingWindow;
      this.panel.Location = new System.Drawing.Point(0, 0);
      this.panel.Name = "panel";
      this.panel.Size = new System.Drawing.Size(832, 152);
      dockPanelGradient1.EndColor = System.Drawing.SystemColors.ControlLight;
      dockPanelGradient1.StartColor = System.Drawing.SystemColors.ControlLight;
      autoHideStripSkin1.DockStripGradient = dockPanelGradient1;
      tabGradient1.EndColor = System.Drawing.SystemColors.Control;
      tabGradient1.StartColor = System.Drawing.SystemColors.Control;
      tabGradient1.TextColor = System.Drawing.SystemColors.ControlDarkDark;
      autoHideStripSkin1.TabGradient = tabGradient1;
      autoHideStripSkin1.TextFont = new System.Drawing.Font("Segoe UI", 9F);
      dockPanelSkin1.AutoHideStripSkin = autoHideStripSkin1;
      tabGradient2.EndColor = System.Drawing.SystemColors.ControlLightLight;
      tabGradient2.StartColor = System.Drawing.SystemColors.ControlLightLight;
      tabGradient2.TextColor = System.Drawing.SystemColors.ControlText;
      dockPaneStripGradient1.ActiveTabGradient = tabGradient2;
      dockPanelGradient2.EndColor = System.Drawing.SystemColors.Control;
      dockPanelGradient2.StartColor = System.Drawing.SystemColors.Control;
      dockPaneStripGradient1.DockStripGradient = dockPanelGradient2;
      tabGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
      tabGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
      tabGradient3.TextColor = System.Drawing.SystemColors.ControlText;
      dockPaneStripGradient1.InactiveTabGradient = tabGradient3;
      dockPaneStripSkin1.DocumentGradient = dockPaneStripGradient1;
      dockPaneStripSkin1.TextFont = new System.Drawing.Font("Segoe UI", 9F);
      tabGradient4.EndColor = System.Drawing.SystemColors.ActiveCaption;
      tabGradient4.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
      tabGradient4.StartColor = System.Drawing.SystemColors.GradientActiveCaption;
      tabGradient4.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
      dockPaneStripToolWindowGradient1.ActiveCaptionGradient = tabGradient4;
      tabGradient5.EndColor = System.Drawing.SystemColors.Control;
      tabGradient5.StartColor = System.Drawing.SystemColors.Control;
      tabGradient5.TextColor = System.Drawing.SystemColors.ControlText;
      dockPaneStripToolWindowGradient1.ActiveTabGradient = tabGradient5;
      dockPanelGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
      dockPanelGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
      dockPaneStripToolWindowGradient1.DockStripGradient = dockPanelGradient3;
      tabGradient6.EndColor = System.Drawing.SystemColors.InactiveCaption;
      tabGradient6.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
      tabGradient6.StartColor = System.Drawing.SystemColors.GradientInactiveCaption;
      tabGradient6.TextColor = System.Drawing.SystemColors.InactiveCaptionText;
      dockPaneStripToolWindowGradient1.InactiveCaptionGradient = tabGradient6;
      tabGradient7.EndColor = System.Drawing.Color.Transparent;
      tabGradient7.StartColor = System.Drawing.Color.Transparent;
      tabGradient7.TextColor = System.Drawing.SystemColors.ControlDarkDark;
      dockPaneStripToolWindowGradient1.InactiveTabGradient = tabGradient7;
      dockPaneStripSkin1.ToolWindowGradient = dockPaneStripToolWindowGradient1;
      dockPanelSkin1.DockPaneStripSkin = dockPaneStripSkin1;
      this.panel.Skin = dockPanelSkin1;
      this.panel.TabIndex = 10;
      // 
      // ScanViewContainer
      // 
      this.Controls.Add(this.panel);
      this.Name = "ScanViewContainer";
      this.Size = new System.Drawing.Size(832, 152);
      this.ResumeLayout(false);
    }
    #endregion
    
  }
}
