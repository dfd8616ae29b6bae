/*
 * Main window of a device scanning tool: it lets the user start network scans for chosen device
 * types, run firmware download and recovery commands, and check online for application and
 * firmware updates. The constructors set things up in a fixed order: settings defaults, the
 * service provider and language, protocol handler flags, the scan handler container, the update
 * managers, then the ribbon and status bar, and finally an optional scan at startup. Ribbon items
 * are bound to command names that all go to one CommandHandler method. Device-specific ribbon
 * panels are rebuilt whenever the selection, a device's connection or diagnosis state, or the
 * language changes. Update-manager events and progress calls from other threads are marshalled
 * onto the UI thread before they touch the status bar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.HelpSupport;
using Zallevia.EditorSDK.Translation;
using Zallevia.EditorSDK.Unit;
using Zallevia.Scan;
using Zallevia.Scan.DeviceTool.Forms.RibbonControls;
using Zallevia.Scan.DeviceTool.Properties;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.Forms;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Model;
using Zallevia.Scan.ModelView;
using Zallevia.Scan.Net;
using Zallevia.Scan.Services.InternetUpdate;
using Zallevia.Scan.ServiceProviderCommands;
using Zallevia.Scan.Wizard.Firmware;
using Zallevia.Sys;
using Zallevia.Sys.Persistance;
using Qios.DevSuite.Components;
using Qios.DevSuite.Components.Ribbon;
using Panel = System.Windows.Forms.Panel;
using Message = System.Windows.Forms.Message;
using ToolTip = System.Windows.Forms.ToolTip;

namespace Zallevia.Scan.DeviceTool.Forms
{
	public partial class ScanDialog : QRibbonForm, IControlView
	{
		/// <summary>
		/// Command names registered with the service provider in RegisterCommands; each value is
		/// both the ribbon item's Command and the key switched on in CommandHandler.
		/// </summary>
		private const string CmdScan = "CmdScan";
		private const string CmdFirmwareDownloadWizard = "CmdFirmwareDownloadWizard";
		private const string CmdAddFavorite = "CmdAddFavorite";
		private const string CmdInternetUpdateFrame = "CmdInternetUpdateFrame";
		private const string CmdInternetUpdateFirmware = "CmdInternetUpdateFirmware";
		private const string CmdOptions = "CmdOptions";
		private const string CmdHelpContents = "CmdHelpContents";
		private const string CmdAbout = "CmdAbout";

		/// <summary>
		/// False until the first OnActivated call, so the left-edge clamp there runs only once.
		/// </summary>
		private bool virginActivated;
		/// <summary>
		/// Passed to the scan view as its MultiselectionEnable flag; it is read-only because it is
		/// applied only once, during construction.
		/// </summary>
		private readonly bool multiSelectionEnabled;
		private bool disableFirmwareCheckOnDownload;
		/// <summary>
		/// Created in InitializeServiceProvider and shared with the scan container, the update
		/// managers, the ribbon items and every dialog this form opens.
		/// </summary>
		private EditorServiceProvider serviceProvider;
		private ScanHandlerContainer scanContainer;
		private InternetFrameUpdateManager frameUpdateManager;
		private InternetDeviceFirmwareUpdateManager firmwareUpdateManager;
		/// <summary>
		/// Drop-down of the Scan ribbon item; its selected device types decide what every scan
		/// started from this form searches for.
		/// </summary>
		private DeviceTypeQCompositeWindow deviceTypeWindow;
		/// <summary>
		/// Created lazily in CreateDeviceRibbonPanels and reused afterwards; the
		/// DisableFirmwareCheckOnDownload setter expects it to exist already.
		/// </summary>
		private ICommandHandler commandHandler;
		/// <summary>
		/// Devices selected when the ribbon was last rebuilt; kept so their state-change handlers
		/// can be detached before a new selection is wired up.
		/// </summary>
		private ScanInformationVar[] scanInfos;
		/// <summary>
		/// One balloon tooltip created on first use and reused for every status-bar message.
		/// </summary>
		private ToolTip statusToolTip;

		private IContainer components = null;
		private QRibbonCaption qRibbonCaption1;
		private QRibbonApplicationButton qRibbonApplicationButton1;
		private ImageList toolStripImageList;
		private StatusStrip statusStripProtocols;
		private ScanViewContainer scanViewContainer;
		private ZalleviaRibbon ribbon;
		private ZalleviaRibbonPage actionsRibbonPage;
		private QProgressBarEx progressBar;
		private ZalleviaRibbonPage extrasRibbonPage;
		private ZalleviaRibbonPage helpRibbonPage;
        private ZalleviaRibbonPanel actionsGeneralRibbonPanel;
        private ZalleviaRibbonItem actionsScanRibbonItem;
        private ZalleviaRibbonItem actionsFwWizardRibbonItem;
        private ZalleviaRibbonItem actionsRecoveryRibbonItem;
        private ZalleviaRibbonItem actionsAddFavoriteRibbonItem;
        private ZalleviaRibbonPanel qRibbonPanel1;
        private ZalleviaRibbonItem helpContentRibbonItem;
        private ZalleviaRibbonItem helpAboutRibbonItem;
        private ZalleviaRibbonPanel extrasUpdateRibbonPanel;
        private ZalleviaRibbonPanel extrasSettingsRibbonPanel;
        private ZalleviaRibbonItem extrasUpdateAppRibbonItem;
        private ZalleviaRibbonItem extrasUpdateFWRibbonItem;
        private ZalleviaRibbonItem extrasSettingsRibbonItem;
        private ZalleviaRibbonItem extrasSettingsLangRibbonItem;
        private QRibbonLaunchBar qRibbonLaunchBar1;
        private ZalleviaRibbonItem helpLaunchBarRibbonItem;
        private Panel statusStripPanel;
        private Panel statusStripPanelProgressBar;
        private Panel statusStripPanelProtocols;
        private Panel statusStripPanelOptions;
        private Panel statusStripPanelVersion;
        private StatusStrip statusStripUpdate;
        private ToolStripStatusLabel statusLabelProgressFw;
        private ToolStripStatusLabel statusLabelProgressFrame;
        private StatusStrip statusStripOptions;
        private StatusStrip statusStripVersion;
        private Panel statusStripPanelUpdate;
        private Panel statusStripPanelInfo;
        private StatusStrip statusStripInfo;
        private ToolStripStatusLabel statusLabelNetworkAdapter;

		public string HelpFile
		{
			get
			{
				string culture = serviceProvider.TransTable.CurrentLanguageName;
				// Looks for a help file named after the current language, for example
				// "ElroNo.EN.chm", next to the executable. If that file is missing, the German
				// help file is used instead.
				string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, string.Format("ElroNo.{0}.chm", culture));
				if (!File.Exists(path))
				{
					path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ElroNo.de.chm");
				}

				return path;
			}
		}

		/// <summary>
		/// The provider is built inside this form, so the setter always throws and callers can only
		/// read it.
		/// </summary>
		public IEditorServiceProvider ServiceProvider
		{
			get
			{
				return serviceProvider;
			}

			set
			{
				throw new NotSupportedException("Setting the service provider is NOT allowed!");
			}
		}

		public bool ShowToolTips
		{
			get
			{
				return scanViewContainer.ShowToolTips;
			}

			set
			{
				scanViewContainer.ShowToolTips = value;
			}
		}

		public ArrayVar SelectionVar
		{
			get;
			private set;
		}

		public IPAddress DeviceIPAddress
		{
			get
			{
				return scanContainer.SelectedDeviceIPAddress;
			}

			set
			{
				scanContainer.SelectedDeviceIPAddress = value;
			}
		}

		/// <summary>
		/// A change is pushed to the command handler, the scan view and the scan container, and
		/// then the status strips are rebuilt. Setting the same value again does nothing.
		/// </summary>
		public bool DisableFirmwareCheckOnDownload
		{
			get
			{
				return disableFirmwareCheckOnDownload;
			}

			set
			{
				if (value != disableFirmwareCheckOnDownload)
				{
					commandHandler.DisableFirmwareCheckOnDownload = value;
					scanViewContainer.DisableFirmwareCheckOnDownload = value;
					scanContainer.DisableFirmwareCheckOnDownload = value;
					disableFirmwareCheckOnDownload = value;
					InitializeToolStrip();
				}
			}
		}

		/// <summary>
		/// True once the frame update manager reports that an installation can start; the
		/// constructors then skip any automatic scan.
		/// </summary>
		public bool FrameUpdateStarted
		{
			get
			{
				return frameUpdateManager != null && frameUpdateManager.CanStartInstallation;
			}
		}

        /// <summary>
        /// Runs the main constructor first, which may already have started a scan because of the
        /// ScanOnStartup setting; the Scanning check keeps a second scan from starting. Update()
        /// repaints the form before the scan begins.
        /// </summary>
        public ScanDialog(ScanHandlerContainer scanHandlerContainer, IDeviceType scanDeviceType, bool scanImmediately, bool multiSelectionEnabled, int selectedLanguageIndex, IServiceProvider parentServiceProvider)
            : this(scanHandlerContainer, scanDeviceType, multiSelectionEnabled, selectedLanguageIndex, parentServiceProvider)
        {
            if (scanImmediately && !this.FrameUpdateStarted && !scanContainer.Scanning)
            {
				Update();
				scanContainer.Scan(deviceTypeWindow.GetSelectedDeviceTypes());
			}
        }

		public ScanDialog(ScanHandlerContainer scanHandlerContainer, IDeviceType scanDeviceType, bool multiSelectionEnabled)
            : this(scanHandlerContainer, scanDeviceType, multiSelectionEnabled, -1, null)
        {
        }

        /// <summary>
        /// The order matters: the scan container needs the service provider, the firmware update
        /// manager needs the container's DeviceManager, and the startup scan needs the device type
        /// window built in InitializeRibbonButtons. CreateDeviceRibbonPanels, called from
        /// InitializeScanHandlerContainer, creates the command handler before SetCommandHandler
        /// hands it to the scan view.
        /// </summary>
        public ScanDialog(ScanHandlerContainer scanHandlerContainer, IDeviceType scanDeviceType, bool multiSelectionEnabled, int selectedLanguageIndex, IServiceProvider parentServiceProvider)
		{
			InitializeComponent();
			this.multiSelectionEnabled = multiSelectionEnabled;

			InitializeBaseSettings();
			InitializeServiceProvider(parentServiceProvider, selectedLanguageIndex);
			InitializeProtocolHandlerSettings(scanHandlerContainer);
			InitializeScanHandlerContainer(scanHandlerContainer);
			InitializeUpdateManager();

			SuspendLayout();

			// Applies the stored ISOLanguage setting again after the service provider setup.
			InitializeLanguage();
			InitializeLanguageMenu();
			InitializeToolStrip();
			InitializeRibbonButtons();

			ResumeLayout();

			RegisterCommands();

			Zallevia.EditorSDK.Forms.UserControl.SetServiceProvider(this, serviceProvider);
            helpLaunchBarRibbonItem.ServiceProvider = serviceProvider;

			scanViewContainer.SetCommandHandler(commandHandler);
			scanViewContainer.ScanHandlerContainer = scanHandlerContainer;
			scanViewContainer.SelectionChanged += ScanViewContainerSelectionChanged;

			// Registers the ScanOnStartup setting on first run with a default of On, so a fresh
			// install scans as soon as the window is built.
			if (!Settings.Contains("ScanOnStartup"))
			{
				Settings.Add(new TranslationLinkedSetting(ServiceProvider, "ScanOnStartup", typeof(Definitions.EnumOnOff), null, "General", "SearchSettings", "Determines if a scan should be executed on program startup.", true)
				{
					DefaultValue = Definitions.EnumOnOff.On
				});
			}

			// The scan is skipped while a frame update is ready to install.
			if (Settings.Get("ScanOnStartup").GetIntValue() == (int)Definitions.EnumOnOff.On)
			{
				if (!this.FrameUpdateStarted)
				{
					Update();
					scanContainer.Scan(deviceTypeWindow.GetSelectedDeviceTypes());
				}
			}
		}

		/// <summary>
		/// Both managers report progress through events that the status bar handlers consume;
		/// OnClosing detaches these same handlers before it disposes the managers.
		/// </summary>
		private void InitializeUpdateManager()
		{
			frameUpdateManager = new InternetFrameUpdateManager(ServiceProvider, new FrameManager { ServiceProvider = ServiceProvider });
			frameUpdateManager.OnBeforeUpdateCheck += FrameOnBeforeUpdateCheck;
			frameUpdateManager.OnAfterUpdateCheck += FrameOnAfterUpdateCheck;

			firmwareUpdateManager = new InternetDeviceFirmwareUpdateManager(ServiceProvider, scanContainer.DeviceManager);
			firmwareUpdateManager.OnBeforeUpdateCheck += FirmwareOnBeforeUpdateCheck;
			firmwareUpdateManager.OnAfterUpdateCheck += FirmwareOnAfterUpdateCheck;
			firmwareUpdateManager.OnDownloadStarted += FirmwareOnDownloadStarted;
			firmwareUpdateManager.OnDownloadFinished += FirmwareOnDownloadFinished;
		}

        /// <summary>
        /// Builds the scan drop-down and the two firmware submenus. Each scanable device has its
        /// own persisted boolean "SelectedDevices/device_&lt;Guid&gt;" that defaults to true, so
        /// new device types start out selected.
        /// </summary>
        private void InitializeRibbonButtons()
        {
            List<IDeviceType> allDevices = scanContainer.GetScanableDevices();
            allDevices.Sort(new DeviceTypeNameComparer());
            List<IDeviceType> selectedDevices = new List<IDeviceType>();
            // If reading a setting throws, the loop stops and only the devices read up to that
            // point count as selected.
            try
            {
                foreach (var device in allDevices)
                {
                    Setting selDevices = new Setting("SelectedDevices", ("device_" + device.Guid), typeof(bool), true);
                    selDevices.DefaultValue = true;
                    selDevices.Initialize();

                    if (selDevices.GetBoolValue())
                        selectedDevices.Add(device);
                }
            }
            catch (Exception)
            {
            }

            deviceTypeWindow = new DeviceTypeQCompositeWindow(allDevices, selectedDevices, serviceProvider);
            deviceTypeWindow.OnDeviceTypeClicked += new DeviceTypeGroupItem.DeviceTypeSelectionHandler(DeviceTypeWindow_OnDeviceTypeClicked);
            // Closing the drop-down refreshes the scan icon, because the user may have changed
            // which types are excluded.
            deviceTypeWindow.Closed += (object sender, EventArgs args) => { UpdateSearchIcon(); };
            actionsScanRibbonItem.CustomChildWindow = deviceTypeWindow;
            UpdateSearchIcon();

            // One child item per firmware downloader menu, sorted by name; the first device of
            // each scan handler stands for that handler, so GetScanHandlerDevices is expected to
            // return at least one device.
            string[] scanHandlerNames = scanContainer.GetFirmwareDownloaderMenus();
            Array.Sort(scanHandlerNames);
            foreach (var scan in scanHandlerNames)
            {
                DeviceTypeRibbonItem item = new DeviceTypeRibbonItem(scanContainer.GetScanHandlerDevices(scan)[0]);
                item.ItemActivated += new QCompositeEventHandler(RecoveryRibbonChildItemActivated);
                actionsRecoveryRibbonItem.ChildItems.Add(item);
            }

            // The wizard submenu is filled the same way and uses the same activation handler,
            // which starts a firmware download for the item's device type.
            scanHandlerNames = scanContainer.GetFirmwareWizardMenus();
            Array.Sort(scanHandlerNames);
            foreach (var scan in scanHandlerNames)
            {
                DeviceTypeRibbonItem item = new DeviceTypeRibbonItem(scanContainer.GetScanHandlerDevices(scan)[0]);
                item.ItemActivated += new QCompositeEventHandler(RecoveryRibbonChildItemActivated);
                actionsFwWizardRibbonItem.ChildItems.Add(item);
            }
        }

		/// <summary>
		/// Shows the warning icon and the restricted tooltip when at least one device type is
		/// deselected, so the user can see that a scan will not cover every type.
		/// </summary>
		private void UpdateSearchIcon()
		{
            actionsScanRibbonItem.Icon = deviceTypeWindow.GetDeSelectedDeviceTypes().Count > 0 ? Resources.Search_48x48_warning : Resources.Search_48x48;
            actionsScanRibbonItem.ToolTipTranslationKey = deviceTypeWindow.GetDeSelectedDeviceTypes().Count > 0 ? "Scan Restricted Tooltip" : "Scan Tooltip";
        }

		/// <summary>
		/// Adds defaults only for settings not stored yet. The window size defaults to the form's
		/// MinimumSize, and the language defaults to the upper-case two-letter code of the current
		/// UI culture.
		/// </summary>
		private void InitializeBaseSettings()
		{
			if (!Settings.Contains("MainWindowLocation"))
			{
				Settings.Add(new Setting("MainWindowLocation", typeof(string))
				{
					DefaultValue = "0,0"
				});
			}

			if (!Settings.Contains("MainWindowSize"))
			{
				Settings.Add(new Setting("MainWindowSize", typeof(string))
				{
					DefaultValue = string.Format("{0},{1}", this.MinimumSize.Width, this.MinimumSize.Height)
				});
			}

			if (!Settings.Contains("MainWindowState"))
			{
				Settings.Add(new Setting("MainWindowState", typeof(int))
				{
					DefaultValue = 0
				});
			}

			if (!Settings.Contains("ISOLanguage"))
			{
				Settings.Add(new Setting("ISOLanguage", typeof(string))
				{
					DefaultValue = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName.ToUpper(CultureInfo.InvariantCulture)
				});
			}
		}

		/// <summary>
		/// Only handlers that are enabled when the dialog opens get a persisted flag; the default
		/// is their current Enable value, which is true at that point. A stored false then switches
		/// such a handler off. Handlers that start disabled stay disabled.
		/// </summary>
		private void InitializeProtocolHandlerSettings(ScanHandlerContainer scanHandlerContainer)
		{
			foreach (IScanHandler scanHandler in scanHandlerContainer.GetScanHandlers())
			{
				if (!scanHandler.Enable)
				{
					continue;
				}

				if (!Settings.Contains(scanHandler.ProtocolName))
				{
					Settings.Add(new Setting(scanHandler.ProtocolName, typeof(bool))
					{
						DefaultValue = scanHandler.Enable
					});
				}

				scanHandler.Enable = Settings.Get(scanHandler.ProtocolName).GetBoolValue();
			}
		}

		/// <summary>
		/// One ribbon child item per available language, titled with the language name; the current
		/// language is checked.
		/// </summary>
		private void InitializeLanguageMenu()
		{
			foreach (string language in serviceProvider.TransTable.Languages)
			{
				var item = new ZalleviaRibbonItem();
				item.Title = language;
				item.ItemActivated += LanguageRibbonItemActivated;
				if (serviceProvider.TransTable.CurrentLanguageName.Equals(language))
				{
					item.Checked = true;
				}

				extrasSettingsLangRibbonItem.ChildItems.Add(item);
			}
		}

		/// <summary>
		/// Address change notifications may come from a worker thread, so the tooltip is rebuilt
		/// through BeginInvoke when needed.
		/// </summary>
		private void IPAdapter_AddressesChanged(object sender, IPAdapterEventArgs e)
		{
			if (InvokeRequired)
			{
				BeginInvoke(new MethodInvoker(InitializeAdapterToolStripItem));
			}
			else
			{
				InitializeAdapterToolStripItem();
			}
		}

		/// <summary>
		/// Writes one tooltip line per network interface that is up, as "description (first IP
		/// address)"; an adapter without an address gets empty parentheses. If enumerating throws,
		/// the lines gathered so far are still shown.
		/// </summary>
		private void InitializeAdapterToolStripItem()
		{
			StringBuilder sb = new StringBuilder();
			try
			{
				foreach (NetworkInterface adapter in NetworkManager.GetInstance().GetUpNetworkInterfaces())
				{
					string adapterString = string.Format("{0} ({1})\n", adapter.Description, NetworkManager.GetInstance().GetIPAddresses(adapter).FirstOrDefault());
					sb.Append(adapterString);
					Debug.WriteLine("ScanDialog.InitializeAdapterToolStripItem:" + adapterString);
				}
			}
			catch (Exception)
			{
			}

			statusLabelNetworkAdapter.ToolTipText = sb.ToString();
		}

		/// <summary>
		/// Shows a balloon only after a check has run; a failed check adds the manager's LastError
		/// on a second line.
		/// </summary>
		private void ShowFrameUpdateToolTip()
		{
			if (frameUpdateManager != null && frameUpdateManager.UpdateCheckExecuted)
			{
				string text;
				if (frameUpdateManager.ErrorOnUpdateCheck)
				{
					text = serviceProvider.TransTable.Translate("Update check failed ...") + "\r\n" + frameUpdateManager.LastError;
				}
				else
				{
					text = (frameUpdateManager.UpdateAvailable ? ServiceProvider.TransTable.Translate("Update available ...") : serviceProvider.TransTable.Translate("No update available ..."));
				}

				ShowStatusStripToolTip(statusLabelProgressFrame, text);
			}
		}

		/// <summary>
		/// Same as the frame tooltip, except that a failure message carries no error detail.
		/// </summary>
		private void ShowFirmwareUpdateToolTip()
		{
			if (firmwareUpdateManager != null && firmwareUpdateManager.UpdateCheckExecuted)
			{
				string text;
				if (firmwareUpdateManager.ErrorOnUpdateCheck)
				{
					text = serviceProvider.TransTable.Translate("Update check failed ...");
				}
				else
				{
					text = (firmwareUpdateManager.UpdateAvailable ? ServiceProvider.TransTable.Translate("Update available ...") : serviceProvider.TransTable.Translate("No update available ..."));
				}

				ShowStatusStripToolTip(statusLabelProgressFw, text);
			}
		}

        /// <summary>
        /// Sets both the tooltip and the icon of the frame update label. An error takes precedence
        /// over availability, and an available update shows its version, for example "...: V2.1".
        /// Before any check only the tooltip changes.
        /// </summary>
        private void RefreshFrameUpdateStatusStip()
		{
			if (frameUpdateManager != null)
			{
				if (frameUpdateManager.UpdateCheckExecuted)
				{
					if (frameUpdateManager.ErrorOnUpdateCheck)
					{
                        statusLabelProgressFrame.ToolTipText = serviceProvider.TransTable.Translate("FFT update check failed.") + "\r\n" + frameUpdateManager.LastError;
                        statusLabelProgressFrame.Image = Resources.FFT_failed_16x16;
                    }
                    else
                    {
                        statusLabelProgressFrame.ToolTipText = frameUpdateManager.UpdateAvailable ? serviceProvider.TransTable.Translate("FFT update available.") + ": V" + frameUpdateManager.AvailableUpdateVersion : serviceProvider.TransTable.Translate("No FFT update available.");
                        statusLabelProgressFrame.Image = frameUpdateManager.UpdateAvailable ? Resources.FFT_update_16x16 : Resources.FFT_ok_16x16;
					}
                }
                else
                {
                    statusLabelProgressFrame.ToolTipText = serviceProvider.TransTable.Translate("FFT update check not yet executed.");
                }
			}
		}

        /// <summary>
        /// Unlike the frame refresh, this does not test whether a check has run. Precedence is
        /// error, then warning, then update available or not, and each case sets its own icon.
        /// </summary>
        private void RefreshFirmwareUpdateStatusStip()
        {
            if (firmwareUpdateManager != null)
            {
                if (firmwareUpdateManager.ErrorOnUpdateCheck)
                {
                    statusLabelProgressFw.ToolTipText = serviceProvider.TransTable.Translate("Firmware update check failed.");
                    statusLabelProgressFw.Image = Resources.Firmware_failed_16x16;
                }
                else if (firmwareUpdateManager.WarningOnUpdateCheck)
                {
                    statusLabelProgressFw.ToolTipText = serviceProvider.TransTable.Translate("Firmware update check finished with warnings.");
                    statusLabelProgressFw.Image = Resources.Firmware_warn_16x16;
                }
                else
                {
                    statusLabelProgressFw.ToolTipText = firmwareUpdateManager.UpdateAvailable ? serviceProvider.TransTable.Translate("Firmware update available.") : serviceProvider.TransTable.Translate("No firmware update available.");
                    statusLabelProgressFw.Image = firmwareUpdateManager.UpdateAvailable ? Resources.Firmware_update_16x16 : Resources.Firmware_ok_16x16;
                }
            }
        }

		/// <summary>
		/// The launch bar help item only gets the command name, because CmdHelpContents is already
		/// registered for the help ribbon item.
		/// </summary>
		private void RegisterCommands()
		{
			RegisterCommand(CmdScan, actionsScanRibbonItem);
			RegisterCommand(CmdFirmwareDownloadWizard, actionsFwWizardRibbonItem);
			RegisterCommand(CmdAddFavorite, actionsAddFavoriteRibbonItem);
			RegisterCommand(CmdInternetUpdateFrame, extrasUpdateAppRibbonItem);
			RegisterCommand(CmdInternetUpdateFirmware, extrasUpdateFWRibbonItem);
			RegisterCommand(CmdOptions, extrasSettingsRibbonItem);
			RegisterCommand(CmdHelpContents, helpContentRibbonItem);
            helpLaunchBarRibbonItem.Command = CmdHelpContents;
            RegisterCommand(CmdAbout, helpAboutRibbonItem);
        }

        /// <summary>
        /// Every command goes to the same CommandHandler method, which switches on the command
        /// name.
        /// </summary>
        private void RegisterCommand(string command, ZalleviaRibbonItem item)
        {
			serviceProvider.RegCommandHandler(command, this.CommandHandler);
			item.Command = command;
		}

		/// <summary>
		/// Called from the constructor and again whenever DisableFirmwareCheckOnDownload changes,
		/// so it clears the three strips before refilling them. The protocols panel is removed when
		/// the ProtocolEnableDisableVisible setting is false.
		/// </summary>
		private void InitializeToolStrip()
		{
			if (!Settings.Get("ProtocolEnableDisableVisible").GetBoolValue())
			{
				statusStripPanel.Controls.Remove(statusStripPanelProtocols);
			}

			statusStripProtocols.SuspendLayout();
			statusStripOptions.SuspendLayout();
			statusStripVersion.SuspendLayout();

			statusStripProtocols.Items.Clear();
			statusStripOptions.Items.Clear();
			statusStripVersion.Items.Clear();

			// Version information
			var versionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location);
			ToolStripStatusLabel toolStripStatusVersion = new ToolStripStatusLabel
			{
				BorderSides = ToolStripStatusLabelBorderSides.All,
				BorderStyle = Border3DStyle.SunkenOuter,
				Name = "toolStripStatusVersion",
				Size = new Size(42, 17),
				Text = "Version",
				TextAlign = ContentAlignment.MiddleRight,
			};

			toolStripStatusVersion.Text = string.Format("V{0}", versionInfo.FileVersion);
			toolStripStatusVersion.ToolTipText = versionInfo.FileVersion != versionInfo.ProductVersion ? string.Format("V{0} [{1}]", versionInfo.FileVersion, versionInfo.ProductVersion) : string.Format("V{0}", versionInfo.FileVersion);

			InitializeStatusStrip();

			// When nothing else is in the version strip, the version label springs to fill the
			// strip.
			if (statusStripVersion.Items.Count == 0)
			{
				toolStripStatusVersion.Spring = true;
			}

			statusStripVersion.Items.Add(toolStripStatusVersion);

			// The context menu copies the tooltip text, so the copied string includes the product
			// version when it differs.
			statusStripVersion.ContextMenu = new ContextMenu(new MenuItem[] { new MenuItem("copy", (object sender, EventArgs args) => { Clipboard.SetText(toolStripStatusVersion.ToolTipText); }) });

			statusStripOptions.ResumeLayout();
			statusStripProtocols.ResumeLayout();
			statusStripVersion.ResumeLayout();

			// Sizes the options panel to its items: each item counts its width plus twice its left
			// margin, plus 2 pixels overall. For example, two 20-pixel items with 2-pixel margins
			// give 24 + 24 + 2 = 50.
			int size = 0;

			foreach (ToolStripItem item in statusStripOptions.Items)
			{
				size += item.Width + (item.Margin.Left * 2);
			}

			statusStripPanelOptions.ClientSize = new Size(size + 2, statusStripPanelOptions.ClientSize.Height);
		}

		/// <summary>
		/// Loads translations from MulticastTranslation.xml next to the assembly when that file
		/// exists, otherwise from the embedded translation resource. An EditorHelp service from the
		/// parent provider is reused when one is available.
		/// </summary>
		private void InitializeServiceProvider(IServiceProvider parentServiceProvider, int selectedLanguageIndex)
		{
			if (serviceProvider == null)
			{
				string mainPath = Path.GetDirectoryName(Assembly.GetAssembly(GetType()).Location);
				string transPath = string.Format(@"{0}\MulticastTranslation.xml", mainPath);

				if (File.Exists(transPath))
				{
					serviceProvider = new EditorServiceProvider(new VariableCollection(), new Zallevia.EditorSDK.Translation.TranslationTable(transPath), null);
				}
				else
				{
					serviceProvider = new EditorServiceProvider(new VariableCollection(), new Zallevia.EditorSDK.Translation.TranslationTable(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.Scan.DeviceTool.EmbeddedResources.Translation.xml"), new Zallevia.Common.Xml.Uri(Assembly.GetExecutingAssembly().CodeBase)), null);
				}
			}

			if (parentServiceProvider != null)
			{
				var editorHelp = parentServiceProvider.GetService(typeof(EditorHelp)) as EditorHelp;
				if (editorHelp != null)
				{
					serviceProvider.SetService(editorHelp);
				}
			}

			// Subscribing before the language is set means the first SetLanguage already runs
			// TransTableLanguageChanged.
			serviceProvider.TransTable.LanguageChanged += TransTableLanguageChanged;

			// -1 means no explicit choice, so the stored ISOLanguage setting is used; any other
			// value indexes TransTable.Languages directly.
			if (selectedLanguageIndex == -1)
			{
				InitializeLanguage();
			}
			else
			{
				serviceProvider.TransTable.SetLanguage(serviceProvider.TransTable.Languages[selectedLanguageIndex]);
			}

			Text = serviceProvider.TransTable.Translate("ZalleviaDevicemanager");
			SelectionVar = new ArrayVar("SelectionVar");
		}

		/// <summary>
		/// Falls back to "EN" when the stored language code is not one of the translation table's
		/// languages.
		/// </summary>
		private void InitializeLanguage()
		{
			string language = Settings.Get("ISOLanguage").GetStringValue();
			serviceProvider.TransTable.SetLanguage(serviceProvider.TransTable.Languages.Contains(language) ? language : "EN");
		}

		private void InitializeScanHandlerContainer(ScanHandlerContainer scanHandlerContainer)
		{
			scanContainer = scanHandlerContainer;
			scanContainer.ServiceProvider = serviceProvider;
			scanContainer.EnableViews = true;
			// Registers both the scan view and this form as views of the container, so this form
			// receives progress, busy and command notifications through its IControlView members.
			scanContainer.AddMultiCastControlView(scanViewContainer);
			scanContainer.AddMultiCastControlView(this);

			scanViewContainer.MultiselectionEnable = multiSelectionEnabled;

			CreateDeviceRibbonPanels();
		}

		/// <summary>
		/// F5 starts a scan unless one is running, and F1 opens the help file. The key is always
		/// passed on to the base class as well.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			switch (keyData)
			{
				case Keys.F5:
					if (!scanContainer.Scanning)
					{
						scanContainer.Scan(deviceTypeWindow.GetSelectedDeviceTypes());
					}

					break;

				case Keys.F1:
					Help.ShowHelp(this, HelpFile);
					break;
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// On the first activation only, a window whose left edge lies left of its screen is moved
		/// back to the screen's left edge.
		/// </summary>
		protected override void OnActivated(EventArgs e)
		{
			base.OnActivated(e);

			if (!virginActivated)
			{
				virginActivated = true;

				Screen screen = Screen.FromControl(this);

				if (Left < screen.Bounds.Left)
				{
					Left = screen.Bounds.Left;
				}
			}
		}

		/// <summary>
		/// Restores the saved bounds and starts the automatic update checks; any exception here is
		/// swallowed so loading continues.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			try
			{
				InitializeMainWindowSettings();
                firmwareUpdateManager.AutoUpdateCheck();
				if (frameUpdateManager != null)
				{
					frameUpdateManager.AutoUpdateCheck();
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// When updates are available and no frame installation is running, the user is asked
		/// whether to install them. If the firmware dialog returns OK, closing is cancelled and the
		/// method returns before any cleanup, so the handlers and managers stay alive for the
		/// window that remains open.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			if (frameUpdateManager != null && (frameUpdateManager.UpdateAvailable || firmwareUpdateManager.UpdateAvailable) &&
				(!frameUpdateManager.InstallationInProgress))
			{
				if (SystemInstances.MessageService.DisplayMessage(ServiceProvider.TransTable.Translate("Do you want to install the available updates?"), ServiceProvider.TransTable.Translate("Updates available"), MsgBoxButtons.YesNo, MsgBoxIcon.Question, MsgBoxDefaultButton.Button2) == DialogViewResult.Yes)
				{
					if (frameUpdateManager.UpdateAvailable)
					{
						frameUpdateManager.ShowUpdateDialog(this);
					}
					if (firmwareUpdateManager.UpdateAvailable)
					{
						if (firmwareUpdateManager.ShowUpdateDialog(this) == DialogViewResult.OK)
						{
							e.Cancel = true;
							return;
						}
					}
				}
			}

			// Cleanup FirmwareUpdateManager.
			firmwareUpdateManager.OnBeforeUpdateCheck -= FirmwareOnBeforeUpdateCheck;
			firmwareUpdateManager.OnAfterUpdateCheck -= FirmwareOnAfterUpdateCheck;
			firmwareUpdateManager.OnDownloadStarted -= FirmwareOnDownloadStarted;
			firmwareUpdateManager.OnDownloadFinished -= FirmwareOnDownloadFinished;
			statusLabelProgressFw.DoubleClick -= statusLabelProgressFw_DoubleClick;

			// Cleanup FrameUpdateManager.
			if (frameUpdateManager != null)
			{
				frameUpdateManager.OnBeforeUpdateCheck -= FrameOnBeforeUpdateCheck;
				frameUpdateManager.OnAfterUpdateCheck -= FrameOnAfterUpdateCheck;
			}
			statusLabelProgressFrame.DoubleClick -= statusLabelProgressFrame_DoubleClick;

			firmwareUpdateManager.Dispose();
			if (frameUpdateManager != null)
			{
				frameUpdateManager.Dispose();
			}

			// Cleanup and save settings.
			try
			{
				scanViewContainer.SaveLayout();
				scanContainer.Stop();

				UpdateMainWindowSettings();
				UpdatePersistentSettings();
			}
			catch (Exception)
			{
			}

			base.OnClosing(e);
		}

		/// <summary>
		/// All ribbon commands arrive here by name. Scan restarts any running scan with the
		/// currently selected device types; the other cases open modal dialogs owned by this form.
		/// </summary>
		private void CommandHandler(string command, Zallevia.EditorSDK.CommandEventArgs args)
		{
			switch (command)
			{
                case CmdScan:
                    if (scanContainer.Scanning)
                    {
                        scanContainer.Stop();
                    }
                    scanContainer.Scan(deviceTypeWindow.GetSelectedDeviceTypes());
                    break;
                case CmdFirmwareDownloadWizard:
					// The wizard dialog's MinimumSize is set to its initial size, so it cannot
					// shrink below it.
					using (ModelContainer modelContainer = new ModelContainer("QDialogView") { Text = "Firmware Download Wizard" })
					{
						Form form = modelContainer.View as Form;
						if (form != null)
						{
							form.MinimumSize = form.Size;
							form.Owner = this;
						}

						using (DownloadWizard wizard = new DownloadWizard(scanContainer.ServiceProvider.TransTable))
						{
							modelContainer.View.ServiceProvider = wizard.ServiceProvider;
							modelContainer.Add(wizard);

							bool dialogResult = modelContainer.View.ShowDialog();
							// After OK, concrete devices chosen in the wizard take precedence.
							// Otherwise exactly one device type must be chosen, and the download
							// is sent for that type with the chosen interface. Any other result
							// sends nothing.
							if (dialogResult)
							{
								if (wizard.SelectedDevices != null && wizard.SelectedDevices.Count > 0)
								{
									ServiceProvider.SendCommand(Enum.GetName(typeof(ScanHandlerContainer.ServiceProviderCommand), ScanHandlerContainer.ServiceProviderCommand.ActionFirmwareDownload), new Zallevia.EditorSDK.CommandEventArgs(new CommandParameterScanInfoVariableList(wizard.SelectedDevices, false)));
								}
								else if (wizard.SelectedDeviceTypes != null && wizard.SelectedDeviceTypes.Count == 1)
								{
									CommandParameterFirmwareDownloadWithDeviceType parameter = new CommandParameterFirmwareDownloadWithDeviceType(wizard.SelectedDeviceTypes[0], wizard.SelectedInterface, wizard.SelectedInterfaceType, scanContainer.DisableFirmwareCheckOnDownload);
									ServiceProvider.SendCommand(Enum.GetName(typeof(ScanHandlerContainer.ServiceProviderCommand), ScanHandlerContainer.ServiceProviderCommand.ActionFirmwareDownload), new Zallevia.EditorSDK.CommandEventArgs(parameter));
								}
							}
						}
					}

					break;

				case CmdAddFavorite:
					using (ModelContainer modelContainer = new ModelContainer("QDialogView") { Text = ServiceProvider.TransTable.Translate("Favorite") })
					{
						Form form = modelContainer.View as Form;
						if (form != null)
						{
							form.MinimumSize = form.Size;
							form.Owner = this;
						}

						using (FavoriteDialogModel model = new FavoriteDialogModel(scanContainer))
						{
							modelContainer.View.ServiceProvider = model.ServiceProvider;
							modelContainer.Add(model);

							modelContainer.View.ShowDialog();
						}
					}

					break;

				case CmdOptions:
					using (var dialog = SystemInstances.ViewFactory.Create("OptionsDialog", ServiceProvider) as IDialogView)
					{
						dialog.ShowDialog(this);
					}

					break;

				case CmdHelpContents:
					Help.ShowHelp(this, HelpFile);
					break;

				case CmdAbout:
					using (var dialog = SystemInstances.ViewFactory.Create("About", true, Assembly.GetEntryAssembly().GetName().Name) as IDialogView)
					{
						dialog.ShowDialog(this);
					}

					break;

				case CmdInternetUpdateFirmware:
					if (FirmwareRepository.GetRepository() == null)
					{
						string message = serviceProvider.TransTable.Translate("CouldNotFindOrCreateFirmwareRepositoryDirectory", FirmwareRepository.Directory);
						SystemInstances.MessageService.DisplayMessage(message, serviceProvider.TransTable.Translate("Error"), MsgBoxButtons.OK, MsgBoxIcon.Error);
					}

                    firmwareUpdateManager.ShowUpdateDialog(this);
					break;

				case CmdInternetUpdateFrame:
					// The manual check runs between the two cursor changes, so the wait cursor
					// shows while it is in progress.
					Cursor = Cursors.WaitCursor;
					frameUpdateManager.ManualUpdateCheck();
					Cursor = Cursors.Default;
					break;
			}
		}

		/// <summary>
		/// Writes one selected flag per scanable device type and the Enable flag of each scan
		/// handler, so the next start restores the same choices; any exception is swallowed.
		/// </summary>
		private void UpdatePersistentSettings()
		{
			try
			{
				var selectedDeviceTypes = deviceTypeWindow.GetSelectedDeviceTypes();
				foreach (var deviceType in scanContainer.GetAllScanableDevices())
				{
					var settingSelected = new Setting("SelectedDevices", ("device_" + deviceType.Guid), typeof(bool), true);
					settingSelected.SetValue(selectedDeviceTypes.Contains(deviceType), true);
					StorageManager.StoreValue(settingSelected);
				}

				foreach (IScanHandler handler in scanContainer.GetScanHandlers())
				{
					Settings.Get(handler.ProtocolName).SetValue(handler.Enable, true);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Location and size are stored only in the Normal state, so a maximized or minimized
		/// window keeps the last restored bounds; the state itself is always stored.
		/// </summary>
		private void UpdateMainWindowSettings()
		{
			try
			{
				Settings.Get("MainWindowState").SetValue((int)WindowState, 0);
				if (WindowState == FormWindowState.Normal)
				{
					Settings.Get("MainWindowLocation").SetValue(string.Format("{0},{1}", Location.X, Location.Y), "");
					Settings.Get("MainWindowSize").SetValue(string.Format("{0},{1}", Size.Width, Size.Height), "");
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Parses the stored "x,y" and "width,height" strings. If no screen fully contains the
		/// restored bounds, the window is centred on the primary screen; for example, a 1920x1080
		/// screen and a 900x400 window give (510, 340).
		/// </summary>
		private void InitializeMainWindowSettings()
		{
			try
			{
				string[] valueName = Settings.Get("MainWindowLocation").GetStringValue().Split(',');
				Location = new Point(Convert.ToInt32(valueName[0]), Convert.ToInt32(valueName[1]));
				valueName = Settings.Get("MainWindowSize").GetStringValue().Split(',');
				Size = new Size(Convert.ToInt32(valueName[0]), Convert.ToInt32(valueName[1]));
				WindowState = (FormWindowState)Settings.Get("MainWindowState").GetIntValue();
				StartPosition = FormStartPosition.Manual;

				foreach (Screen screen in Screen.AllScreens)
				{
					if (screen.Bounds.Contains(Bounds))
					{
						return;
					}
				}

				Location = new Point((Screen.PrimaryScreen.Bounds.Size.Width / 2) - (Size.Width / 2), (Screen.PrimaryScreen.Bounds.Size.Height / 2) - (Size.Height / 2));
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// value is a fraction of the bar's maximum and the cast truncates: with MaxValue 100,
		/// 0.375 becomes 37.
		/// </summary>
		private void SetProgressBarValue(double value)
		{
			progressBar.Value = ((int)(progressBar.MaxValue * value));
		}

		/// <summary>
		/// Rebuilds the device command panels for the current selection. Handlers are first
		/// detached from the previous selection so they are never attached twice, then attached to
		/// the new devices. All device panels are removed and one panel is added per command group
		/// that is not hidden on the ribbon and has at least one command.
		/// </summary>
		private void CreateDeviceRibbonPanels()
		{
			List<CommandGroup> commandGroups = new List<CommandGroup>();

			if (scanInfos != null)
			{
				foreach (ScanInformationVar scanInfo in scanInfos)
				{
					scanInfo.ConnectionStateChanged -= ConnectionOrDiagnosisStateChanged;
					scanInfo.DiagnoseStateChanged -= ConnectionOrDiagnosisStateChanged;
				}
			}

			scanInfos = scanViewContainer.GetSelectedDevices();

			if (scanInfos.Length >= 1)
			{
				foreach (ScanInformationVar scanInfo in scanInfos)
				{
					scanInfo.ConnectionStateChanged += ConnectionOrDiagnosisStateChanged;
					scanInfo.DiagnoseStateChanged += ConnectionOrDiagnosisStateChanged;
				}
			}

            if (commandHandler == null)
            {
                commandHandler = new CommandHandler(serviceProvider, this.DisableFirmwareCheckOnDownload);
            }
            commandGroups = commandHandler.GetCommands(new List<ScanInformationVar>(scanInfos));

			ribbon.SuspendLayout();

			actionsRibbonPage.RemoveAll(typeof(ZalleviaDeviceRibbonPanel));

			foreach (CommandGroup group in commandGroups)
			{
				if (!group.HideOnRibbon)
				{
					ZalleviaDeviceRibbonPanel commandsRibbonPanel = new ZalleviaDeviceRibbonPanel
					{
						Title = group.Name,
						Icon = group.Icon
					};

					foreach (Command command in group.Commands)
					{
						commandsRibbonPanel.Items.Add(new CommandRibbonButton(command));
					}

					if (commandsRibbonPanel.Items.Count > 0)
					{
						actionsRibbonPage.Items.Add(commandsRibbonPanel);
					}
				}
			}

			actionsRibbonPage.Invalidate();

			ribbon.ResumeLayout();
		}

		private void qRibbonApplicationButton1_ItemActivated(object sender, QCompositeEventArgs e)
		{
            Process.Start("https://www.devicetools.example");
		}

		/// <summary>
		/// The frame update dialog opens only when an update is available, while the firmware label
		/// opens its dialog on every double-click.
		/// </summary>
		private void statusLabelProgressFrame_DoubleClick(object sender, EventArgs e)
		{
            if(frameUpdateManager.UpdateAvailable == true)
                frameUpdateManager.ShowUpdateDialog(this);
		}

		private void statusLabelProgressFw_DoubleClick(object sender, EventArgs e)
		{
            firmwareUpdateManager.ShowUpdateDialog(this);
		}

		/// <summary>
		/// The after-check events are marshalled with a blocking Invoke before the status strip and
		/// tooltip are refreshed.
		/// </summary>
		private void FrameOnAfterUpdateCheck(object sender, EventArgs e)
		{
			Invoke(new MethodInvoker(() =>
			{
                RefreshFrameUpdateStatusStip();
				ShowFrameUpdateToolTip();
			}));
		}

		private void FrameOnBeforeUpdateCheck(object sender, EventArgs e)
		{
            statusLabelProgressFrame.Image = Resources.UpdateProgress;
			ShowStatusStripToolTip(statusLabelProgressFrame, ServiceProvider.TransTable.Translate("Searching for updates ..."));
		}

		private void FirmwareOnAfterUpdateCheck(object sender, EventArgs e)
		{
			Invoke(new MethodInvoker(() =>
			{
				RefreshFirmwareUpdateStatusStip();
				ShowFirmwareUpdateToolTip();
			}));
		}

		private void FirmwareOnBeforeUpdateCheck(object sender, EventArgs e)
		{
			statusLabelProgressFw.Image = Resources.UpdateProgress;
			ShowStatusStripToolTip(statusLabelProgressFw, ServiceProvider.TransTable.Translate("Searching for updates ..."));
		}

		private void FirmwareOnDownloadFinished(object sender, EventArgs e)
		{
			ShowStatusStripToolTip(statusLabelProgressFw, ServiceProvider.TransTable.Translate("DownloadFinished"));
			RefreshFirmwareUpdateStatusStip();
		}

		private void FirmwareOnDownloadStarted(object sender, EventArgs e)
		{
			ShowStatusStripToolTip(statusLabelProgressFw, ServiceProvider.TransTable.Translate("DownloadInProgress"));
			statusLabelProgressFw.Image = Resources.FwDownloadInProgress;
		}

		/// <summary>
		/// The tooltip is created with the components container, so it is disposed together with
		/// the form.
		/// </summary>
		private void ShowStatusStripToolTip(ToolStripItem item, string text)
		{			
			if (statusToolTip == null)
			{
				statusToolTip = new ToolTip(components) { IsBalloon = true };
			}

			ToolTip toolTip = statusToolTip;
			// One balloon is reused for every call and shown 40 pixels above the item for 3
			// seconds. BeginInvoke lets the layout settle before the position is read.
			BeginInvoke( new MethodInvoker(() => toolTip.Show(text, this, PointToClient(item.GetCurrentParent().Parent.PointToScreen(new Point(item.Bounds.Location.X, item.Bounds.Location.Y - 40))), 3000)));
		}

		/// <summary>
		/// Refreshes the text that depends on the language, rebuilds the device panels so their
		/// titles are translated again, and stores the new language so the next start uses it.
		/// </summary>
		private void TransTableLanguageChanged(object sender, EventArgs e)
		{
			Text = serviceProvider.TransTable.Translate("ZalleviaDevicemanager");
			RefreshFrameUpdateStatusStip();
			RefreshFirmwareUpdateStatusStip();
			CreateDeviceRibbonPanels();
			actionsScanRibbonItem.Shortcut = Shortcut.CtrlS;
			Settings.Get("ISOLanguage").SetValue(serviceProvider.TransTable.CurrentLanguageName, "");
		}

		/// <summary>
		/// Starts a firmware download for the clicked item's device type with no interface given,
		/// using the container's current firmware-check flag.
		/// </summary>
		private void RecoveryRibbonChildItemActivated(object sender, QCompositeEventArgs e)
		{
			DeviceTypeRibbonItem DeviceItem = sender as DeviceTypeRibbonItem;
			if (DeviceItem != null)
			{
				CommandParameterFirmwareDownloadWithDeviceType parameter = new CommandParameterFirmwareDownloadWithDeviceType(DeviceItem.DeviceType, null, null, scanContainer.DisableFirmwareCheckOnDownload);
				serviceProvider.SendCommand(Enum.GetName(typeof(ScanHandlerContainer.ServiceProviderCommand), ScanHandlerContainer.ServiceProviderCommand.ActionFirmwareDownload), new Zallevia.EditorSDK.CommandEventArgs(parameter));
			}
		}

		/// <summary>
		/// Only the clicked item stays checked; SetLanguage then raises LanguageChanged, which
		/// persists the choice.
		/// </summary>
		private void LanguageRibbonItemActivated(object sender, QCompositeEventArgs e)
		{
			foreach (QRibbonItem item in extrasSettingsLangRibbonItem.ChildItems)
			{
				item.Checked = (item == sender);
			}

			if (sender is QRibbonItem)
				serviceProvider.TransTable.SetLanguage((sender as QRibbonItem).Title);
		}

        private void ScanViewContainerSelectionChanged(object sender, DeviceSelectionEventArgs e)
        {
            CreateDeviceRibbonPanels();
        }

        /// <summary>
        /// State changes can come from other threads, so the rebuild goes through BeginInvoke when
        /// needed.
        /// </summary>
        private void ConnectionOrDiagnosisStateChanged(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(CreateDeviceRibbonPanels));
            }
            else
            {
                CreateDeviceRibbonPanels();
            }
        }

        /// <summary>
        /// Choosing a type in the drop-down closes it and restarts the scan with the types from the
        /// event.
        /// </summary>
        private void DeviceTypeWindow_OnDeviceTypeClicked(object sender, DeviceTypeSelectionEventArgs e)
        {
            deviceTypeWindow.Close(QFloatingWindowCloseType.Normal);
            if (scanContainer.Scanning)
            {
                scanContainer.Stop();
            }
            scanContainer.Scan(e.Devices);
        }

        /// <summary>
        /// Refreshes the drop-down's item visibility each time it opens.
        /// </summary>
        private void actionsScanRibbonItem_ItemExpanding(object sender, QCompositeExpandingCancelEventArgs e)
        {
            deviceTypeWindow.UpdateItemVisibility();
        }

        public void SetCommandHandler(ICommandHandler commandHandler)
		{
		}

		/// <summary>
		/// From another thread, two calls are queued on the progress bar: first the value, then a
		/// repaint; they run in that order.
		/// </summary>
		public void SetProgressValue(double currentValue)
		{
			if (InvokeRequired)
			{
				progressBar.BeginInvoke(new MethodInvoker(() => SetProgressBarValue(currentValue)));
				progressBar.BeginInvoke(new MethodInvoker(() => progressBar.Update()));
			}
			else
			{
				SetProgressBarValue(currentValue);
				Update();
			}
		}

		/// <summary>
		/// While busy, the Scan item is disabled and the progress bar runs in marquee mode.
		/// </summary>
		public void SetBusy(bool busy)
		{
			if (InvokeRequired)
				progressBar.BeginInvoke(new MethodInvoker(() => this.InnerSetBusy(busy)));
			else
				this.InnerSetBusy(busy);
		}

		private void InnerSetBusy(bool busy)
		{
			actionsScanRibbonItem.Enabled = !busy;
			progressBar.SetMarquee(busy);
		}

		/// <summary>
		/// The progress bar is reset to zero both before and after every command.
		/// </summary>
		public void BeforeCommand(Commands command)
		{
			SetProgressValue(0);
		}

		public void AfterCommand(Commands command)
		{
			SetProgressValue(0);
		}

		/// <summary>
		/// Detaches the handlers this form attached to objects that may outlive it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
                deviceTypeWindow.OnDeviceTypeClicked -= new DeviceTypeGroupItem.DeviceTypeSelectionHandler(DeviceTypeWindow_OnDeviceTypeClicked);
				serviceProvider.TransTable.LanguageChanged -= TransTableLanguageChanged;
				scanViewContainer.SelectionChanged -= ScanViewContainerSelectionChanged;

				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		#region Designer-Code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScanDialog));
            this.toolStripImageList = new System.Windows.Forms.ImageList(this.components);
            this.statusStripProtocols = new System.Windows.Forms.StatusStrip();
            this.statusStripOptions = new System.Windows.Forms.StatusStrip();
            this.statusStripVersion = new System.Windows.Forms.StatusStrip();
            this.qRibbonCaption1 = new Qios.DevSuite.Components.Ribbon.QRibbonCaption();
            this.qRibbonApplicationButton1 = new Qios.DevSuite.Components.Ribbon.QRibbonApplicationButton();
            this.qRibbonLaunchBar1 = new Qios.DevSuite.Components.Ribbon.QRibbonLaunchBar();
            this.statusStripPanel = new System.Windows.Forms.Panel();
            this.statusStripPanelProgressBar = new System.Windows.Forms.Panel();
            this.statusStripPanelUpdate = new System.Windows.Forms.Panel();
            this.statusStripUpdate = new System.Windows.Forms.StatusStrip();
            this.statusLabelProgressFrame = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelProgressFw = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStripPanelInfo = new System.Windows.Forms.Panel();
            this.statusStripInfo = new System.Windows.Forms.StatusStrip();
            this.statusLabelNetworkAdapter = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStripPanelProtocols = new System.Windows.Forms.Panel();
            this.statusStripPanelOptions = new System.Windows.Forms.Panel();
            this.statusStripPanelVersion = new System.Windows.Forms.Panel();
            this.scanViewContainer = new Zallevia.Scan.DeviceTool.Forms.ScanViewContainer();
            this.progressBar = new Zallevia.Scan.DeviceTool.Forms.RibbonControls.QProgressBarEx();
            this.ribbon = new Zallevia.Scan.DeviceTool.Forms.RibbonControls.ZalleviaRibbon();
            this.actionsRibbonPage = new Zallevia.Scan.DeviceTool.Forms.RibbonControls.ZalleviaRibbonPage();
            this.actionsGeneralRibbonPanel = new Zallevia.Scan.DeviceTool.Forms.RibbonControls.ZalleviaRibbonPanel();
            this.actionsScanRibbonItem = new Zallevia.Scan.DeviceTool.Forms.RibbonControls.ZalleviaRibbonItem();
            this.actionsFwWizardRibbonItem = new Zallevia.Scan.DeviceTool.Forms.RibbonControls.ZalleviaRibbonItem();
            this.actionsRecoveryRibbonItem = new Zallevia.Scan.DeviceTool.Forms.RibbonControls.ZalleviaRibbonItem();
            this.actionsAddFavoriteRibbonItem = new Zallevia.Scan.DeviceTool.Forms.RibbonControls.ZalleviaRibbonItem();
            this.extrasRibbonPage = new Zallevia.Scan.DeviceTool.Forms.RibbonControls.ZalleviaRibbonPage();
            this.extrasUpdateRibbonPanel = new Zallevia.Scan.DeviceTool.Forms.RibbonControls.ZalleviaRibbonPanel();
            this.extrasUpdateAppRibbonItem = new Zallevia.Scan.DeviceTool.Forms.RibbonControls.ZalleviaRibbonItem();
            this.extrasUpdateFWRibbonItem = new Zallevia.Scan.DeviceTool.Forms.RibbonControls.ZalleviaRibbonItem();
            this.extrasSettingsRibbonPanel = new Zallevia.Scan.DeviceTool.Forms.RibbonControls.ZalleviaRibbonPanel();
            this.extrasSettingsRibbonItem = new Zallevia.Scan.DeviceTool.Forms.RibbonControls.ZalleviaRibbonItem();
            this.extrasSettingsLangRibbonItem = new Zallevia.Scan.DeviceTool.Forms.RibbonControls.ZalleviaRibbonItem();
            this.helpRibbonPage = new Zallevia.Scan.DeviceTool.Forms.RibbonControls.ZalleviaRibbonPage();
            this.qRibbonPanel1 = new Zallevia.Scan.DeviceTool.Forms.RibbonControls.ZalleviaRibbonPanel();
            this.helpContentRibbonItem = new Zallevia.Scan.DeviceTool.Forms.RibbonControls.ZalleviaRibbonItem();
            this.helpAboutRibbonItem = new Zallevia.Scan.DeviceTool.Forms.RibbonControls.ZalleviaRibbonItem();
            this.helpLaunchBarRibbonItem = new Zallevia.Scan.DeviceTool.Forms.RibbonControls.ZalleviaRibbonItem();
            ((System.ComponentModel.ISupportInitialize)(this.qRibbonCaption1)).BeginInit();
            this.statusStripPanel.SuspendLayout();
            this.statusStripPanelProgressBar.SuspendLayout();
            this.statusStripPanelUpdate.SuspendLayout();
            this.statusStripUpdate.SuspendLayout();
            this.statusStripPanelInfo.SuspendLayout();
            this.statusStripInfo.SuspendLayout();
            this.statusStripPanelProtocols.SuspendLayout();
            this.statusStripPanelOptions.SuspendLayout();
            this.statusStripPanelVersion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            this.ribbon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.actionsRibbonPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extrasRibbonPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpRibbonPage)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripImageList
            // 
            this.toolStripImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("toolStripImageList.ImageStream")));
            this.toolStripImageList.TransparentColor = System.Drawing.Color.White;
            this.toolStripImageList.Images.SetKeyName(0, "");
            this.toolStripImageList.Images.SetKeyName(1, "");
            // 
            // statusStripProtocols
            // 
            this.statusStripProtocols.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusStripProtocols.Location = new System.Drawing.Point(0, 0);
            this.statusStripProtocols.Name = "statusStripProtocols";
            this.statusStripProtocols.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStripProtocols.ShowItemToolTips = true;
            this.statusStripProtocols.Size = new System.Drawing.Size(146, 22);
            this.statusStripProtocols.SizingGrip = false;
            this.statusStripProtocols.TabIndex = 11;
            // 
            // statusStripOptions
            // 
            this.statusStripOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusStripOptions.Location = new System.Drawing.Point(0, 0);
            this.statusStripOptions.Name = "statusStripOptions";
            this.statusStripOptions.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStripOptions.ShowItemToolTips = true;
            this.statusStripOptions.Size = new System.Drawing.Size(59, 22);
            this.statusStripOptions.SizingGrip = false;
            this.statusStripOptions.TabIndex = 11;
            // 
            // statusStripVersion
            // 
            this.statusStripVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusStripVersion.Location = new System.Drawing.Point(0, 0);
            this.statusStripVersion.Margin = new System.Windows.Forms.Padding(12, 0, 12, 0);
            this.statusStripVersion.Name = "statusStripVersion";
            this.statusStripVersion.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStripVersion.ShowItemToolTips = true;
            this.statusStripVersion.Size = new System.Drawing.Size(202, 22);
            this.statusStripVersion.TabIndex = 11;
            // 
            // qRibbonCaption1
            // 
            this.qRibbonCaption1.ApplicationButton = this.qRibbonApplicationButton1;
            this.qRibbonCaption1.ColorScheme.CurrentTheme = "LunaSilver";
            this.qRibbonCaption1.ColorScheme.InheritCurrentThemeFromGlobal = false;
            this.qRibbonCaption1.Configuration.ApplicationButtonAreaConfiguration.Margin = new Qios.DevSuite.Components.QMargin(0, 4, 0, -8);
            this.qRibbonCaption1.Configuration.IconConfiguration.Visible = Qios.DevSuite.Components.QTristateBool.True;
            this.qRibbonCaption1.LaunchBar = this.qRibbonLaunchBar1;
            this.qRibbonCaption1.Location = new System.Drawing.Point(0, 0);
            this.qRibbonCaption1.Name = "qRibbonCaption1";
            this.qRibbonCaption1.Size = new System.Drawing.Size(894, 28);
            this.qRibbonCaption1.TabIndex = 15;
            this.qRibbonCaption1.Text = "ElroNo";
            // 
            // qRibbonApplicationButton1
            // 
            this.qRibbonApplicationButton1.ForegroundImage = global::Zallevia.Scan.DeviceTool.Properties.Resources.RibbonLogo;
            this.qRibbonApplicationButton1.ItemActivated += new Qios.DevSuite.Components.QCompositeEventHandler(this.qRibbonApplicationButton1_ItemActivated);
            // 
            // qRibbonLaunchBar1
            // 
            this.qRibbonLaunchBar1.Configuration.CustomizeItemConfiguration.Visible = Qios.DevSuite.Components.QTristateBool.True;
            this.qRibbonLaunchBar1.Items.Add(this.helpLaunchBarRibbonItem);
            // 
            // statusStripPanel
            // 
            this.statusStripPanel.Controls.Add(this.statusStripPanelProgressBar);
            this.statusStripPanel.Controls.Add(this.statusStripPanelUpdate);
            this.statusStripPanel.Controls.Add(this.statusStripPanelInfo);
            this.statusStripPanel.Controls.Add(this.statusStripPanelProtocols);
            this.statusStripPanel.Controls.Add(this.statusStripPanelOptions);
            this.statusStripPanel.Controls.Add(this.statusStripPanelVersion);
            this.statusStripPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusStripPanel.Location = new System.Drawing.Point(0, 439);
            this.statusStripPanel.Name = "statusStripPanel";
            this.statusStripPanel.Size = new System.Drawing.Size(894, 26);
            this.statusStripPanel.TabIndex = 18;
            // 
            // statusStripPanelProgressBar
            // 
            this.statusStripPanelProgressBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.statusStripPanelProgressBar.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.statusStripPanelProgressBar.Controls.Add(this.progressBar);
            this.statusStripPanelProgressBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusStripPanelProgressBar.Location = new System.Drawing.Point(0, 0);
            this.statusStripPanelProgressBar.Name = "statusStripPanelProgressBar";
            this.statusStripPanelProgressBar.Padding = new System.Windows.Forms.Padding(3);
            this.statusStripPanelProgressBar.Size = new System.Drawing.Size(336, 26);
            this.statusStripPanelProgressBar.TabIndex = 2;
            // 
            // statusStripPanelUpdate
            // 
            this.statusStripPanelUpdate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.statusStripPanelUpdate.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.statusStripPanelUpdate.Controls.Add(this.statusStripUpdate);
            this.statusStripPanelUpdate.Dock = System.Windows.Forms.DockStyle.Right;
            this.statusStripPanelUpdate.Location = new System.Drawing.Point(336, 0);
            this.statusStripPanelUpdate.Name = "statusStripPanelUpdate";
            this.statusStripPanelUpdate.Size = new System.Drawing.Size(50, 26);
            this.statusStripPanelUpdate.TabIndex = 3;
            // 
            // statusStripUpdate
            // 
            this.statusStripUpdate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabelProgressFrame,
            this.statusLabelProgressFw});
            this.statusStripUpdate.Location = new System.Drawing.Point(0, 0);
            this.statusStripUpdate.Name = "statusStripUpdate";
            this.statusStripUpdate.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStripUpdate.ShowItemToolTips = true;
            this.statusStripUpdate.Size = new System.Drawing.Size(46, 22);
            this.statusStripUpdate.SizingGrip = false;
            this.statusStripUpdate.TabIndex = 0;
            // 
            // statusLabelProgressFrame
            // 
            this.statusLabelProgressFrame.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.statusLabelProgressFrame.Name = "statusLabelProgressFrame";
            this.statusLabelProgressFrame.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.statusLabelProgressFrame.Size = new System.Drawing.Size(6, 17);
            // 
            // statusLabelProgressFw
            // 
            this.statusLabelProgressFw.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.statusLabelProgressFw.Name = "statusLabelProgressFw";
            this.statusLabelProgressFw.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.statusLabelProgressFw.Size = new System.Drawing.Size(6, 17);
            // 
            // statusStripPanelInfo
            // 
            this.statusStripPanelInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.statusStripPanelInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.statusStripPanelInfo.Controls.Add(this.statusStripInfo);
            this.statusStripPanelInfo.Dock = System.Windows.Forms.DockStyle.Right;
            this.statusStripPanelInfo.Location = new System.Drawing.Point(386, 0);
            this.statusStripPanelInfo.Name = "statusStripPanelInfo";
            this.statusStripPanelInfo.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.statusStripPanelInfo.Size = new System.Drawing.Size(89, 26);
            this.statusStripPanelInfo.TabIndex = 3;
            // 
            // statusStripInfo
            // 
            this.statusStripInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabelNetworkAdapter});
            this.statusStripInfo.Location = new System.Drawing.Point(4, 0);
            this.statusStripInfo.Name = "statusStripInfo";
            this.statusStripInfo.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStripInfo.ShowItemToolTips = true;
            this.statusStripInfo.Size = new System.Drawing.Size(77, 22);
            this.statusStripInfo.SizingGrip = false;
            this.statusStripInfo.TabIndex = 0;
            this.statusStripInfo.Text = "statusStrip1";
            // 
            // statusLabelNetworkAdapter
            // 
            this.statusLabelNetworkAdapter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.statusLabelNetworkAdapter.Image = global::Zallevia.Scan.DeviceTool.Properties.Resources.NetworkAdapter;
            this.statusLabelNetworkAdapter.Name = "statusLabelNetworkAdapter";
            this.statusLabelNetworkAdapter.Size = new System.Drawing.Size(16, 17);
            // 
            // statusStripPanelProtocols
            // 
            this.statusStripPanelProtocols.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.statusStripPanelProtocols.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.statusStripPanelProtocols.Controls.Add(this.statusStripProtocols);
            this.statusStripPanelProtocols.Dock = System.Windows.Forms.DockStyle.Right;
            this.statusStripPanelProtocols.Location = new System.Drawing.Point(475, 0);
            this.statusStripPanelProtocols.Name = "statusStripPanelProtocols";
            this.statusStripPanelProtocols.Size = new System.Drawing.Size(150, 26);
            this.statusStripPanelProtocols.TabIndex = 1;
            // 
            // statusStripPanelOptions
            // 
            this.statusStripPanelOptions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.statusStripPanelOptions.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.statusStripPanelOptions.Controls.Add(this.statusStripOptions);
            this.statusStripPanelOptions.Dock = System.Windows.Forms.DockStyle.Right;
            this.statusStripPanelOptions.Location = new System.Drawing.Point(625, 0);
            this.statusStripPanelOptions.Name = "statusStripPanelOptions";
            this.statusStripPanelOptions.Size = new System.Drawing.Size(63, 26);
            this.statusStripPanelOptions.TabIndex = 1;
            // 
            // statusStripPanelVersion
            // 
            this.statusStripPanelVersion.AutoSize = true;
            this.statusStripPanelVersion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.statusStripPanelVersion.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.statusStripPanelVersion.Controls.Add(this.statusStripVersion);
            this.statusStripPanelVersion.Dock = System.Windows.Forms.DockStyle.Right;
            this.statusStripPanelVersion.Location = new System.Drawing.Point(688, 0);
            this.statusStripPanelVersion.Name = "statusStripPanelVersion";
            this.statusStripPanelVersion.Size = new System.Drawing.Size(206, 26);
            this.statusStripPanelVersion.TabIndex = 1;
            // 
            // scanViewContainer
            // 
            this.scanViewContainer.Command = null;
            this.scanViewContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scanViewContainer.LinkedVar = null;
            this.scanViewContainer.Location = new System.Drawing.Point(0, 161);
            this.scanViewContainer.MultiselectionEnable = true;
            this.scanViewContainer.Name = "scanViewContainer";
            this.scanViewContainer.ScanHandlerContainer = null;
            this.scanViewContainer.ShowToolTips = true;
            this.scanViewContainer.Size = new System.Drawing.Size(894, 278);
            this.scanViewContainer.TabIndex = 14;
            this.scanViewContainer.ViewDeviceProperties = true;
            // 
            // progressBar
            // 
            this.progressBar.ColorScheme.ProgressBarColor1.SetColor("VistaBlack", System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(145)))), ((int)(((byte)(220))))), false);
            this.progressBar.ColorScheme.ProgressBarColor2.SetColor("VistaBlack", System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(235)))), ((int)(((byte)(246))))), false);
            this.progressBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBar.Location = new System.Drawing.Point(3, 3);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(326, 16);
            this.progressBar.TabIndex = 17;
            // 
            // ribbon
            // 
            this.ribbon.ActiveTabPage = this.actionsRibbonPage;
            this.ribbon.BackgroundImage = global::Zallevia.Scan.DeviceTool.Properties.Resources.Logo;
            this.ribbon.BackgroundImageAlign = Qios.DevSuite.Components.QImageAlign.TopLeft;
            this.ribbon.BackgroundImageOffset = new System.Drawing.Point(-10, 10);
            this.ribbon.ColorScheme.CurrentTheme = "LunaSilver";
            this.ribbon.ColorScheme.InheritCurrentThemeFromGlobal = false;
            this.ribbon.Controls.Add(this.actionsRibbonPage);
            this.ribbon.Controls.Add(this.extrasRibbonPage);
            this.ribbon.Controls.Add(this.helpRibbonPage);
            this.ribbon.Cursor = System.Windows.Forms.Cursors.Default;
            this.ribbon.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbon.Location = new System.Drawing.Point(0, 28);
            this.ribbon.Name = "ribbon";
            this.ribbon.PersistGuid = new System.Guid("c62ecf22-129f-47dc-b169-c75c792aac8e");
            this.ribbon.ServiceProvider = null;
            this.ribbon.Size = new System.Drawing.Size(894, 133);
            this.ribbon.TabIndex = 16;
            this.ribbon.TabStripConfiguration.HelpButtonVisible = false;
            this.ribbon.Text = "ribbon";
            // 
            // actionsRibbonPage
            // 
            this.actionsRibbonPage.ButtonOrder = 0;
            this.actionsRibbonPage.Items.Add(this.actionsGeneralRibbonPanel);
            this.actionsRibbonPage.Location = new System.Drawing.Point(2, 31);
            this.actionsRibbonPage.Name = "actionsRibbonPage";
            this.actionsRibbonPage.PersistGuid = new System.Guid("7a6eb96e-bff7-427e-884c-b44346ea007a");
            this.actionsRibbonPage.ServiceProvider = null;
            this.actionsRibbonPage.Size = new System.Drawing.Size(888, 98);
            this.actionsRibbonPage.Text = "Actions";
            this.actionsRibbonPage.ToolTipText = "";
            this.actionsRibbonPage.TranslationKey = "Actions";
            // 
            // actionsGeneralRibbonPanel
            // 
            this.actionsGeneralRibbonPanel.Configuration.CaptionConfiguration.ShowDialogConfiguration.Visible = Qios.DevSuite.Components.QTristateBool.True;
            this.actionsGeneralRibbonPanel.Items.Add(this.actionsScanRibbonItem);
            this.actionsGeneralRibbonPanel.Items.Add(this.actionsFwWizardRibbonItem);
            this.actionsGeneralRibbonPanel.Items.Add(this.actionsRecoveryRibbonItem);
            this.actionsGeneralRibbonPanel.Items.Add(this.actionsAddFavoriteRibbonItem);
            this.actionsGeneralRibbonPanel.ServiceProvider = null;
            this.actionsGeneralRibbonPanel.Title = "General";
            this.actionsGeneralRibbonPanel.TranslationKey = "General";
            // 
            // actionsScanRibbonItem
            // 
            this.actionsScanRibbonItem.Command = "";
            this.actionsScanRibbonItem.Configuration.ContentLayoutOrder = "Icon, DropDownSplit, Content, Shortcut, DropDownButton";
            this.actionsScanRibbonItem.Configuration.Direction = Qios.DevSuite.Components.QPartDirection.Down;
            this.actionsScanRibbonItem.Configuration.DropDownSeparated = true;
            this.actionsScanRibbonItem.Configuration.IconConfiguration.AlignmentVertical = Qios.DevSuite.Components.QPartAlignment.Near;
            this.actionsScanRibbonItem.Configuration.IconConfiguration.IconSize = new System.Drawing.Size(32, 32);
            this.actionsScanRibbonItem.Configuration.StretchVertical = true;
            this.actionsScanRibbonItem.Configuration.TitleConfiguration.AlignmentVertical = Qios.DevSuite.Components.QPartAlignment.Near;
            this.actionsScanRibbonItem.Icon = ((System.Drawing.Icon)(resources.GetObject("actionsScanRibbonItem.Icon")));
            this.actionsScanRibbonItem.ServiceProvider = null;
            this.actionsScanRibbonItem.Title = "Scan";
            this.actionsScanRibbonItem.ToolTipText = "";
            this.actionsScanRibbonItem.ToolTipTranslationKey = "Scan Tooltip";
            this.actionsScanRibbonItem.TranslationKey = "Scan";
            this.actionsScanRibbonItem.ItemExpanding += new Qios.DevSuite.Components.QCompositeExpandingCancelEventHandler(this.actionsScanRibbonItem_ItemExpanding);
            // 
            // actionsFwWizardRibbonItem
            // 
            this.actionsFwWizardRibbonItem.Command = "";
            this.actionsFwWizardRibbonItem.Configuration.ContentLayoutOrder = "Icon, DropDownSplit, Content, Shortcut, DropDownButton";
            this.actionsFwWizardRibbonItem.Configuration.Direction = Qios.DevSuite.Components.QPartDirection.Down;
            this.actionsFwWizardRibbonItem.Configuration.DropDownSeparated = true;
            this.actionsFwWizardRibbonItem.Configuration.IconConfiguration.AlignmentVertical = Qios.DevSuite.Components.QPartAlignment.Near;
            this.actionsFwWizardRibbonItem.Configuration.IconConfiguration.IconSize = new System.Drawing.Size(32, 32);
            this.actionsFwWizardRibbonItem.Configuration.StretchVertical = true;
            this.actionsFwWizardRibbonItem.Configuration.TitleConfiguration.AlignmentVertical = Qios.DevSuite.Components.QPartAlignment.Near;
            this.actionsFwWizardRibbonItem.Icon = ((System.Drawing.Icon)(resources.GetObject("actionsFwWizardRibbonItem.Icon")));
            this.actionsFwWizardRibbonItem.ServiceProvider = null;
            this.actionsFwWizardRibbonItem.Title = "Firmware";
            this.actionsFwWizardRibbonItem.ToolTipTranslationKey = "FirmwareDownload Tooltip Wizard";
            // 
            // actionsRecoveryRibbonItem
            // 
            this.actionsRecoveryRibbonItem.Command = "";
            this.actionsRecoveryRibbonItem.Configuration.Direction = Qios.DevSuite.Components.QPartDirection.Down;
            this.actionsRecoveryRibbonItem.Configuration.IconConfiguration.AlignmentVertical = Qios.DevSuite.Components.QPartAlignment.Near;
            this.actionsRecoveryRibbonItem.Configuration.IconConfiguration.IconSize = new System.Drawing.Size(32, 32);
            this.actionsRecoveryRibbonItem.Configuration.StretchVertical = true;
            this.actionsRecoveryRibbonItem.Configuration.TitleConfiguration.AlignmentVertical = Qios.DevSuite.Components.QPartAlignment.Near;
            this.actionsRecoveryRibbonItem.Icon = ((System.Drawing.Icon)(resources.GetObject("actionsRecoveryRibbonItem.Icon")));
            this.actionsRecoveryRibbonItem.ServiceProvider = null;
            this.actionsRecoveryRibbonItem.Title = "Recovery";
            this.actionsRecoveryRibbonItem.ToolTipTranslationKey = "Recovery Tooltip";
            this.actionsRecoveryRibbonItem.TranslationKey = "Recovery";
            // 
            // actionsAddFavoriteRibbonItem
            // 
            this.actionsAddFavoriteRibbonItem.Command = "";
            this.actionsAddFavoriteRibbonItem.Configuration.Direction = Qios.DevSuite.Components.QPartDirection.Down;
            this.actionsAddFavoriteRibbonItem.Configuration.IconConfiguration.AlignmentVertical = Qios.DevSuite.Components.QPartAlignment.Near;
            this.actionsAddFavoriteRibbonItem.Configuration.IconConfiguration.IconSize = new System.Drawing.Size(32, 32);
            this.actionsAddFavoriteRibbonItem.Configuration.StretchVertical = true;
            this.actionsAddFavoriteRibbonItem.Configuration.TitleConfiguration.AlignmentVertical = Qios.DevSuite.Components.QPartAlignment.Near;
            this.actionsAddFavoriteRibbonItem.Icon = ((System.Drawing.Icon)(resources.GetObject("actionsAddFavoriteRibbonItem.Icon")));
            this.actionsAddFavoriteRibbonItem.ServiceProvider = null;
            this.actionsAddFavoriteRibbonItem.Title = "Favorite";
            this.actionsAddFavoriteRibbonItem.ToolTipTranslationKey = "AddFavorite Tooltip";
            this.actionsAddFavoriteRibbonItem.TranslationKey = "Favorite";
            // 
            // extrasRibbonPage
            // 
            this.extrasRibbonPage.ButtonOrder = 1;
            this.extrasRibbonPage.Items.Add(this.extrasUpdateRibbonPanel);
            this.extrasRibbonPage.Items.Add(this.extrasSettingsRibbonPanel);
            this.extrasRibbonPage.Location = new System.Drawing.Point(2, 31);
            this.extrasRibbonPage.Name = "extrasRibbonPage";
            this.extrasRibbonPage.PersistGuid = new System.Guid("ac31d32b-7b4c-451c-a7f8-701d62272496");
            this.extrasRibbonPage.ServiceProvider = null;
            this.extrasRibbonPage.Size = new System.Drawing.Size(888, 98);
            this.extrasRibbonPage.Text = "Extras";
            // 
            // extrasUpdateRibbonPanel
            // 
            this.extrasUpdateRibbonPanel.Configuration.CaptionConfiguration.ShowDialogConfiguration.Visible = Qios.DevSuite.Components.QTristateBool.True;
            this.extrasUpdateRibbonPanel.Items.Add(this.extrasUpdateAppRibbonItem);
            this.extrasUpdateRibbonPanel.Items.Add(this.extrasUpdateFWRibbonItem);
            this.extrasUpdateRibbonPanel.ServiceProvider = null;
            this.extrasUpdateRibbonPanel.Title = "Online Update";
            this.extrasUpdateRibbonPanel.TranslationKey = "OnlineUpdate";
            // 
            // extrasUpdateAppRibbonItem
            // 
            this.extrasUpdateAppRibbonItem.Command = "";
            this.extrasUpdateAppRibbonItem.Configuration.Direction = Qios.DevSuite.Components.QPartDirection.Down;
            this.extrasUpdateAppRibbonItem.Configuration.IconConfiguration.AlignmentVertical = Qios.DevSuite.Components.QPartAlignment.Near;
            this.extrasUpdateAppRibbonItem.Configuration.IconConfiguration.IconSize = new System.Drawing.Size(32, 32);
            this.extrasUpdateAppRibbonItem.Configuration.StretchVertical = true;
            this.extrasUpdateAppRibbonItem.Configuration.TitleConfiguration.AlignmentVertical = Qios.DevSuite.Components.QPartAlignment.Near;
            this.extrasUpdateAppRibbonItem.Icon = ((System.Drawing.Icon)(resources.GetObject("extrasUpdateAppRibbonItem.Icon")));
            this.extrasUpdateAppRibbonItem.ServiceProvider = null;
            this.extrasUpdateAppRibbonItem.Title = "Application";
            this.extrasUpdateAppRibbonItem.ToolTipTranslationKey = "ApplicationUpdate Tooltip";
            this.extrasUpdateAppRibbonItem.TranslationKey = "Application";
            // 
            // extrasUpdateFWRibbonItem
            // 
            this.extrasUpdateFWRibbonItem.Command = "";
            this.extrasUpdateFWRibbonItem.Configuration.Direction = Qios.DevSuite.Components.QPartDirection.Down;
            this.extrasUpdateFWRibbonItem.Configuration.IconConfiguration.AlignmentVertical = Qios.DevSuite.Components.QPartAlignment.Near;
            this.extrasUpdateFWRibbonItem.Configuration.IconConfiguration.IconSize = new System.Drawing.Size(32, 32);
            this.extrasUpdateFWRibbonItem.Configuration.StretchVertical = true;
            this.extrasUpdateFWRibbonItem.Configuration.TitleConfiguration.AlignmentVertical = Qios.DevSuite.Components.QPartAlignment.Near;
            this.extrasUpdateFWRibbonItem.Icon = ((System.Drawing.Icon)(resources.GetObject("extrasUpdateFWRibbonItem.Icon")));
            this.extrasUpdateFWRibbonItem.ServiceProvider = null;
            this.extrasUpdateFWRibbonItem.Title = "Firmware";
            this.extrasUpdateFWRibbonItem.ToolTipTranslationKey = "FirmwareUpdate Tooltip";
            // 
            // extrasSettingsRibbonPanel
            // 
            this.extrasSettingsRibbonPanel.Configuration.CaptionConfiguration.ShowDialogConfiguration.Visible = Qios.DevSuite.Components.QTristateBool.True;
            this.extrasSettingsRibbonPanel.Items.Add(this.extrasSettingsRibbonItem);
            this.extrasSettingsRibbonPanel.Items.Add(this.extrasSettingsLangRibbonItem);
            this.extrasSettingsRibbonPanel.ServiceProvider = null;
            this.extrasSettingsRibbonPanel.Title = "Settings";
            this.extrasSettingsRibbonPanel.TranslationKey = "Settings";
            // 
            // extrasSettingsRibbonItem
            // 
            this.extrasSettingsRibbonItem.Command = "";
            this.extrasSettingsRibbonItem.Configuration.Direction = Qios.DevSuite.Components.QPartDirection.Down;
            this.extrasSettingsRibbonItem.Configuration.IconConfiguration.AlignmentVertical = Qios.DevSuite.Components.QPartAlignment.Near;
            this.extrasSettingsRibbonItem.Configuration.IconConfiguration.IconSize = new System.Drawing.Size(32, 32);
            this.extrasSettingsRibbonItem.Configuration.StretchVertical = true;
            this.extrasSettingsRibbonItem.Configuration.TitleConfiguration.AlignmentVertical = Qios.DevSuite.Components.QPartAlignment.Near;
            this.extrasSettingsRibbonItem.Icon = ((System.Drawing.Icon)(resources.GetObject("extrasSettingsRibbonItem.Icon")));
            this.extrasSettingsRibbonItem.ServiceProvider = null;
            this.extrasSettingsRibbonItem.Title = "Settings";
            this.extrasSettingsRibbonItem.ToolTipTranslationKey = "Settings Tooltip";
            this.extrasSettingsRibbonItem.TranslationKey = "Settings";
            // 
            // extrasSettingsLangRibbonItem
            // 
            this.extrasSettingsLangRibbonItem.Command = "";
            this.extrasSettingsLangRibbonItem.Configuration.Direction = Qios.DevSuite.Components.QPartDirection.Down;
            this.extrasSettingsLangRibbonItem.Configuration.IconConfiguration.AlignmentVertical = Qios.DevSuite.Components.QPartAlignment.Near;
            this.extrasSettingsLangRibbonItem.Configuration.IconConfiguration.IconSize = new System.Drawing.Size(32, 32);
            this.extrasSettingsLangRibbonItem.Configuration.StretchVertical = true;
            this.extrasSettingsLangRibbonItem.Configuration.TitleConfiguration.AlignmentVertical = Qios.DevSuite.Components.QPartAlignment.Near;
            this.extrasSettingsLangRibbonItem.Icon = ((System.Drawing.Icon)(resources.GetObject("extrasSettingsLangRibbonItem.Icon")));
            this.extrasSettingsLangRibbonItem.ServiceProvider = null;
            this.extrasSettingsLangRibbonItem.Title = "Language";
            this.extrasSettingsLangRibbonItem.ToolTipTranslationKey = "Language Tooltip";
            this.extrasSettingsLangRibbonItem.TranslationKey = "Language";
            // 
            // helpRibbonPage
            // 
            this.helpRibbonPage.ButtonOrder = 2;
            this.helpRibbonPage.Items.Add(this.qRibbonPanel1);
            this.helpRibbonPage.Location = new System.Drawing.Point(2, 31);
            this.helpRibbonPage.Name = "helpRibbonPage";
            this.helpRibbonPage.PersistGuid = new System.Guid("4fc36c83-493a-4e30-be32-4c1e44d267bc");
            this.helpRibbonPage.ServiceProvider = null;
            this.helpRibbonPage.Size = new System.Drawing.Size(888, 108);
            this.helpRibbonPage.Text = "Help";
            this.helpRibbonPage.TranslationKey = "Help";
            // 
            // qRibbonPanel1
            // 
            this.qRibbonPanel1.Configuration.CaptionConfiguration.ShowDialogConfiguration.Visible = Qios.DevSuite.Components.QTristateBool.True;
            this.qRibbonPanel1.Configuration.CaptionConfiguration.Visible = Qios.DevSuite.Components.QTristateBool.False;
            this.qRibbonPanel1.Items.Add(this.helpContentRibbonItem);
            this.qRibbonPanel1.Items.Add(this.helpAboutRibbonItem);
            this.qRibbonPanel1.ServiceProvider = null;
            this.qRibbonPanel1.Title = "Help";
            this.qRibbonPanel1.TranslationKey = "Help";
            // 
            // helpContentRibbonItem
            // 
            this.helpContentRibbonItem.Command = "";
            this.helpContentRibbonItem.Configuration.Direction = Qios.DevSuite.Components.QPartDirection.Down;
            this.helpContentRibbonItem.Configuration.IconConfiguration.AlignmentVertical = Qios.DevSuite.Components.QPartAlignment.Near;
            this.helpContentRibbonItem.Configuration.IconConfiguration.IconSize = new System.Drawing.Size(32, 32);
            this.helpContentRibbonItem.Configuration.StretchVertical = true;
            this.helpContentRibbonItem.Configuration.TitleConfiguration.AlignmentVertical = Qios.DevSuite.Components.QPartAlignment.Near;
            this.helpContentRibbonItem.Icon = ((System.Drawing.Icon)(resources.GetObject("helpContentRibbonItem.Icon")));
            this.helpContentRibbonItem.ServiceProvider = null;
            this.helpContentRibbonItem.Title = "Content";
            this.helpContentRibbonItem.TranslationKey = "Content";
            // 
            // helpAboutRibbonItem
            // 
            this.helpAboutRibbonItem.Command = "";
            this.helpAboutRibbonItem.Configuration.Direction = Qios.DevSuite.Components.QPartDirection.Down;
            this.helpAboutRibbonItem.Configuration.IconConfiguration.AlignmentVertical = Qios.DevSuite.Components.QPartAlignment.Near;
            this.helpAboutRibbonItem.Configuration.IconConfiguration.IconSize = new System.Drawing.Size(32, 32);
            this.helpAboutRibbonItem.Configuration.StretchVertical = true;
            this.helpAboutRibbonItem.Configuration.TitleConfiguration.AlignmentVertical = Qios.DevSuite.Components.QPartAlignment.Near;
            this.helpAboutRibbonItem.Icon = ((System.Drawing.Icon)(resources.GetObject("helpAboutRibbonItem.Icon")));
            this.helpAboutRibbonItem.ServiceProvider = null;
            this.helpAboutRibbonItem.Title = "About";
            this.helpAboutRibbonItem.TranslationKey = "About";
            // 
            // helpLaunchBarRibbonItem
            // 
            this.helpLaunchBarRibbonItem.Command = "";
            this.helpLaunchBarRibbonItem.Icon = ((System.Drawing.Icon)(resources.GetObject("helpLaunchBarRibbonItem.Icon")));
            this.helpLaunchBarRibbonItem.ServiceProvider = null;
            // 
            // ScanDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(894, 465);
            this.ColorScheme.CurrentTheme = "LunaOlive";
            this.ColorScheme.InheritCurrentThemeFromGlobal = false;
            this.Controls.Add(this.scanViewContainer);
            this.Controls.Add(this.statusStripPanel);
            this.Controls.Add(this.ribbon);
            this.Controls.Add(this.qRibbonCaption1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(900, 400);
            this.Name = "ScanDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ElroNo";
            ((System.ComponentModel.ISupportInitialize)(this.qRibbonCaption1)).EndInit();
            this.statusStripPanel.ResumeLayout(false);
            this.statusStripPanel.PerformLayout();
            this.statusStripPanelProgressBar.ResumeLayout(false);
            this.statusStripPanelUpdate.ResumeLayout(false);
            this.statusStripPanelUpdate.PerformLayout();
            this.statusStripUpdate.ResumeLayout(false);
            this.statusStripUpdate.PerformLayout();
            this.statusStripPanelInfo.ResumeLayout(false);
            this.statusStripPanelInfo.PerformLayout();
            this.statusStripInfo.ResumeLayout(false);
            this.statusStripInfo.PerformLayout();
            this.statusStripPanelProtocols.ResumeLayout(false);
            this.statusStripPanelProtocols.PerformLayout();
            this.statusStripPanelOptions.ResumeLayout(false);
            this.statusStripPanelOptions.PerformLayout();
            this.statusStripPanelVersion.ResumeLayout(false);
            this.statusStripPanelVersion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            this.ribbon.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.actionsRibbonPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extrasRibbonPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpRibbonPage)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Same marshalling as IPAdapter_AddressesChanged: the adapter tooltip is rebuilt on the UI
        /// thread.
        /// </summary>
        private void NetworkAddressChanged(object sender, EventArgs args)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(InitializeAdapterToolStripItem));
            }
            else
            {
                InitializeAdapterToolStripItem();
            }
        }
    }
}
