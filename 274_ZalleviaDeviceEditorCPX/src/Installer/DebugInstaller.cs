/*
 * Backs a WPF panel where the user chooses which modules from a CPX system's ini parser stay in
 * its module list, and can optionally replace the parser's version string. The constructor wraps
 * the eligible parser modules in InstallerModule items, copies the version, builds a text listing
 * of PLC device descriptions already installed, and then binds the control to itself. The button
 * handlers either toggle the Install flags or write the user's choice back into the shared parser.
 * In the second case they raise CloseEvent, which DebugInstallerContainer handles by closing its
 * form.
 */
using Zallevia.CPX.Control;
using Zallevia.CPX.IniParser;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.DeviceEditorCPX.Installer
{
    /// <summary>
    /// Interaction logic for DebugInstaller.xaml
    /// </summary>
    public partial class DebugInstaller : UserControl
    {
        public event EventHandler CloseEvent;

        /// <summary>
        /// List of modules from the .ini, that can be installed.
        /// </summary>
        public List<InstallerModule> Modules { get; set; }
        /// <summary>
        /// PLC firmware version
        /// </summary>
        public string Version { get; set; }
        /// <summary>
        /// When non-empty at confirmation, this value replaces the parser's version string.
        /// </summary>
        public string InstallAs { get; set; }
        /// <summary>
        /// Text listing installed PLC entries, one per line. It is filled once, in the constructor.
        /// </summary>
        public string InstalledPLCs { get; set; }
        private CPXSystem system;

        public DebugInstaller(CPXSystem system)
        {
            InitializeComponent();
            this.system = system;
            Modules = new List<InstallerModule>();
            foreach (CPXIniModule module in system.IniParser.Modules)
            {
                // Modules with codes 202 through 245 inclusive, and modules whose ExcludeFrom
                // contains "codesys3", are never offered. The confirm handler therefore cannot
                // remove them.
                if ((module.Code >= 202) && (module.Code <= 245)) continue;
                if (module.ExcludeFrom.Contains("codesys3")) continue;
                Modules.Add(new InstallerModule(module));
            }
            Version = system.IniParser.Version;
            InstallAs = "";
            InstalledPLCs = GetInstalledPLCs();
            // The control is its own data context, so bindings resolve against Modules, Version,
            // InstallAs and InstalledPLCs on this instance.
            this.DataContext = this;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            //unselected modules get removed!
            foreach (InstallerModule module in Modules)
            {
                // Removing from the parser's list changes the CPXSystem that was passed in, not a
                // copy. Modules filtered out in the constructor stay in the list.
                if (!module.Install) system.IniParser.Modules.Remove(module.Module);
            }
            if (InstallAs != "")
            {
                system.IniParser.Version = InstallAs;
            }
            // CloseEvent is raised with a null sender and null arguments.
            if (CloseEvent != null) CloseEvent(null, null);
        }

        /// <summary>
        /// Empties the parser's whole module list, including modules that were never offered in the
        /// panel, and then raises CloseEvent.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            //remove all modules!
            system.IniParser.Modules.Clear();
            if (CloseEvent != null) CloseEvent(null, null);
        }

        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            //select all
            foreach (InstallerModule module in Modules)
            {
                module.Install = true;
            }
        }

        private void Button_Click_3(object sender, RoutedEventArgs e)
        {
            //unselect (for) all that are enable / current installers
            foreach (InstallerModule module in Modules)
            {
                // Only enabled entries are cleared; disabled ones keep their current Install
                // state.
                if (module.Enabled) module.Install = false;
            }
        }

        private string GetInstalledPLCs()
        {
            // Reads from a fixed repository path. If that path is absent, a fixed message is
            // returned instead of a listing.
            if (Directory.Exists("C:\\ProgramData\\CODESYS\\Devices"))
            {
                string plcs = "";
                DirectoryInfo[] devices = { 
                    new DirectoryInfo("C:\\ProgramData\\CODESYS\\Devices\\4096"),
                    new DirectoryInfo("C:\\ProgramData\\CODESYS\\Devices\\4102")
                };

                foreach (DirectoryInfo dir in devices)
                {
                    if (!dir.Exists) continue;
                    foreach (DirectoryInfo sub in dir.GetDirectories())
                    {
                        // Only device folders whose names start with "103d", compared
                        // case-insensitively, are inspected. Within each one, every subfolder is
                        // searched for a device.xml file.
                        if (sub.Name.ToLower().StartsWith("103d".ToLower()))
                        {
                            foreach (DirectoryInfo s in sub.GetDirectories())
                            {
                                foreach (FileInfo f in s.GetFiles())
                                {
                                    if (f.Name.ToLower() == "device.xml".ToLower())
                                    {
                                        string fw_version = "???";
                                        string name = "???";
                                        StreamReader reader = new StreamReader(f.FullName);
                                        string line = "";
                                        // Reads the file line by line and stops as soon as both a
                                        // version and a name have been found.
                                        while ((line = reader.ReadLine()) != null)
                                        {
                                            if (line.ToLower().Contains("deviceType=\"33201\"".ToLower()))
                                            {
                                                foreach (string l in line.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries))
                                                {
                                                    if (l.ToLower().Contains("version=".ToLower()))
                                                    {
                                                        fw_version = l.Substring("version=".Length).Trim(">\"".ToCharArray());
                                                    }
                                                }
                                            }
                                            if(line.ToLower().Contains("<Name name=".ToLower()))
                                            {
                                                // Splitting the line on angle brackets leaves the
                                                // element text as a separate piece. The last piece
                                                // that starts with "CPX-" becomes the name.
                                                foreach(string l in line.Split("<>".ToCharArray(), StringSplitOptions.RemoveEmptyEntries))
                                                {
                                                    if(l.StartsWith("CPX-"))
                                                    {
                                                        name = l;
                                                    }
                                                }
                                            }
                                            if (fw_version != "???" && name != "???") break;
                                        }
                                        reader.Close();
                                        // Files with no version found are skipped. A file with a
                                        // version but no name is listed with "???" as its name.
                                        if (fw_version != "???") plcs += $"{name} ({s.Name}) -> {fw_version}\n";
                                    }
                                }
                            }
                        }
                    }
                }
                return plcs;
            }
            else
            {
                return "Could not find device repository.";
            }
        }
    }
}
