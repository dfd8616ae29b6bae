// Example of the host's part, a stand-in for what the CODESYS IDE does with the Zallevia add-ins (it is no part of them):
// it loads the add-ins into the SDK stand-in's in-memory IDE, lists their [TypeGuid] classes, runs a project wizard,
// asks the device managements which devices they accept, opens the device editor with its communication page and runs
// the commands (scan by address, network properties, firmware download, USB export). The controller is the CODESYS
// runtime stand-in of ScanDeviceStandIn, reached at the address in the settings (App.config); the firmware download
// takes the CPX-CEC firmware file the example writes into the firmware repository. With AnswerDialogs the example presses
// OK in the dialogs the add-ins show, answers the scan library's questions, names the USB folder in the save dialog and
// downloads the firmware in the firmware downloader (the user's part).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Commands;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core.StandIn;
using _3S.CoDeSys.DeviceCommunicationEditor;
using _3S.CoDeSys.DeviceEditor;
using _3S.CoDeSys.DeviceObject;
using Zallevia.CoDeSys.Management;
using Scan = Zallevia.Scan.Interfaces;

namespace CodesysHostExample
{
    public static class Program
    {
        private static string Setting(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }

        [STAThread]
        public static int Main(string[] args)
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            string baseFolder = AppDomain.CurrentDomain.BaseDirectory;
            if (Setting("AnswerDialogs") == "true")
            {
                AnswerDialogs(Path.GetFullPath(Path.Combine(baseFolder, Setting("UsbFolder"))), TimeSpan.FromSeconds(double.Parse(Setting("WaitSeconds"))));
                Scan.SystemInstances.MessageService = new AnsweringMessageService();
            }

            // the IDE starts and loads the add-ins
            Host.Start();
            foreach (Type addIn in new[] { typeof(Zallevia.CDPX.Management), typeof(Zallevia.CPXCEC.Management), typeof(Zallevia.CECC.Management),
                typeof(Zallevia.CPXECEC.Management), typeof(Zallevia.PlcDiagnosis.DeviceEditorFactory), typeof(Zallevia.DeviceEditorHMI.DeviceEditor.Main_VM),
                typeof(Zallevia.DeviceEditorCPX.IniConverterFactory), typeof(CommandCategory) })
                Host.LoadPlugIn(addIn.Assembly);
            Console.WriteLine("Add-in classes the IDE finds by their [TypeGuid]:");
            foreach (Type kind in new[] { typeof(IProjectWizard), typeof(IConnectorEditorFactory), typeof(ICommand), typeof(ICustomizedStandardCommand),
                typeof(ICustomizedToggleCommand), typeof(IOEMCustomizationProvider), typeof(IDeviceDescriptionConverterFactory), typeof(IDeviceManagement2) })
                Console.WriteLine("  {0,-36} {1}", kind.Name, string.Join(", ", Host.FindTypes(kind).Select(g => ComponentManager.Singleton.GetType(g).Name)));
            Host.InstallDevices(Path.Combine(baseFolder, Setting("Devices")));
            ManagedLibraryManager.Install(new ManagedLibrary("System", "Standard", new Version(3, 5, 15, 0)));
            Host.Engine.RaiseUIReady();

            // the gateway of the communication settings and the controller behind it
            string[] controller = Setting("Controller").Split('|');
            var gateway = new Gateway(Setting("Gateway"));
            gateway.Devices.Add(new TargetDescription(controller[0], controller[1], controller[2], long.Parse(controller[3]), controller[4]));
            Host.OnlineManager.Gateways.Add(gateway);

            // File > New project: the wizard
            Guid wizardGuid = new Guid(Setting("Wizard"));
            var wizard = (IProjectWizard)ComponentManager.Singleton.CreateInstance(wizardGuid);
            IProject project = wizard.Execute("Example", Path.Combine(Path.GetTempPath(), "CodesysHostExample"));
            if (project == null)
            {
                Console.WriteLine("The wizard was cancelled.");
                return 1;
            }
            Guid rootGuid = Host.ObjectManager.GetChildren(project.Handle, Guid.Empty).First();
            var root = (IDeviceObject)Host.ObjectManager.GetObjectToRead(project.Handle, rootGuid).Object;
            Console.WriteLine("Project {0}: {1}", project.Path, Describe(project.Handle, Guid.Empty, ""));

            // the device managements: which one takes the device, and what may be placed below it
            foreach (Guid g in Host.FindTypes(typeof(IDeviceManagement2)))
            {
                var management = (IDeviceManagement2)ComponentManager.Singleton.CreateInstance(g);
                if (!management.IsSupported(root))
                    continue;
                Console.WriteLine("{0} takes {1}; devices allowed below it: {2}", management.GetType().FullName, root.DeviceInfo.Name,
                    string.Join(", ", management.GetAllowedDevices(root.DeviceIdentification, root.DeviceIdentification).Select(d => d.Type + " " + d.Id)));
                management.DeviceChanged(project.Handle, root, ChangeType.Create, null);
            }

            // the device editor with its pages; on the communication page the controller is chosen and scanned for
            var editor = (DeviceEditorView)Host.Engine.Frame.OpenEditorView(Host.ObjectManager.GetMetaObjectStub(project.Handle, rootGuid), Frame.DeviceEditorViewFactory, null);
            Console.WriteLine("Device editor pages: {0}", string.Join(", ", editor.Pages.Select(p => p.PageName)));
            var page = editor.Pages.OfType<CommunicationPage>().Single();
            editor.Activate(page);
            page.SelectedNetworkNode = page.Nodes.OfType<DeviceNetworkNode>().First();
            page.ScanForDeviceByAddress();
            Console.WriteLine("Scan by address: {0} {1}", page.SelectedNetworkNode.Name, ((DeviceNetworkNode)page.SelectedNetworkNode).Reachable ? "answers" : "does not answer");

            // the commands
            Zallevia.Sys.Persistance.Settings.Add(new Zallevia.Sys.Persistance.Setting("FGMC.Port", typeof(int), false) { DefaultValue = int.Parse(Setting("FGMC.Port")) });
            Zallevia.Sys.Persistance.Settings.Add(new Zallevia.Sys.Persistance.Setting("FGMC.ScanAddress", typeof(string), false) { DefaultValue = Setting("FGMC.ScanAddress") });
            Zallevia.Sys.Persistance.Settings.Add(new Zallevia.Sys.Persistance.Setting("EShell.Address", typeof(string), false) { DefaultValue = Setting("EShell.Address") });
            Zallevia.Sys.Persistance.Settings.Add(new Zallevia.Sys.Persistance.Setting("EShell.Port", typeof(int), false) { DefaultValue = int.Parse(Setting("EShell.Port")) });
            string repository = Path.Combine(baseFolder, Setting("FirmwareRepository"));
            Zallevia.Sys.Persistance.Settings.Add(new Zallevia.Sys.Persistance.Setting("FirmwareRepository", typeof(string), false) { DefaultValue = repository });
            Console.WriteLine("Firmware file: {0}", WriteFirmware(repository, new Version(Setting("FirmwareVersion"))));
            var commands = new ICommand[] { new NetworkPropertiesCommand(), new FWDownloadCommand(), new Zallevia.CECC.CreateUSBFilesCommand() };
            foreach (ICommand command in commands)
            {
                Console.WriteLine("Command {0}: {1}", command.Name, command.Enabled ? "runs" : "not available here");
                if (!command.Enabled)
                    continue;
                command.ExecuteBatch(new string[0]);
                Pump(TimeSpan.FromSeconds(double.Parse(Setting("WaitSeconds"))), () => page.Enabled);
            }
            foreach (var message in Host.Engine.MessageService.Messages)
                Console.WriteLine("{0}: {1}", message.Key, message.Value);
            Console.WriteLine("USB export: {0}", string.Join(", ", Directory.GetFiles(Path.Combine(baseFolder, Setting("UsbFolder")), "*", SearchOption.AllDirectories)));
            return 0;
        }

        /// <summary>
        /// The CPX-CEC firmware file the user keeps in the firmware repository, saved in the firmware loader's format: for the
        /// controller's hardware (type 2, revision 1, application type 1), its image for the APPLICATION block and its version in
        /// the ZALLEVIA CONFIG 0 block, into which the device's own MAC address and host name are copied from its current block.
        /// </summary>
        public static string WriteFirmware(string repository, Version version)
        {
            var item = new Zallevia.Firmware.Base.FirmwareItem
            {
                ReleaseVersion = version,
                ReleaseDate = DateTime.Today,
                ShortInfoTextEN = "CPX-CEC firmware " + version,
                LongInfoTextEN = "CPX-CEC firmware " + version + " of the CODESYS host example",
                SupportedHardwareVersions = new uint[] { 2 },
                SupportedHardwareTypeVersions = new[] { "1" },
                SupportedSoftwareIDs = new[] { 1 }
            };
            // the controller's RAM, where its boot loader takes each block before writing it to the flash
            const uint ram = 0x00100000;
            var image = new byte[16 * 1024];
            new Random(version.GetHashCode()).NextBytes(image);
            item.Add(new Zallevia.Firmware.Base.FlashBlock { Name = "APPLICATION", RAMStartAddress = ram, Data = image });
            var config0 = new byte[52];
            System.Text.Encoding.ASCII.GetBytes("FCB0").CopyTo(config0, 0);
            int[] parts = { version.Major, version.Minor, Math.Max(0, version.Build), Math.Max(0, version.Revision) };
            for (int i = 0; i < parts.Length; i++)
                BitConverter.GetBytes((ushort)parts[i]).CopyTo(config0, 4 + 2 * i);
            var config = new Zallevia.Firmware.Base.FlashBlock
            {
                Name = "ZALLEVIA CONFIG 0", RAMStartAddress = ram, Data = config0, UseCurrentDeviceDataForCopy = true, CurrentDeviceName = "ZALLEVIA CONFIG 0"
            };
            config.FlashBlockCopyArguments.Add(new Zallevia.Firmware.Base.FlashBlockCopyArgument(12, 40, 12));
            item.Add(config);
            var list = new Zallevia.Firmware.Base.FirmwareList();
            list.Add(item);
            Directory.CreateDirectory(repository);
            string file = Path.Combine(repository, "CPX-CEC_V" + version + ".cecf");
            new Zallevia.Firmware.Base.FirmwareLoader().Save(list, file);
            return file;
        }

        /// <summary>The objects below the parent, as "name [type] (children)".</summary>
        private static string Describe(int handle, Guid parent, string indent)
        {
            return string.Join(", ", Host.ObjectManager.GetChildren(handle, parent).Select(g =>
            {
                IMetaObjectStub stub = Host.ObjectManager.GetMetaObjectStub(handle, g);
                string children = Describe(handle, g, indent);
                return stub.Name + (children.Length > 0 ? " (" + children + ")" : "");
            }));
        }

        /// <summary>Runs the messages of the user interface (the add-ins' replies arrive there) until the command is done.</summary>
        private static void Pump(TimeSpan time, Func<bool> done)
        {
            DateTime until = DateTime.Now + time;
            do
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            while (DateTime.Now < until && !done());
            DateTime settle = DateTime.Now.AddSeconds(1);
            while (DateTime.Now < settle)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// The user's part in the add-ins' modal dialogs: OK, the USB folder in the save dialog, and the firmware downloader
        /// (connected within the given time, the firmware repository's file downloaded). Answers until the timer is stopped.
        /// </summary>
        public static System.Windows.Forms.Timer AnswerDialogs(string usbFolder, TimeSpan connectionWait)
        {
            var answered = new HashSet<Form>();
            var activated = new Dictionary<Form, DateTime>();
            var informedBeforeConnecting = new Dictionary<Form, int>();
            var downloading = new Dictionary<Form, int>();
            var ended = new Dictionary<Form, DateTime>();
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && !answered.Contains(f)).ToList())
                {
                    // the firmware downloader: it connects when it is first activated, which a window manager does (Xvfb has
                    // none); once the device is connected the user picks the firmware file and starts the download, and closes
                    // the downloader when the download has ended (the scan library's message tells) or when no connection came.
                    // The message that the device is connected comes from the connecting thread, possibly after the downloader
                    // already shows the connection: the user takes note of it before picking the file (its message box would
                    // stand in front), so that a message after the click is the download's end, not that one.
                    Button download = All(form).OfType<Button>().FirstOrDefault(b => b.Text == "Download Firmware");
                    if (download != null)
                    {
                        ListView files = All(form).OfType<ListView>().First(l => l.Name == "list");
                        if (!activated.ContainsKey(form))
                        {
                            activated[form] = DateTime.Now;
                            informedBeforeConnecting[form] = AnsweringMessageService.Informed;
                            typeof(Form).GetMethod("OnActivated", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, new object[] { EventArgs.Empty });
                        }
                        else if (downloading.ContainsKey(form))
                        {
                            // the message at the download's end is read, a moment passes, then the user closes the downloader
                            if (!ended.ContainsKey(form) && AnsweringMessageService.Informed > downloading[form])
                                ended[form] = DateTime.Now;
                            else if (ended.ContainsKey(form) && DateTime.Now - ended[form] > TimeSpan.FromSeconds(1))
                            {
                                answered.Add(form);
                                Console.WriteLine("Dialog '{0}': download ended, closed", form.Text);
                                form.Close();
                            }
                        }
                        else if (AnsweringMessageService.Informed > informedBeforeConnecting[form] && files.Enabled && files.SelectedItems.Count == 0 && files.Items.Count > 0)
                        {
                            Console.WriteLine("Dialog '{0}': firmware file {1}", form.Text, files.Items[0].SubItems[2].Text);
                            files.Items[0].Selected = true;
                        }
                        else if (AnsweringMessageService.Informed > informedBeforeConnecting[form] && download.Enabled)
                        {
                            downloading[form] = AnsweringMessageService.Informed;
                            Console.WriteLine("Dialog '{0}': {1}", form.Text, download.Text);
                            download.PerformClick();
                        }
                        else if (DateTime.Now - activated[form] > connectionWait)
                        {
                            answered.Add(form);
                            Console.WriteLine("Dialog '{0}': not connected, closed", form.Text);
                            form.Close();
                        }
                        continue;
                    }
                    answered.Add(form);
                    Console.WriteLine("Dialog '{0}': OK", form.Text);
                    if (form.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm")
                    {
                        Directory.CreateDirectory(usbFolder);
                        All(form).OfType<ComboBox>().First(c => c.Visible && c.Enabled && c.DropDownStyle == ComboBoxStyle.DropDown).Text = Path.Combine(usbFolder, "ignore.txt");
                        All(form).OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
                    }
                    else if (form.AcceptButton != null)
                    {
                        form.AcceptButton.PerformClick();
                    }
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>The user's part in the questions the scan library asks through its message service: yes, or OK.</summary>
        public sealed class AnsweringMessageService : Scan.IMessageService
        {
            /// <summary>The messages the user took note of (OK), as against questions answered.</summary>
            public static int Informed;

            public Scan.DialogViewResult DisplayMessage(bool silent, string message, string caption, Scan.MsgBoxButtons buttons,
                Scan.MsgBoxIcon icon, Scan.MsgBoxDefaultButton defaultButton, Scan.DialogViewResult defaultDialogResult)
            {
                var answer = buttons == Scan.MsgBoxButtons.YesNo || buttons == Scan.MsgBoxButtons.YesNoCancel
                    ? Scan.DialogViewResult.Yes : Scan.DialogViewResult.OK;
                if (answer == Scan.DialogViewResult.OK)
                    Interlocked.Increment(ref Informed);
                Console.WriteLine("Question '{0}': {1}", message, answer);
                return answer;
            }

            public Scan.DialogViewResult DisplayMessage(string message, string caption, Scan.MsgBoxButtons buttons, Scan.MsgBoxIcon icon, Scan.MsgBoxDefaultButton defaultButton)
                => DisplayMessage(false, message, caption, buttons, icon, defaultButton, Scan.DialogViewResult.None);

            public Scan.DialogViewResult DisplayMessage(bool silent, string message, string caption, Scan.MsgBoxButtons buttons, Scan.MsgBoxIcon icon, Scan.DialogViewResult defaultDialogResult)
                => DisplayMessage(silent, message, caption, buttons, icon, Scan.MsgBoxDefaultButton.Button1, defaultDialogResult);

            public Scan.DialogViewResult DisplayMessage(string message, string caption, Scan.MsgBoxButtons buttons, Scan.MsgBoxIcon icon)
                => DisplayMessage(message, caption, buttons, icon, Scan.MsgBoxDefaultButton.Button1);

            public Scan.DialogViewResult DisplayMessage(string message, string caption, Scan.MsgBoxButtons buttons)
                => DisplayMessage(message, caption, buttons, Scan.MsgBoxIcon.None);

            public Scan.DialogViewResult DisplayMessage(string message) => DisplayMessage(message, string.Empty);

            public Scan.DialogViewResult DisplayMessage(string message, string caption) => DisplayMessage(message, caption, Scan.MsgBoxButtons.OK);

            public void WriteLine() => Console.WriteLine();

            public void WriteLine(string message) => Console.WriteLine(message);

            public void Write(string message) => Console.Write(message);

            public int CursorLeft { get; set; }
        }

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control inner in All(c))
                    yield return inner;
            }
        }
    }
}
