/*
 * Starts the device tool in one of two modes and wires up the shared services it needs. Main loads
 * persisted settings first, parses the command line, and picks console mode if any device command
 * is present; that choice sets the log file and whether a splash and message window appear. It
 * then registers the scan handlers in one container. Console mode runs the first matching command
 * on a worker thread while the main thread pumps messages. GUI mode may relaunch itself in a
 * shadow-copy domain, then shows the scan dialog under a single-instance mutex. Static fields
 * carry the parsed arguments, culture and window handles between these steps.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Collections.Generic;
using System.Threading;
using Zallevia.Sys.Persistance;
using Zallevia.Scan.OptionSettings;
using log4net;
using System.ComponentModel;
using System.Net.Sockets;
using Zallevia.Scan.Net;
using Zallevia.Scan.Forms;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.ModelView;
using Zallevia.Scan.DeviceTool.Forms;
using Zallevia.Scan.DeviceTool.Properties;
using ScanDialog = Zallevia.Scan.DeviceTool.Forms.ScanDialog;

namespace Zallevia.Scan.DeviceTool
{
	/// <summary>
	/// Every member is static; Main fills the fields in order, and the other methods read them, so
	/// they only work after Main has set the values they use.
	/// </summary>
	public class Startup
	{
		/// <summary>
		/// The well-known ATTACH_PARENT_PROCESS value, which makes AttachConsole bind to the
		/// console of the process that started this one, such as a command shell.
		/// </summary>
		const int AttachParentProcess = -1;

		/// <summary>
		/// Display name used as the caption of message boxes; Main derives it from the process
		/// name, or from the assembly name if startup throws.
		/// </summary>
		private static string applicationName;
		/// <summary>
		/// Upper-case two-letter UI language; "DE" selects German message texts and any other value
		/// gives English.
		/// </summary>
		private static string currentCulture;
		/// <summary>
		/// Filled by DeviceToolCmdLineParser.Parse in Main; a key's presence is what switches each
		/// feature or command on.
		/// </summary>
		private static Dictionary<DeviceToolCmdLineParser.Args, DeviceToolCmdLineParser.IParam> commandLineParametersArgs;
		/// <summary>
		/// Created only in GUI mode on Windows, so it stays null otherwise and WinFormsScan checks
		/// it before stopping the splash.
		/// </summary>
		private static SplashScreen splashScreen;
		/// <summary>
		/// Created only on Windows; WinFormsScan destroys its handle when the dialog ends.
		/// </summary>
		private static NativeWindow nativeSocketWindow;
		
		[DllImport("kernel32.dll")]
		private static extern bool FreeConsole();

		[DllImport("kernel32.dll")]
		static extern bool AttachConsole(int dwProcessId);

		/// <summary>
		/// Reads the setting again on each call, so it reflects the stored value at that moment;
		/// any non-zero integer allows more than one instance.
		/// </summary>
		static bool MultipleInstancesAllowed()
		{
			return Settings.Get("AllowMultipleInstances").GetIntValue() != 0;
		}

		/// <summary>
		/// Must run before anything reads a setting, because it installs the registry-backed
		/// storage and registers every setting with its default. Main calls it before parsing the
		/// command line.
		/// </summary>
		static void InitializeSettings()
		{
			// All settings registered afterwards are persisted under this fixed SOFTWARE subkey.
			StorageManager.Storage = new StorageRegistry(@"SOFTWARE\Zallevia\ElroNo");

			string filename = Path.Combine("ElroNo", "ElroNo.log");
			// The log lives under the user's roaming application data folder, in a ElroNo
			// subfolder.
			Settings.Add(new ReadOnlySetting("LogFile", typeof(string), "General", "Directories", "Logfile directory", false) { DefaultValue = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), filename) });

			// The {0} placeholder is filled with the process id in Main, so parallel console runs
			// write separate logs.
			filename = Path.Combine("ElroNo", "ElroNo_CommandLine_{0}.log");
			Settings.Add(new Setting("LogFileCommandLine", typeof(string)) { DefaultValue = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), filename) });

			// These registrations only supply defaults; a value already stored under the key is
			// what Get returns later.
			Settings.Add(new Setting("Path", typeof(string)) { DefaultValue = Application.ExecutablePath });
			Settings.Add(new Setting("ApplicationVersion", typeof(string)) { DefaultValue = string.Empty });
			Settings.Add(new Setting("HardwareId", typeof(string)) { DefaultValue = string.Empty });
			Settings.Add(new Setting("ScanControlType", typeof(string)) { DefaultValue = string.Empty });
			Settings.Add(new Setting("AllowMultipleInstances", typeof(int)) { DefaultValue = 0 });
			Settings.Add(new Setting("DeviceBlackList", typeof(string)) { DefaultValue = string.Empty });
			Settings.Add(new Setting("FastScan", typeof(bool)) { DefaultValue = false });
			// Where the NFS Netscan search is sent ("address:port"); empty keeps the protocol's broadcast.
			Settings.Add(new Setting("NFSNetscanDestination", typeof(string)) { DefaultValue = string.Empty });
			string[] destination = Settings.Get("NFSNetscanDestination").GetStringValue().Split(':');
			// A value that splits into two parts but whose address or port does not parse throws
			// here; InitializeSettings is outside Main's inner try, so the exception reaches
			// Main's outer handlers.
			if (destination.Length == 2)
				Zallevia.Scan.Protocol.NFSNetscan.Scanner.Destination = new System.Net.IPEndPoint(System.Net.IPAddress.Parse(destination[0]), int.Parse(destination[1]));

			BlackListHandling();
		}

		static void BlackListHandling()
		{
			string name = string.Format("DeviceBlackListVirginV{0}", Assembly.GetEntryAssembly().GetName().Version);
			Settings.Add(new Setting("BlackListFolder", name, typeof(bool), true) { DefaultValue = true });
			var virginSetting = Settings.Get(name);
			var virgin = virginSetting.GetBoolValue();
			// On the first start of a version, any DeviceBlackList value set before is replaced by
			// the built-in list; later starts of the same version keep the stored value.
			if (virgin)
			{
				virginSetting.SetValue(false, true);

				// Builds one string of the device items separated by ", ", with no separator after
				// the last item.
				var blackList = new System.Text.StringBuilder();
				blackList.Append(GenericMulticast.Devices.DeviceCMMS_AS_G3.BlackListItem()+", ");
				blackList.Append(GenericUnicast.Devices.DeviceMVPS.BlackListItem()+", ");
				blackList.Append(GenericUnicast.Devices.DeviceZYNQ_QEMU.BlackListItem()+", ");
				blackList.Append(GenericUnicast.Devices.DeviceCPX_IOT_PROTOTYPE.BlackListItem()+", ");
				blackList.Append(GenericUnicast.Devices.DeviceVTEM_HIL.BlackListItem()+", ");
				blackList.Append(GenericUnicast.Devices.DeviceCPX_AP_Adapter.BlackListItem()+", ");
				blackList.Append(GenericUnicast.Devices.DeviceCPX_AP_I_GD.BlackListItem()+", ");
				blackList.Append(GenericUnicast.Devices.DeviceCPX_AP_I_CCIEF.BlackListItem()+", ");
				blackList.Append(GenericMulticast.Devices.DeviceDHOP.BlackListItem()+", ");
				blackList.Append(GenericMulticast.Devices.DeviceCACN.BlackListItem()+", ");
				blackList.Append(GenericMulticast.Devices.DeviceCAMF.BlackListItem()+", ");
				blackList.Append(GenericMulticast.Devices.DeviceCMAD.BlackListItem()+", ");
				blackList.Append(GenericMulticast.Devices.DeviceCMXL.BlackListItem()+", ");
				blackList.Append(GenericMulticast.Devices.DeviceEMCT.BlackListItem()+", ");
				blackList.Append(GenericMulticast.Devices.DeviceHEPP_EC.BlackListItem()+", ");
				blackList.Append(GenericMulticast.Devices.DeviceHEPP_EP.BlackListItem()+", ");
				blackList.Append(GenericMulticast.Devices.DeviceHEPP_PN.BlackListItem()+", ");
				blackList.Append(NFSNetscan.Devices.DeviceCMXH.BlackListItem()+", ");
				blackList.Append(NFSNetscan.Devices.DeviceEXCM.BlackListItem()+", ");
				blackList.Append(WhereAreYou.Devices.DeviceCTED.BlackListItem()+", ");
				blackList.Append(GenericMulticast.Devices.DeviceCACN.BlackListItem());

				var blackListSetting = Settings.Get("DeviceBlackList");
				blackListSetting.SetValue(blackList.ToString());
			}
		}

		/// <summary>
		/// Only interfaces that are up are checked. Each gets a bool setting named "adapter_" plus
		/// the interface name, defaulting to true, so an adapter seen for the first time stays
		/// active. Only a stored false marks it inactive in the NetworkManager.
		/// </summary>
		static void InitializeNetworkAdapter()
		{
			foreach (var nwInterface in NetworkManager.GetInstance().GetUpNetworkInterfaces())
			{
				var nwActiveSetting = new Setting("NetworkAdapter", String.Format("adapter_{0}", nwInterface.Name), typeof(bool), true) { DefaultValue = true };
				// Initialize is called explicitly because this setting is built on the spot and
				// not registered through Settings.Add.
				nwActiveSetting.Initialize();
				if (!nwActiveSetting.GetBoolValue())
					NetworkManager.GetInstance().SetInactive(nwInterface);
			}
		}

		/// <summary>
		/// Restores the device chosen in the last session, so the dialog can start with it. An
		/// empty DeviceType is returned when the stored version is missing or differs from the
		/// running one, when HardwareId or ScanControlType is empty, or when any step throws. The
		/// restored device therefore survives only between runs of the same version.
		/// </summary>
		static IDeviceType InitializeLastScanControlDevice(ScanHandlerContainer scanHandlerContainer)
		{
			try
			{
				var persistedAppVersion = Settings.Get("ApplicationVersion").GetStringValue();
				if (string.IsNullOrEmpty(persistedAppVersion) || persistedAppVersion != Assembly.GetEntryAssembly().GetName().Version.ToString())
					return new DeviceType();

				var hardwareId = Settings.Get("HardwareId").GetStringValue();
				var factoryClassName = Settings.Get("ScanControlType").GetStringValue();
				if (hardwareId == string.Empty || factoryClassName == string.Empty)
					return new DeviceType();

				// ScanControlType holds the name used to look up the scan handler in the
				// container; its factory builds the device from the hardware id wrapped in a
				// ScanInformationVar.
				var scanHandler = scanHandlerContainer.GetScanHandler(factoryClassName);
				ScanInformationVar var = new ScanInformationVar(hardwareId);
				IDeviceType device = scanHandler.DeviceTypeFactory.GetDeviceType(var);
				// The temporary ScanInformationVar is disposed once the factory has returned the
				// device.
				var.Dispose();

				return device;
			}
			catch (Exception)
			{
				return new DeviceType();
			}
		}

		/// <summary>
		/// Stores the running version after the dialog closes, so the next start of the same
		/// version passes the version check in InitializeLastScanControlDevice; any failure to
		/// write is ignored.
		/// </summary>
		static void PersistSettings()
		{
			try
			{
				Settings.Get("ApplicationVersion").SetValue(Assembly.GetEntryAssembly().GetName().Version.ToString());
			}
			catch (Exception)
			{
			}
		}
		
		/// <summary>
		/// Runs this same executable again inside a new AppDomain with shadow copying on, so it
		/// loads copies kept in a temp folder named after the executable. The config file is taken
		/// from the current directory, not the executable's folder. ExecuteAssembly blocks until
		/// the inner run ends. Inside that domain ShadowCopyFiles is "true", so Main does not
		/// relaunch a second time.
		/// </summary>
		static void RunShadowCopy(string[] args)
		{
			string fileName = Path.GetFileName(Application.ExecutablePath);
			string cachePath = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(fileName));
			string configFile = Path.Combine(Environment.CurrentDirectory, string.Format("{0}.config", fileName));

			AppDomainSetup setup = new AppDomainSetup();
			setup.ApplicationName = Path.GetFileNameWithoutExtension(fileName);
			setup.ShadowCopyFiles = "true";
			setup.CachePath = cachePath;
			setup.ConfigurationFile = configFile;

			AppDomain domain = AppDomain.CreateDomain("ElroNoDomain", AppDomain.CurrentDomain.Evidence, setup);
			domain.ExecuteAssembly(fileName);

			// Unloading the domain and deleting the copied files are best effort; a failure leaves
			// the temp cache behind.
			try
			{
				AppDomain.Unload(domain);
				Directory.Delete(cachePath, true);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Runs the GUI session. It restores the last device, installs the Forms-based dispatcher,
		/// clipboard and message services, then builds the dialog. The dialog is shown only if no
		/// framework update has started and either multiple instances are allowed or the named
		/// mutex can be taken.
		/// </summary>
		static void WinFormsScan(ScanHandlerContainer scanHandlerContainer)
		{
			IDeviceType device = InitializeLastScanControlDevice(scanHandlerContainer);
			// The mutex name is the application name followed by a fixed suffix, so only instances
			// with the same process name block each other.
			Mutex appMutex = new Mutex(false, String.Format("{0}860A4514-E273-4975-82D5-C208AB33ECD8", applicationName));

			bool disableFirmwareCheck = commandLineParametersArgs.ContainsKey(DeviceToolCmdLineParser.Args.DisableFirmwareCheck);

			Application.EnableVisualStyles();

			// These shared services are installed before the dialog is built, and ViewInfo right
			// after it because it wraps the dialog.
			SystemInstances.Dispatcher = new FormsDispatcher();
			SystemInstances.Clipboard = new FormsClipboard();
			SystemInstances.MessageService = new FormsMessageService();

			ScanDialog dlg = new ScanDialog(scanHandlerContainer, device, true);
			dlg.DisableFirmwareCheckOnDownload = disableFirmwareCheck;
			SystemInstances.ViewInfo = new FormsViewInfo(dlg); 
			
			try
			{
				// If the dialog reports a framework update, it returns without running the dialog;
				// the finally block still destroys the socket window and disposes the dialog.
				if (dlg.FrameUpdateStarted)
				// framework aktualisierung gestartet, beende in Main() die Anwendung und blockiere entsprechend Applikations-Start
				{
					return;
				}
				// The || short-circuits: when multiple instances are allowed, the mutex is never
				// requested. Otherwise the mutex is tried for 10 ms, and a second instance fails
				// and gets the warning.
				if (MultipleInstancesAllowed() || appMutex.WaitOne(10, false))
				{
					// The splash is stopped only just before the message loop starts, so it covers
					// the dialog's construction.
					if (splashScreen != null)
						splashScreen.StopSplash();

					Application.Run(dlg);

					// Runs only after the dialog has closed and Application.Run has returned.
					PersistSettings();
					// Releases the mutex only on the path that acquired it through WaitOne.
					if (!MultipleInstancesAllowed())
						appMutex.ReleaseMutex();
				}
				else
				{
					string culture;
					switch (currentCulture)
					{
						case "DE": culture = "Die Anwendung wird bereits ausgeführt!";
							break;
						default: culture = "The application is already running!";
							break;
					}
					SystemInstances.MessageService.DisplayMessage(culture, applicationName, MsgBoxButtons.OK, MsgBoxIcon.Warning);

				}
			}
			finally
			{
				if (nativeSocketWindow != null)
					nativeSocketWindow.DestroyHandle();

				dlg.Dispose();
			}
		}

		/// <summary>
		/// Returns the command line without the executable part, so the parser receives the raw
		/// argument text with its original quoting. For "\"C:\a.exe\" -scan" the executable is the
		/// 8-character C:\a.exe, so Substring(10) skips it and both quotes, and Trim gives "-scan".
		/// Without a leading quote only the executable's length is skipped.
		/// </summary>
		static string GetRawCommandlineArgs()
		{
			string commandLine = Environment.CommandLine;
			string executable = Environment.GetCommandLineArgs()[0];
			string value = commandLine.StartsWith("\"") ? commandLine.Substring(executable.Length + 2) : commandLine.Substring(executable.Length);
			return value.Trim();
		}

		/// <summary>
		/// Returns true if any of the 15 listed command keys was parsed. Modifier options such as
		/// SearchTime, DisableWAY or DisableFirmwareCheck alone keep the tool in GUI mode.
		/// </summary>
		static bool AttachToConsole()
		{
			foreach (var entry in commandLineParametersArgs)
			{
				switch (entry.Key)
				{
					case DeviceToolCmdLineParser.Args.ConsoleScan:
					case DeviceToolCmdLineParser.Args.DeviceInfo:
					case DeviceToolCmdLineParser.Args.SetIPAddress:
					case DeviceToolCmdLineParser.Args.FirmwareDownload:
					case DeviceToolCmdLineParser.Args.FirmwareCompatibilityCheck:
					case DeviceToolCmdLineParser.Args.Recovery:
					case DeviceToolCmdLineParser.Args.FileUpload:
					case DeviceToolCmdLineParser.Args.FileDownload:
					case DeviceToolCmdLineParser.Args.Backup:
					case DeviceToolCmdLineParser.Args.Restore:
					case DeviceToolCmdLineParser.Args.Reboot:
					case DeviceToolCmdLineParser.Args.TestMode:
					case DeviceToolCmdLineParser.Args.Identify:
					case DeviceToolCmdLineParser.Args.Diagnose:
					case DeviceToolCmdLineParser.Args.GetProductInformations:
						return true;
				}
			}
			return false;
		}

		[STAThread]
		static int Main(string[] args)
		{
			// Stays false unless AttachToConsole finds a command; it selects the log file, the
			// handler setup and which of the two run paths follows.
			bool consoleMode = false;
			ScanHandlerContainer scanHandlerContainer = null;
			try
			{

				// Runs before parsing and logging, so settings exist for everything below; an
				// exception here goes to the outer handlers.
				InitializeSettings();
				try
				{
					// Attaching before parsing lets help, version and command output reach the
					// console of the calling shell.
					if (Environment.OSVersion.Platform == PlatformID.Win32NT) // kernel32 exists on Windows only
						AttachConsole(AttachParentProcess);

					// A non-zero parser result is returned unchanged as the process exit code.
					int retParse = DeviceToolCmdLineParser.Parse(GetRawCommandlineArgs(), out commandLineParametersArgs);
					if (retParse != 0)
					{
						return retParse;
					}

					// Help and version return 0 before log4net is configured and before any
					// handler is created.
					if (commandLineParametersArgs.ContainsKey(DeviceToolCmdLineParser.Args.Help))
					{
						DeviceToolCmdLineParser.Usage();
						return 0;
					}
					if (commandLineParametersArgs.ContainsKey(DeviceToolCmdLineParser.Args.Version))
					{
						var ver = FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location);
						Console.WriteLine((ver.FileVersion != ver.ProductVersion) ? string.Format("V{0} [{1}]", ver.FileVersion, ver.ProductVersion) : string.Format("V{0}", ver.FileVersion));
						return 0;
					}
					consoleMode = AttachToConsole();

					// Setting LogFile path for switching between GUI and console mode
					if (!consoleMode)
					{
                        // The LogFile property is set before log4net is configured below, so a
                        // configuration that refers to it sees the path for the current mode.
                        log4net.GlobalContext.Properties["LogFile"] = Settings.Get("LogFile").GetStringValue();

                        // The splash is a layered window drawn through user32/gdi32 on a second UI thread: Windows only (under Mono
                        // it draws nothing and its thread races the main window in libgdiplus).
                        if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                        {
                            splashScreen = new Zallevia.Scan.DeviceTool.Forms.SplashScreen(Resources.SplashScreen_new, 250);
                            splashScreen.StartSplash();
                        }
						// In GUI mode the process detaches from the parent console after the
						// splash starts, so the window session has no console.
						if (Environment.OSVersion.Platform == PlatformID.Win32NT)
							FreeConsole();
					}
					else
						log4net.GlobalContext.Properties["LogFile"] = string.Format(Settings.Get("LogFileCommandLine").GetStringValue(), Process.GetCurrentProcess().Id);

					// The FFT_LOG4NET_CONFIG environment variable overrides the default ".log4net"
					// file that sits next to the assembly.
					string log4netConfigFile = Environment.GetEnvironmentVariable("FFT_LOG4NET_CONFIG");
					if (log4netConfigFile == null)
					{
						string log4netConfigFilePath = Path.Combine(Path.GetDirectoryName(Assembly.GetAssembly(typeof(Startup)).Location), "ElroNo.log4net");
						// ConfigureAndWatch also reloads the configuration when the file changes
						// during the run.
						log4net.Config.XmlConfigurator.ConfigureAndWatch(new FileInfo(log4netConfigFilePath));
					}
					else
					{
						// The raw value, with any quotes, is passed on as COMMON_LOG4NET_CONFIG
						// before the quotes are trimmed for local use.
						Environment.SetEnvironmentVariable("COMMON_LOG4NET_CONFIG", log4netConfigFile);
						log4netConfigFile = log4netConfigFile.Trim(new char[] { '\"', '\'' });
						// If the named file does not exist, log4net is not configured by this
						// branch at all.
						if (System.IO.File.Exists(log4netConfigFile))
							log4net.Config.XmlConfigurator.ConfigureAndWatch(new FileInfo(log4netConfigFile));
					}
					
					// Dots in the process name become spaces, so a process named "Scan.Tool" is
					// shown as "Scan Tool".
					applicationName = Process.GetCurrentProcess().ProcessName.Replace('.', ' ');
				}
				catch (Exception)
				{
					// This fallback derives a display name from the assembly full name when
					// anything in the startup block throws. The text before the first comma is
					// used, with dots turned into spaces. For example, "Zallevia.Scan.X,
					// Version=..." becomes "Zallevia Scan X".
					applicationName = Assembly.GetExecutingAssembly().FullName;
					applicationName = applicationName.Substring(0, applicationName.IndexOf(',')).Replace('.', ' ');
				}

				// Runs after the inner try so adapters are marked inactive before any scan handler
				// is created.
				InitializeNetworkAdapter();

				// Set before the exception handler is hooked up, so the handler always has a
				// culture to choose its text.
				currentCulture = Application.CurrentCulture.TwoLetterISOLanguageName.ToUpper();

				AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomainUnhandledException);
				Application.SetCompatibleTextRenderingDefault(false);

				// The parent value -3 is the Win32 HWND_MESSAGE constant, which makes this an
				// invisible message-only window; its caption is a fixed prefix followed by the
				// process id, so each process gets its own name.
				if (Environment.OSVersion.Platform == PlatformID.Win32NT) // message-only windows exist on Windows only
				{
					nativeSocketWindow = new NativeWindow();
					nativeSocketWindow.CreateHandle(new CreateParams()
					{
						Caption = "ZalleviaWAYDLL.Socket.External." + Process.GetCurrentProcess().Id.ToString(),
						Parent = (IntPtr)(-3),
					});
				}

				// All scan handlers are registered on this one container, which both run paths
				// share and the finally block disposes.
				scanHandlerContainer = new ScanHandlerContainer(consoleMode, !consoleMode) { ConsoleMode = consoleMode };

				scanHandlerContainer.AddControl(new SBOxMulticast.ScanHandler());
				scanHandlerContainer.AddControl(new GenericMulticast.ScanHandler());
				// The DisableWAY option registers this handler disabled, not leaving it out.
				scanHandlerContainer.AddControl(new WhereAreYou.ScanHandler() 
				{ Enable = !commandLineParametersArgs.ContainsKey(DeviceToolCmdLineParser.Args.DisableWAY) });
				scanHandlerContainer.AddControl(new TaltetoMulticast.ScanHandler());
				scanHandlerContainer.AddControl(new NFSNetscan.ScanHandler());
				scanHandlerContainer.AddControl(new CIX.ScanHandler());
				scanHandlerContainer.AddControl(new FESF.ScanHandler());

				// The state text is parsed case-insensitively into the StartupState enum; text
				// that does not match is ignored and the container keeps its default.
				if (commandLineParametersArgs.ContainsKey(DeviceToolCmdLineParser.Args.StartupStateCheck))
				{
					var stateinput = ((DeviceToolCmdLineParser.StartupStateCheckParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.StartupStateCheck]).State;
					if (Enum.TryParse(stateinput, true, out ScanHandlerContainer.StartupState state))
						scanHandlerContainer.StartupStateCheck = state;
				}
				
				// Console mode runs the command on a thread-pool thread while the STA main thread
				// pumps messages in Application.Run; the worker ends the loop and Main returns the
				// command's result as the exit code.
				if (consoleMode)
				{
					int ret = 0;

					// An ApplicationContext with no form lets Application.Run pump messages until
					// ExitThread is called.
					ApplicationContext Context = new ApplicationContext();

					// Console output always uses the English translation table, whatever the
					// system culture.
					scanHandlerContainer.ServiceProvider.TransTable.SetLanguage("EN");
					if (commandLineParametersArgs.ContainsKey(DeviceToolCmdLineParser.Args.SearchTime))
					{
						scanHandlerContainer.SearchTime = ((DeviceToolCmdLineParser.SearchTimeParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.SearchTime]).SearchTime;
					}
					// Only the first key found in this if/else chain runs, in this order:
					// SetIPAddress, ConsoleScan, DeviceInfo, Reboot, FirmwareCompatibilityCheck,
					// FirmwareDownload, Recovery, FileUpload, FileDownload, Backup, Restore,
					// TestMode, Identify, Diagnose, GetProductInformations. The result goes into
					// the captured ret variable.
					Action<int> startupScanAction = new Action<int>((int i) =>
					{
						if (commandLineParametersArgs.ContainsKey(DeviceToolCmdLineParser.Args.SetIPAddress))
							ret = CommandLineHandler.SetIPAddress(scanHandlerContainer, ((DeviceToolCmdLineParser.SetIPAddressParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.SetIPAddress]).Address,
																				((DeviceToolCmdLineParser.SetIPAddressParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.SetIPAddress]).IPAddress,
																				((DeviceToolCmdLineParser.SetIPAddressParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.SetIPAddress]).Subnetmask,
																				((DeviceToolCmdLineParser.SetIPAddressParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.SetIPAddress]).Gateway,
																				((DeviceToolCmdLineParser.SetIPAddressParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.SetIPAddress]).DNS,
																				((DeviceToolCmdLineParser.SetIPAddressParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.SetIPAddress]).DHCP,
																				((DeviceToolCmdLineParser.SetIPAddressParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.SetIPAddress]).Reboot,
																				((DeviceToolCmdLineParser.SetIPAddressParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.SetIPAddress]).Pwd, null);
						else if (commandLineParametersArgs.ContainsKey(DeviceToolCmdLineParser.Args.ConsoleScan))
							ret = CommandLineHandler.ScanToConsole(scanHandlerContainer, ((DeviceToolCmdLineParser.ConsoleScanParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.ConsoleScan]).DeviceType);
                        else if (commandLineParametersArgs.ContainsKey(DeviceToolCmdLineParser.Args.DeviceInfo))
                            ret = CommandLineHandler.DisplayDeviceInfo(scanHandlerContainer, ((DeviceToolCmdLineParser.DeviceInfoParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.DeviceInfo]).Address);
						else if (commandLineParametersArgs.ContainsKey(DeviceToolCmdLineParser.Args.Reboot))
							ret = CommandLineHandler.Reboot(scanHandlerContainer, ((DeviceToolCmdLineParser.DeviceInfoParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.Reboot]).Address);
						else if (commandLineParametersArgs.ContainsKey(DeviceToolCmdLineParser.Args.FirmwareCompatibilityCheck))
						{
							List<ScanHandlerContainer.FirmwareCompatibility> compatibilityList = new List<ScanHandlerContainer.FirmwareCompatibility>();
							ret = CommandLineHandler.IsFirmwareCompatibleWithDevice(scanHandlerContainer, ((DeviceToolCmdLineParser.FirmwareCompatibilityCheckParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.FirmwareCompatibilityCheck]).Address, 
																															((DeviceToolCmdLineParser.FirmwareCompatibilityCheckParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.FirmwareCompatibilityCheck]).FirmwareFiles, 
																															((DeviceToolCmdLineParser.FirmwareCompatibilityCheckParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.FirmwareCompatibilityCheck]).RebootAllowed, compatibilityList);
						}
						else if (commandLineParametersArgs.ContainsKey(DeviceToolCmdLineParser.Args.FirmwareDownload))
							ret = CommandLineHandler.DownloadFirmware(scanHandlerContainer, ((DeviceToolCmdLineParser.FirmwareDownloadParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.FirmwareDownload]).Addresses, 
																							((DeviceToolCmdLineParser.FirmwareDownloadParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.FirmwareDownload]).DeviceTypeName, 
																							((DeviceToolCmdLineParser.FirmwareDownloadParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.FirmwareDownload]).FirmwareFile,
																							commandLineParametersArgs.ContainsKey(DeviceToolCmdLineParser.Args.DisableFirmwareCheck),
																							((DeviceToolCmdLineParser.FirmwareDownloadParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.FirmwareDownload]).Silent);
						else if (commandLineParametersArgs.ContainsKey(DeviceToolCmdLineParser.Args.Recovery))
							ret = CommandLineHandler.Recovery(scanHandlerContainer, ((DeviceToolCmdLineParser.RecoveryParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.Recovery]).DeviceType, 
																					((DeviceToolCmdLineParser.RecoveryParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.Recovery]).FirmwareFile,
																					commandLineParametersArgs.ContainsKey(DeviceToolCmdLineParser.Args.DisableFirmwareCheck),
																					((DeviceToolCmdLineParser.RecoveryParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.Recovery]).Silent);
						else if (commandLineParametersArgs.ContainsKey(DeviceToolCmdLineParser.Args.FileUpload))
							ret = CommandLineHandler.UploadFiles(scanHandlerContainer, ((DeviceToolCmdLineParser.FileUploadParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.FileUpload]).Address,
																						((DeviceToolCmdLineParser.FileUploadParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.FileUpload]).User,
																						((DeviceToolCmdLineParser.FileUploadParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.FileUpload]).Password,
																						((DeviceToolCmdLineParser.FileUploadParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.FileUpload]).FileList,
																						((DeviceToolCmdLineParser.FileUploadParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.FileUpload]).DeviceType);
						else if (commandLineParametersArgs.ContainsKey(DeviceToolCmdLineParser.Args.FileDownload))
							ret = CommandLineHandler.DownloadFiles(scanHandlerContainer, ((DeviceToolCmdLineParser.FileDownloadParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.FileDownload]).Address,
																						((DeviceToolCmdLineParser.FileDownloadParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.FileDownload]).User,
																						((DeviceToolCmdLineParser.FileDownloadParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.FileDownload]).Password,
																						((DeviceToolCmdLineParser.FileDownloadParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.FileDownload]).FileList,
																						((DeviceToolCmdLineParser.FileDownloadParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.FileDownload]).Reboot,
																						((DeviceToolCmdLineParser.FileDownloadParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.FileDownload]).DeviceType);
						else if (commandLineParametersArgs.ContainsKey(DeviceToolCmdLineParser.Args.Backup))
							ret = CommandLineHandler.Backup(scanHandlerContainer, ((DeviceToolCmdLineParser.BackupParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.Backup]).Address,
																					((DeviceToolCmdLineParser.BackupParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.Backup]).BackupFilePath,
																					((DeviceToolCmdLineParser.BackupParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.Backup]).FileList,
																					((DeviceToolCmdLineParser.BackupParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.Backup]).User,
																					((DeviceToolCmdLineParser.BackupParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.Backup]).Password,
																					((DeviceToolCmdLineParser.BackupParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.Backup]).BackupOptions,
																					((DeviceToolCmdLineParser.BackupParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.Backup]).DeviceType);
						else if (commandLineParametersArgs.ContainsKey(DeviceToolCmdLineParser.Args.Restore))
							ret = CommandLineHandler.Restore(scanHandlerContainer, ((DeviceToolCmdLineParser.BackupParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.Restore]).Address,
																					((DeviceToolCmdLineParser.BackupParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.Restore]).BackupFilePath,
																					((DeviceToolCmdLineParser.BackupParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.Restore]).User,
																					((DeviceToolCmdLineParser.BackupParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.Restore]).Password,
																					((DeviceToolCmdLineParser.BackupParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.Restore]).BackupOptions,
																					((DeviceToolCmdLineParser.BackupParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.Restore]).Reboot,
																					((DeviceToolCmdLineParser.BackupParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.Restore]).DeviceType);
						else if (commandLineParametersArgs.ContainsKey(DeviceToolCmdLineParser.Args.TestMode))
							ret = CommandLineHandler.SetTestMode(scanHandlerContainer, ((DeviceToolCmdLineParser.TestModeParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.TestMode]).Address, 
																						((DeviceToolCmdLineParser.TestModeParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.TestMode]).Mode, 
																						((DeviceToolCmdLineParser.TestModeParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.TestMode]).Parameter);
						else if (commandLineParametersArgs.ContainsKey(DeviceToolCmdLineParser.Args.Identify))
							ret = CommandLineHandler.Identify(scanHandlerContainer, ((DeviceToolCmdLineParser.IdentifyParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.Identify]).Address,
																					((DeviceToolCmdLineParser.IdentifyParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.Identify]).Mode);
						else if (commandLineParametersArgs.ContainsKey(DeviceToolCmdLineParser.Args.Diagnose))
							ret = CommandLineHandler.Diagnose(scanHandlerContainer, ((DeviceToolCmdLineParser.DiagnoseParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.Diagnose]).Address,
																					((DeviceToolCmdLineParser.DiagnoseParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.Diagnose]).MessageType,
																					((DeviceToolCmdLineParser.DiagnoseParam)commandLineParametersArgs[DeviceToolCmdLineParser.Args.Diagnose]).UpTime);
						else if(commandLineParametersArgs.ContainsKey(DeviceToolCmdLineParser.Args.GetProductInformations))
							ret = CommandLineHandler.GetProductInformations(scanHandlerContainer);

						// Called from the worker thread once the command has finished; it ends the
						// Application.Run below on the main thread.
						Context.ExitThread();
						// Mono's message loop waits for the next window message and does not see ExitThread from this
						// thread until one arrives; Exit posts the quit message that wakes it.
						if (Environment.OSVersion.Platform != PlatformID.Win32NT)
							Application.Exit();
					});
					// The delegate's BeginInvoke queues the action on a thread-pool thread, so
					// Application.Run can start right away on the main thread.
					startupScanAction.BeginInvoke(0, null, null);

					Application.Run(Context);

					// ret is read only after the message loop ends, which is after the worker has
					// assigned it.
					return ret;
				}
				else
				{
					// The ShadowCopyFiles setting defaults to false; when stored as true, the
					// first GUI start relaunches inside a shadow-copy domain and returns 0 when
					// that run ends.
					Zallevia.Sys.Persistance.Settings.Add(new Setting("ShadowCopyFiles", typeof(bool)) { DefaultValue = false });
					if (Zallevia.Sys.Persistance.Settings.Get("ShadowCopyFiles").GetBoolValue())
					{
						if (AppDomain.CurrentDomain.SetupInformation.ShadowCopyFiles != "true")
						{
							RunShadowCopy(args);
							return 0;
						}
					}

					// Views are built from the assembly containing ViewBase.
					SystemInstances.ViewFactory = new GenericViewFactory(Assembly.GetAssembly(typeof(Zallevia.Scan.Forms.View.ViewBase)));
					// Blocks until the GUI session ends; the settings storage is disposed only
					// after that.
					WinFormsScan(scanHandlerContainer);

					if (StorageManager.Storage != null)
						StorageManager.Storage.Dispose();
				}
			}
			catch (SocketException se)
			{
				// Socket errors show only their message as an error box; any other exception below
				// shows its message and stack trace.
				SystemInstances.MessageService.DisplayMessage(se.Message, applicationName, MsgBoxButtons.OK, MsgBoxIcon.Error);
			}
			catch (Exception e)
			{
                SystemInstances.MessageService.DisplayMessage(e.Message + "\r\n\r\nStackTrace:\r\n" + e.StackTrace);
			}
			finally
			{
				// Views are turned off before the container is disposed; this runs on every path,
				// including the early returns of console mode and the shadow copy relaunch.
				if (scanHandlerContainer != null)
				{
					scanHandlerContainer.EnableViews = false;
					scanHandlerContainer.Dispose();
					scanHandlerContainer = null;
				}
			}
			// Reached after a GUI run or a caught exception, so both end with exit code 0.
			return 0;
		}

		/// <summary>
		/// Shows a German or English error box with the message and stack trace; an exception
		/// object that is not an Exception is ignored.
		/// </summary>
		private static void CurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			var ex = e.ExceptionObject as Exception;
			if (ex != null)
			{
				string culture;
				switch (currentCulture)
				{
					case "DE": culture = "Ein unerwarteter Fehler ist aufgetreten:";
						break;
					default: culture = "An unexpected error occured:";
						break;
				}

				SystemInstances.MessageService.DisplayMessage(culture + "\r\n" +
												ex.Message + "\r\n" +
												ex.StackTrace, applicationName, MsgBoxButtons.OK, MsgBoxIcon.Error);
			}
		}
	}
}
