// Stand-in for the TORNETOR host program: the window and the steps the host takes with a plug-in.
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace TornetorHostExample
{
    /// <summary>Leads one plug-in through the host's steps and shows it in a window.</summary>
    public class Host
    {
        private readonly PlugIn plugin;
        private readonly HostOptions options;
        private Form window;
        private int exitCode;

        public Host(PlugIn plugin, HostOptions options)
        {
            this.plugin = plugin;
            this.options = options;
        }

        public int Run()
        {
            plugin.OutputMessage += (sender, e) => Console.WriteLine("output: {0}: {1}", e.Type, e.Message);
            if (options.DevicePath != null)
            {
                string devicePath = Path.GetFullPath(options.DevicePath);
                Directory.CreateDirectory(devicePath);
                plugin.PluginName = Path.GetFileName(devicePath);
                plugin.DevicePath = devicePath;
                Console.WriteLine("device path: " + devicePath);
            }
            plugin.Initialize(HostServices());
            Console.WriteLine("initialized: " + plugin.GetType().FullName);
            // The plug-in's dialogs and message boxes open over the host's window, from the start on.
            window = new Form { Text = "TORNETOR host example - " + plugin.GetType().Name, Size = new Size(1024, 768) };
            var drivesGui = plugin.GUIManager as DrivesGuiManager;
            if (drivesGui != null) drivesGui.FrameworkForm = window;
            if (options.ProjectFile != null && File.Exists(options.ProjectFile))
            {
                // a saved device: its data is loaded before it opens (a new device opens without)
                var errors = new ArrayList();
                plugin.DataManager.LoadProjectData(options.ProjectFile, errors);
                Console.WriteLine("project loaded: {0} ({1} errors)", options.ProjectFile, errors.Count);
            }
            plugin.Open();
            Console.WriteLine("opened");
            if (options.DeviceHost != null)
            {
                SetDeviceAddress();
            }

            Control main = MainControl();
            if (main != null)
            {
                main.Dock = DockStyle.Fill;
                window.Controls.Add(main);
                Console.WriteLine("window shows: " + main.GetType().FullName);
            }
            window.Shown += OnShown;
            window.FormClosed += (sender, e) => CloseAndExit();
            Application.Run(window);
            return exitCode;
        }

        /// <summary>What the host hands the plug-in: its unit table (Units.xml beside the host) and its help (HelpProject.xml beside it; it has no help pages, so no dynamic help).</summary>
        public static IServiceProvider HostServices()
        {
            var services = new System.ComponentModel.Design.ServiceContainer();
            string help = Path.Combine(Path.GetDirectoryName(typeof(Host).Assembly.Location), "HelpProject.xml");
            services.AddService(typeof(Zallevia.EditorSDK.HelpSupport.EditorHelp), new Zallevia.EditorSDK.HelpSupport.EditorHelp(help, Path.GetDirectoryName(help), "ENU", Zallevia.EditorSDK.HelpSupport.EditorHelp.eTypeOfHelp.HTMLHelp, null));
            Zallevia.EditorSDK.HelpSupport.EditorHelp.DynamicHelpActiveEnabled = false;
            string units = Path.Combine(Path.GetDirectoryName(typeof(Host).Assembly.Location), "Units.xml");
            if (File.Exists(units)) services.AddService(typeof(Zallevia.EditorSDK.Unit.UnitTypeTable), new Zallevia.EditorSDK.Unit.UnitTypeTable(units));
            return services;
        }

        /// <summary>The plug-in's main control (a drive plug-in's MainControl), null if it has none.</summary>
        private Control MainControl()
        {
            var drivesGui = plugin.GUIManager as DrivesGuiManager;
            return drivesGui != null ? drivesGui.MainControl : null;
        }

        /// <summary>Writes the device address into the variables of the plug-in's interface settings.</summary>
        private void SetDeviceAddress()
        {
            var comm = plugin.CommManager as DrivesCommManager;
            if (comm == null) return;
            VariableCollection variables = plugin.DataManager.GlobalVariables;
            string settings = comm.ComSettingsVariableName;
            byte[] octets = IPAddress.Parse(options.DeviceHost).GetAddressBytes();
            uint ip = (uint)(octets[0] << 24 | octets[1] << 16 | octets[2] << 8 | octets[3]);
            variables[settings + ".IP"].Value = ip;
            variables[settings + ".Port"].Value = options.DevicePort;
            Console.WriteLine("device: {0}:{1}", options.DeviceHost, options.DevicePort);
        }

        private void OnShown(object sender, EventArgs e)
        {
            if (options.Online)
            {
                bool online = plugin.CommManager != null && plugin.CommManager.GoOnline();
                Console.WriteLine("online: " + online);
                if (!online) exitCode = 1;
            }
            if (options.Exit)
            {
                window.BeginInvoke(new MethodInvoker(window.Close));
            }
        }

        private void CloseAndExit()
        {
            if (plugin.CommManager != null && plugin.CommManager.Online)
            {
                plugin.CommManager.GoOffline();
                Console.WriteLine("offline");
            }
            plugin.Exit();
            Console.WriteLine("closed");
        }
    }
}
